/*
 * Deletes a stored configuration. It first removes the database records keyed by the configuration
 * id, then the account's work list, then the user setting for the account name and the "ADMIN"
 * operator. Finally it removes the account's files from the database folder, choosing single files
 * or a whole folder by account version. The account record is read before anything is deleted,
 * because its work list GUID, name, panel type and data file are needed afterwards.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Service.Configuration;
using Ixdalin.BT.RPS.Service.Loader;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using RAMV.GlobalSettings;

namespace BRATEZA.PanelConfig.Common.Configuration
{
    /// <summary>
    /// Handler is used to delete the configuration.
    /// </summary>
    public class ConfigurationDeleteHandler : IConfigurationDeleteHandler
    {
        private readonly IDomainData _domainData;

        public ConfigurationDeleteHandler(IDomainData domainData)
        {
            _domainData = domainData;
        }

        public void DeleteById(Guid configurationId)
        {
            var arrayList = new ArrayList {configurationId};
            var cDatabaseManager = CDatabaseManager.GetInstance();
            // The record has to be read here, before the Account record is deleted below.
            var accountData = (CAccountData) cDatabaseManager.GetRecord(DataType.Account, configurationId);
            // The same single-id list is reused for the four record types keyed by the
            // configuration id before it is refilled.
            cDatabaseManager.DeleteRecord(DataType.HardwareConfigurationStructure, arrayList);
            cDatabaseManager.DeleteRecord(DataType.HardwareConfiguration, arrayList);
            cDatabaseManager.DeleteRecord(DataType.HardwareStructure, arrayList);
            cDatabaseManager.DeleteRecord(DataType.Account, arrayList);
            arrayList.Clear();
            arrayList.Add(accountData.WorkListGUID);
            cDatabaseManager.DeleteRecord(DataType.WorkList, arrayList);
            var defaultOperator = (COperatorData) cDatabaseManager.GetRecord(DataType.Operator, "ADMIN");
            arrayList.Clear();
            arrayList.Add(accountData.Name);
            arrayList.Add(defaultOperator.GUID);
            // The user setting is keyed by the account name together with the ADMIN operator's
            // GUID.
            cDatabaseManager.DeleteRecord(DataType.UserSetting, arrayList);
            var databaseFolder = CGlobalSettings.GetDataBaseFolder();
            // First throws if no family relation matches the account's panel type, which happens
            // before any file is touched.
            var familyGenerationAccountVersion = _domainData.GetAll<FamilyGenerationAccountVersion>().First(a => a.PifId == accountData.PanelType);
            // Version1 accounts are stored as separate files: the data file plus backup and
            // previous-state XML files. Accounts from Version2 up to Version2Iteration12 live in a
            // folder named after the account, which is removed recursively. Accounts at any other
            // version keep their files.
            if (familyGenerationAccountVersion.AccountVersion.IsEqualTo(AccountVersion.Version1))
            {
                var accountDataFile = databaseFolder + accountData.PifDataFile;
                var backupFileName = databaseFolder + CXMLReadWrite.CurrentBackup_Modifier + accountData.Name + ".xml";
                var prevFileName = databaseFolder + CXMLReadWrite.PreviousState_Modifier + accountData.Name + ".xml";
                File.Delete(backupFileName);
                File.Delete(prevFileName);
                File.Delete(accountDataFile);
            }
            else if (familyGenerationAccountVersion.AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version2) &&
                     familyGenerationAccountVersion.AccountVersion.IsLessThanOrEqualTo(AccountVersion.Version2Iteration12))
            {
                Directory.Delete(databaseFolder + accountData.Name, true);
            }
        }
    }
}
