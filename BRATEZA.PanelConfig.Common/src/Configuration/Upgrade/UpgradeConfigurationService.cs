/*
 * Upgrades a stored configuration to a target panel type by running a chain built from every
 * registered upgrade handler. It resolves the configuration's file and returns WrongFile if that
 * file does not load as XML. Otherwise it builds a request with the panel type and a convert flag,
 * runs the chain, and copies the converted id, path and result from the request into the response.
 */
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Service;
using Ixdalin.BT.RPS.Service.Configuration;
using Ixdalin.BT.RPS.Service.Configuration.Upgrade;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;
using System;
using Ixdalin.BT.RPS.Domain.Data;
using System.Collections.Generic;
using System.Xml;

namespace BRATEZA.PanelConfig.Common.Configuration.Upgrade
{
    [RegisterAs(typeof(IUpgradeConfiguration))]
    public class UpgradeConfigurationService : IUpgradeConfiguration
    {
        public UpgradeConfigurationService(
            IEnumerable<IUpgradeConfigurationHandler> handlers,
            IFamilyAccountRelationApi familyAccountRelationApi,
            IConfigurationService configurationService)
        {
            _familyAccountRelationApi = familyAccountRelationApi;
            _configurationService = configurationService;
            // The as cast leaves the field null if the built chain is not an
            // IUpgradeConfigurationHandler, and UpgradeTo then throws NoHandlerFoundException.
            _handler = handlers.CreateChain() as IUpgradeConfigurationHandler;
        }

        public UpgradeConfigurationResponse UpgradeTo(Ixdalin.BT.RPS.Domain.Configuration configuration, short panelTypeId)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            var filePath = _configurationService.GetConfigurationFile(configuration.Guid).FilePath;

            // The XML check runs before any handler, so an unreadable file never reaches the
            // chain.
            if (!IsValidXmlFile(filePath))
            {
                return new UpgradeConfigurationResponse { Result = UpgradeResult.WrongFile };
            }

            var configurationRelation = _familyAccountRelationApi.FindRelation(configuration.AccountVersionIndex);
            var panelRelation = _familyAccountRelationApi.FindRelation(panelTypeId);

            // IsConvert is true only when the configuration and the target panel share the same
            // account version; differing versions give false.
            var request = new UpgradeConfigurationRequest(configuration.Guid, filePath) { PanelTypeId = panelTypeId, IsConvert = configurationRelation.AccountVersion == panelRelation.AccountVersion };
            (_handler ?? throw new NoHandlerFoundException()).Handle(request);

            // Handlers report back only through the request object, so the response holds whatever
            // the chain set on it.
            return new UpgradeConfigurationResponse { ConfigurationId = request.ConvertedConfigurationGuid, FilePath = request.ConvertedConfigurationPath, Result = request.Result };
        }

        private static bool IsValidXmlFile(string fileName)
        {
            try
            {
                var xmlDocument = new XmlDocument();
                // A null resolver stops the load from fetching external DTDs or entities
                // referenced by the file.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(fileName);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private readonly IFamilyAccountRelationApi _familyAccountRelationApi;
        private readonly IConfigurationService _configurationService;
        private readonly IUpgradeConfigurationHandler _handler;
    }
}
