/*
 * Builds configuration models from the account records held by the database manager singleton.
 * Each model is marked as a favorite when its name matches a link caption stored under the single
 * operator record. Its upgrade and convert candidate lists come from the injected convert handler.
 * The service also resolves a configuration's XML file path under the database folder, passes
 * deletion to the injected delete handler, and inserts or deletes favorite links.
 * GetConfigurations is an iterator, so none of its database reads run until the caller starts
 * enumerating.
 */
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using RAMV.GlobalSettings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ixdalin.BT.RPS.Domain;

namespace Ixdalin.BT.RPS.Service.Configuration
{
    public class ConfigurationService : IConfigurationService
    {
        /// <summary>
        /// Every operator lookup in this class uses this name, so favorites are always read and
        /// written under this one operator record.
        /// </summary>
        public const string DefaultUserName = "ADMIN";
        private readonly IConfigurationDeleteHandler _configurationDeleteHandler;
        private readonly IConfigurationConvertHandler _configurationConvertersHandler;

        public ConfigurationService(IConfigurationDeleteHandler configurationsDeleteHandler, IConfigurationConvertHandler configurationConvertersHandler)
        {
            _configurationDeleteHandler = configurationsDeleteHandler;
            _configurationConvertersHandler = configurationConvertersHandler;
        }
        /// <summary>
        /// Each enumeration reads the whole PanelAccount table and the operator's links once, then
        /// maps columns by position: 0 id, 1 name, 2 version, 4 description, 8 version index, 14
        /// last modified.
        /// </summary>
        public IEnumerable<Domain.Configuration> GetConfigurations()
        {
            var dataTable = CDatabaseManager.GetInstance()
                            .GetDataTable(TableType.PanelAccount);


            var dataRows = dataTable.Select();

            var currentOperator = (COperatorData)CDatabaseManager.GetInstance().GetRecord(DataType.Operator, DefaultUserName);
            DataTable linksTable = CDatabaseManager.GetInstance().GetDataTable(
                TableType.Links, ConditionType.Key, currentOperator.GUID
            );

            // Favorites match by exact equality with the link Caption, which holds the bare
            // configuration name, not the asterisk-wrapped Key.
            var favoriteConfigurations = new List<string>(
                from DataRow linkRow in linksTable.Rows
                select $"{linkRow["Caption"]}"
            );

            foreach (DataRow dataRow in dataRows)
            {
                // A bad GUID in column 0 throws mid-enumeration; a missing index gives
                // AccountVersionIndex -1, which the candidate lookups also receive.
                // An unparsable date falls back to 2020-01-01.
                int versionIndex = (int.TryParse(dataRow[8]?.ToString(), out int version) ? version : -1);
                // ToArray materializes both candidate lists, so each yielded model holds fixed
                // arrays and the convert handler is called twice per row.
                yield return new Domain.Configuration()
                {
                    ConfigurationId = Guid.Parse(dataRow[0].ToString()),
                    ConfigurationName = dataRow[1].ToString(),
                    AccountVersion = dataRow[2].ToString(),
                    AccountVersionIndex = versionIndex,
                    Description = dataRow[4].ToString(),
                    LastModified = DateTime.TryParse(dataRow[14].ToString(), out DateTime lastModified) ? lastModified : new DateTime(2020, 01, 01),
                    IsFavorite = favoriteConfigurations.Contains(dataRow[1].ToString()),
                    UpgradeList = _configurationConvertersHandler.GetUpgradeCandidates(dataRow[1].ToString(), versionIndex).ToArray(),
                    ConvertList = _configurationConvertersHandler.GetConvertCandidates(versionIndex).ToArray()
                };
            }
        }

