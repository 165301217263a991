/*
 * Checks the port of a VasInterface node in one specific slot, for accounts at Version4 or later.
 * The port is read from the node's PraesideoSettings child. Without a certificate file the port
 * must be VasOverIpReservedPortNumber, and with one it must be the encrypted port. A mismatch
 * yields one Fatal item whose fix writes the required port and marks the configuration as changed.
 * The two conditions exclude each other, so a node gets at most one item.
 */
using System.Collections.Generic;

using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;

using BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;

using Localization;
using DeviceNodeName = Ixdalin.BT.RPS.Domain.Data.DeviceNodeName;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    [RegisterAs(typeof(IConsistencyCheckListener))]
    class VasOverIpReservedPortConsistencyCheckListener : IConsistencyCheckListener
    {
        /// <summary>
        /// Each constant is both the port required by the check and the value the fix writes.
        /// </summary>
        private const int EncryptedVasOverIpReservedPortNumber = 9403;
        private const int VasOverIpReservedPortNumber = 9401;

        private readonly IDomainContextProvider _domainContextProvider;
        private readonly IEnvironmentProvider _environmentProvider;
        private readonly ITranslation _translation;
        /// <summary>
        /// Only VasInterface nodes whose Slot equals this value are checked; all other nodes yield
        /// nothing.
        /// </summary>
        readonly int _praesideoSlot = int.Parse("138");

        public VasOverIpReservedPortConsistencyCheckListener(IDomainContextProvider domainContextProvider, IEnvironmentProvider environmentProvider, ITranslation translation)
        {
            _domainContextProvider = domainContextProvider;
            _environmentProvider = environmentProvider;
            _translation = translation;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
        {
            // Check if panel has FW version less than V4
            if (_domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version4))
            {
                yield break;
            }

            if (node.IsDevice(DeviceNodeName.VasInterface) &&
                node.GetPropertyValueAsInteger(DevicePropertyName.Slot) == _praesideoSlot)
            {
                // Without a PraesideoSettings child there is no port to check, so nothing is
                // reported.
                var praesideoSettings = node.FirstChildOf(DeviceNodeName.PraesideoSettings);
                if (praesideoSettings == null)
                {
                    yield break;
                }

                // A certificate counts as present when CertificateFileName exists and is not
                // empty, and this decides which of the two ports is required.
                var hasCertificate = !praesideoSettings.IsPropertyEmptyOrNonExistent(DevicePropertyName.CertificateFileName);
                var portNumber = praesideoSettings.GetPropertyValueAsInteger(DevicePropertyName.PortNumber);

                // For example, with no certificate and port 9403 this reports that 9401 must be
                // used.
                if (!hasCertificate && portNumber != VasOverIpReservedPortNumber)
                {
                    yield return new ConsistencyCheckOutputItem(
                        consistencyCheckSession,
                        ConsistencyCheckOutputItem.ItemLevel.Fatal,
                        $"{string.Format(Message.PortXMustBeUsedForY, VasOverIpReservedPortNumber, _translation.GetString("94647"))}",
                        node,
                        (a) =>
                        {
                            // The fix looks up PraesideoSettings again on the node it receives
                            // instead of reusing the settings node read during the check.
                            a.FirstChildOf(DeviceNodeName.PraesideoSettings).SetPropertyValue(DevicePropertyName.PortNumber, VasOverIpReservedPortNumber.ToString());
                            _environmentProvider.MarkConfigurationChangedAs(true);
                        });
                }

                // For example, with a certificate and port 9401 this reports that 9403 must be
                // used.
                if (hasCertificate && portNumber != EncryptedVasOverIpReservedPortNumber)
                {
                    yield return new ConsistencyCheckOutputItem(
                        consistencyCheckSession,
                        ConsistencyCheckOutputItem.ItemLevel.Fatal,
                        $"{string.Format(Message.PortXMustBeUsedForY, EncryptedVasOverIpReservedPortNumber, Localization.Message.EncryptedVasOverIp)}",
                        node,
                        (a) =>
                        {
                            a.FirstChildOf(DeviceNodeName.PraesideoSettings).SetPropertyValue(DevicePropertyName.PortNumber, EncryptedVasOverIpReservedPortNumber.ToString());
                            _environmentProvider.MarkConfigurationChangedAs(true);
                        });
                }
            }
        }
    }
}
