/*
 * Checks a VasInterface device that has a PraesideoSettings child naming a certificate file, for
 * accounts at Version4 or later. It reports an error when that file is not found in the current
 * environment's XML save directory. It only reads the tree and the file system and offers no
 * auto-correction, so the output item carries no action. Every path that does not report returns
 * an empty sequence.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using Localization;
using System.IO;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    [RegisterAs(typeof(IConsistencyCheckListener))]
    internal class EncryptedVasOverIpMissingCertificateConsistencyCheckListener : IConsistencyCheckListener
    {
        private readonly IDomainContextProvider _domainContextProvider;
        private readonly IEnvironmentProvider _environmentProvider;

        public EncryptedVasOverIpMissingCertificateConsistencyCheckListener(IDomainContextProvider domainContextProvider, IEnvironmentProvider environmentProvider)
        {
            _domainContextProvider = domainContextProvider;
            _environmentProvider = environmentProvider;
        }
        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession,
                                                               IConfigurationNode node,
                                                               IConfigurationNode panelNode,
                                                               IConfigurationNode rootNode)
        {
            // The conditions are tested left to right: the version first, then the device type.
            // The pattern match both rejects a missing PraesideoSettings child and binds
            // praesideoSettingsNode for the code below.
            if (_domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version4)
                || !node.IsDevice(DeviceNodeName.VasInterface)
                || node.FirstChildOf(DeviceNodeName.PraesideoSettings) is not { } praesideoSettingsNode)
            {
                return Enumerable.Empty<ConsistencyCheckOutputItem>();
            }
            var certificateFile = praesideoSettingsNode.GetPropertyValueAsString(DevicePropertyName.CertificateFileName);
            // An empty or absent certificate name is not reported. The name is joined to the save
            // directory with Path.Combine, so a rooted name replaces the directory, while a plain
            // name such as cert.pem must exist directly inside that directory.
            if (praesideoSettingsNode.IsPropertyEmptyOrNonExistent(DevicePropertyName.CertificateFileName) is false
                && File.Exists(Path.Combine(_environmentProvider.GetCurrentEnvironment().m_sXMLSaveDirectory,
                    certificateFile)) is false)
            {
                return new[]
                {
                    new ConsistencyCheckOutputItem(
                        consistencyCheckSession,
                        ConsistencyCheckOutputItem.ItemLevel.Error,
                        string.Format(Message.MissingCertificateFileX, certificateFile),
                        node)
                };
            }

            return Enumerable.Empty<ConsistencyCheckOutputItem>();
        }
    }
}
