/*
 * Upgrade pipeline step with priority 6 that looks for non-compliant devices in zones or modules
 * that have En5413 enabled. It runs only for upgrades, not conversions, from account version
 * Version2Iteration7 or later to a target at Version2Iteration5 or later, and only when both
 * device catalog files exist in the tools directory. The catalogs list the device element names
 * and detector classes marked as not compliant. Each one is searched for in the configuration XML
 * under modules or zones whose en5413Enabled is 'ST_YES'. On the first match the request result
 * becomes ConvertedFileDifference and the chain stops without calling base.Handle; otherwise the
 * request passes on.
 */
using System.IO;
using System.Linq;
using System.Xml.XPath;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Service.Configuration;
using Ixdalin.BT.RPS.Service.Configuration.Upgrade;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;

namespace BRATEZA.PanelConfig.Common.Configuration.Upgrade
{
    /// <summary>
    /// This handler validates the configuration and marks the upgrade as differing when devices that are not En5413 compliant are used with En5413 enabled.
    /// </summary>
    [RegisterAs(typeof(IUpgradeConfigurationHandler))]
    internal class En5413CompliantDevicesHandler : HandlerPriority<UpgradeConfigurationRequest>, IUpgradeConfigurationHandler
    {
        private readonly Ixdalin.BT.RPS.Domain.Data.IFamilyAccountRelationApi _familyAccountRelationApi;
        private readonly IConfigurationService _configurationService;
        private readonly Ixdalin.BT.RPS.Domain.IAppConfiguration _appConfiguration;

        public override int Priority => 6;

        /// <inheritdoc />
        public En5413CompliantDevicesHandler(Ixdalin.BT.RPS.Domain.Data.IFamilyAccountRelationApi familyAccountRelationApi, 
            IConfigurationService configurationService,
            Ixdalin.BT.RPS.Domain.IAppConfiguration appConfiguration)
        {
            _familyAccountRelationApi = familyAccountRelationApi;
            _configurationService = configurationService;
            _appConfiguration = appConfiguration;
        }