        /// <summary>
        /// Gives the same shape as GetConfigurations but reads typed fields of one account record
        /// instead of row positions, with PanelType serving as the version index.
        /// </summary>
        public Domain.Configuration GetConfigurationById(Guid configurationId)
        {
            var config = (CAccountData)CDatabaseManager.GetInstance().GetRecord(
                DataType.Account, configurationId
            );

            var currentOperator = (COperatorData)CDatabaseManager.GetInstance().GetRecord(DataType.Operator, DefaultUserName);
            DataTable linksTable = CDatabaseManager.GetInstance().GetDataTable(
                TableType.Links, ConditionType.Key, currentOperator.GUID
            );

            var favoriteConfigurations = new List<string>(
                from DataRow linkRow in linksTable.Rows
                select $"{linkRow["Caption"]}"
            );

            return new Domain.Configuration()
            {
                ConfigurationId = Guid.Parse(config.GUID),
                ConfigurationName = config.Name,
                AccountVersion = config.Type,
                AccountVersionIndex = (int)config.PanelType,
                Description = config.Description,
                LastModified = config.LastModified,
                IsFavorite = favoriteConfigurations.Contains(config.Name),
                UpgradeList = _configurationConvertersHandler.GetUpgradeCandidates(config.Name, config.PanelType).ToArray(),
                ConvertList= _configurationConvertersHandler.GetConvertCandidates(config.PanelType).ToArray()
            };
        }

        /// <summary>
        /// The file path is the database folder, then the configuration name, then name plus
        /// ".xml"; a configuration named Alpha resolves to Alpha\Alpha.xml under that folder.
        /// </summary>
        public ConfigurationFile GetConfigurationFile(Guid configurationId)
        {
            var config = (CAccountData)CDatabaseManager.GetInstance().GetRecord(DataType.Account, configurationId);
            var folder = System.IO.Path.Combine(CGlobalSettings.GetDataBaseFolder(), config.Name);

            // A configuration just created (the copy an upgrade writes) has no folder yet.
            System.IO.Directory.CreateDirectory(folder);
            return new ConfigurationFile(System.IO.Path.Combine(folder, config.Name + ".xml"));
        }

        /// <summary>
        /// A missing handler is only detected here, at call time, so the service can still be
        /// constructed without one.
        /// </summary>
        public void DeleteConfigurationById(Guid configurationId)
        {
            if (_configurationDeleteHandler == null)
            {
                throw new InvalidOperationException("Could not find handler to delete");
            }

            _configurationDeleteHandler.DeleteById(configurationId);
        }

        /// <summary>
        /// True inserts a link for the name and false deletes it; the current flag is not read
        /// first.
        /// </summary>
        public void ToggleBetweenNormalAndFavorite(string configurationName, bool isFavorite)
        {
            var currentOperator = (COperatorData)CDatabaseManager.GetInstance().GetRecord(DataType.Operator, DefaultUserName);

            if (isFavorite)
            {
                AddConfigurationToFavorites(currentOperator.GUID, configurationName);
            }
            else
            {
                RemoveConfigurationFromFavorites(currentOperator.GUID, configurationName);
            }
        }

        private static void AddConfigurationToFavorites(string operatorGUI, string configurationName)
        {
            CLinksData data = CLinksData.Create();

            data.OperatorGUID = operatorGUI;
            // Each insert gets a fresh GUID, so the link's identity does not depend on the
            // configuration name.
            data.GUID = CUtility.GetGUID();
            // Key wraps the name in asterisks, while Caption keeps the bare name that the favorite
            // lookups compare against.
            data.Key = $"*{configurationName}*";
            data.Caption = configurationName;

            CDatabaseManager.GetInstance().InsertRecord(DataType.Links, data);
        }

        private static void RemoveConfigurationFromFavorites(string operatorGUI, string configurationName)
        {
            // The conditions are positional, with the configuration name first and the operator
            // GUID second.
            ArrayList conditions = new ArrayList
            {
                configurationName, operatorGUI
            };

            CDatabaseManager.GetInstance().DeleteRecord(DataType.Links, conditions);
        }
    }
}