        /// <inheritdoc/>
        public override void Handle(UpgradeConfigurationRequest request)
        {
            // Conversions skip the check entirely and go straight to the next handler.
            if (request.IsConvert)
            {
                base.Handle(request);
                return;
            }

            var configuration = _configurationService.GetConfigurationById(request.ConfigurationGuid);

            // The source relation comes from the stored configuration's AccountVersionIndex, and
            // the target relation from the requested panel type.
            var fromFamilyGenerationAccountVersion = _familyAccountRelationApi.FindRelation(configuration.AccountVersionIndex);
            var toFamilyGenerationAccountVersion = _familyAccountRelationApi.FindRelation((int)request.PanelTypeId);

            if (fromFamilyGenerationAccountVersion.AccountVersion.IsGreaterThanOrEqualTo(Ixdalin.BT.RPS.Domain.Data.AccountVersion.Version2Iteration7) && toFamilyGenerationAccountVersion.AccountVersion.IsGreaterThanOrEqualTo(Ixdalin.BT.RPS.Domain.Data.AccountVersion.Version2Iteration5))
            {
                var lsnDevicesXmlFileToolPath = Path.Combine(_appConfiguration.ToolsDirectory(), "LSN_Elements_3_2.xml");
                var conventionalDevicesXmlFileToolPath = Path.Combine(_appConfiguration.ToolsDirectory(), "CONV_Elements.xml");
                // If either catalog file is missing, the check is skipped and the request
                // continues unchanged.
                if (File.Exists(lsnDevicesXmlFileToolPath) && File.Exists(conventionalDevicesXmlFileToolPath))
                {
                    XPathDocument doc = null;
                    // With XmlResolver set to null, external resources referenced by the XML are
                    // not resolved while it is parsed.
                    using (var XmlReader = new System.Xml.XmlTextReader(request.ConfigurationPath) { XmlResolver = null })
                    {
                        doc = new XPathDocument(XmlReader);
                    }
                    XPathNavigator LSNElementToolXml = null;
                    using (var xmlReader = new System.Xml.XmlTextReader(lsnDevicesXmlFileToolPath) { XmlResolver = null })
                    {
                        var XmlDoc = new XPathDocument(xmlReader);
                        LSNElementToolXml = XmlDoc.CreateNavigator();                        
                    }
                    var navigator = doc.CreateNavigator();
                    // The LSN catalog supplies element names for devices whose en5413 attribute is
                    // 'false'. Each name is used as a child element under LSN_BUS, in both LSN1500
                    // and LSN300 modules that have En5413 enabled.
                    var lsnElementsList = LSNElementToolXml.Select("LSNDevices/LSN_DEVICE[@en5413= 'false']/elementName").OfType<XPathNavigator>().Select(a => a.InnerXml);
                    foreach (var element in lsnElementsList)
                    {
                        if (navigator.Select($"CONFIG_NETWORK/NODES/NODE/CONFIG_DATA/LOCAL_CONFIGURATION/PANEL/LSN1500_MODULE[en5413Enabled='ST_YES']/LSN_BUS/{element}").Count > 0)
                        {
                            // Returning here without calling base.Handle keeps later handlers from
                            // running for this request.
                            request.Result = UpgradeResult.ConvertedFileDifference;
                            return;
                        }

                        if (navigator.Select($"CONFIG_NETWORK/NODES/NODE/CONFIG_DATA/LOCAL_CONFIGURATION/PANEL/LSN300_MODULE[en5413Enabled='ST_YES']/LSN_BUS/{element}").Count > 0)
                        {
                            request.Result = UpgradeResult.ConvertedFileDifference;
                            return;
                        }
                    }

                    XPathNavigator convElementXml = null;
                    using (var xmlReader = new System.Xml.XmlTextReader(conventionalDevicesXmlFileToolPath) { XmlResolver = null })
                    {
                        var XmlDoc = new XPathDocument(xmlReader);
                        convElementXml = XmlDoc.CreateNavigator();
                    }

                    // Conventional catalog entries with CZM 'true' and CZM_5413 'false' give
                    // detector classes, which are matched against GLTZONE entries in the
                    // conventional module that have En5413 enabled.
                    var elementList = convElementXml.Select("ConventionalDevices/CONV_DEVICE[@CZM= 'true' and @CZM_5413='false']/detectorClass").OfType<XPathNavigator>().Select(a => a.InnerXml);                   
                    foreach (var element in elementList)
                    {
                        if (navigator.Select($"CONFIG_NETWORK/NODES/NODE/CONFIG_DATA/LOCAL_CONFIGURATION/PANEL/CONVENTIONAL_MODULE/GLTZONE[en5413Enabled='ST_YES' and detectorClass='{element}']").Count > 0)
                        {
                            request.Result = UpgradeResult.ConvertedFileDifference;
                            return;
                        }
                    }

                    // Entries with LSN_CONV 'true' and LSN_CONV_5413 'false' give detector
                    // classes, which are checked against GLTZONE_LSNI_CONV4 zones under LSN1500
                    // modules and then under LSN300 modules.
                    var lsnConvElementsList = convElementXml.Select("ConventionalDevices/CONV_DEVICE[@LSN_CONV= 'true' and @LSN_CONV_5413='false']/detectorClass");

                    foreach (var element in lsnConvElementsList.OfType<XPathNavigator>().Select(a => a.InnerXml))
                    {
                        if (navigator.Select($"CONFIG_NETWORK/NODES/NODE/CONFIG_DATA/LOCAL_CONFIGURATION/PANEL/LSN1500_MODULE[en5413Enabled='ST_YES']/LSN_BUS/LSNI_CONV4/GLTZONE_LSNI_CONV4[detectorClass='{element}']").Count > 0)
                        {
                            request.Result = UpgradeResult.ConvertedFileDifference;
                            return;
                        }
                    }

                    foreach (var element in lsnConvElementsList.OfType<XPathNavigator>().Select(a => a.InnerXml))
                    {
                        if (navigator.Select($"CONFIG_NETWORK/NODES/NODE/CONFIG_DATA/LOCAL_CONFIGURATION/PANEL/LSN300_MODULE[en5413Enabled='ST_YES']/LSN_BUS/LSNI_CONV4/GLTZONE_LSNI_CONV4[detectorClass='{element}']").Count > 0)
                        {
                            request.Result = UpgradeResult.ConvertedFileDifference;
                            return;
                        }
                    }
                }
            }

            // The request is reached here when no match was found, when the version pair is
            // outside the checked range, or when a catalog is missing.
            base.Handle(request);
        }
    }
}
