/*
 * Flags a panel that holds both Fpe8000BcmModule and Bcm0000BModule children. The rule applies
 * only when the domain account version is Version4Iteration3 or later. It cannot be fixed
 * automatically, and its note names both modules by their CTN from device meta data.
 */
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Localization;
using BRATEZA.PanelConfig.Common.Domain.Data.Query;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain.Compliant
{
    [RegisterAs(typeof(ICompliant))]
    public class Fpe8000BcmExclusivityCompliant : ICompliant
    {
        private readonly IDomainContextProvider _domainContextProvider;
        private readonly IDeviceMetaQuery _deviceMetaQuery;

        /// <summary>
        /// The note is rebuilt, with fresh meta queries, each time it is read.
        /// </summary>
        public string Note => GenerateNoteText();

        public Fpe8000BcmExclusivityCompliant(IDomainContextProvider domainContextProvider, IDeviceMetaQuery deviceMetaQuery)
        {
            _domainContextProvider = domainContextProvider;
            _deviceMetaQuery = deviceMetaQuery;
        }

        public bool CanTest(IConfigurationNode node)
        {
            // Both conditions must hold: the account version is at least Version4Iteration3 and
            // the node is a panel.
            return _domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4Iteration3)
                   && node.IsDevice(DeviceNodeName.Panel);
        }

        public bool CanUpdate(IConfigurationNode node)
        {
            // Marks the rule as not automatically fixable.
            return false;
        }

        public bool IsCompliant(IConfigurationNode node)
        {
            // Compliant when at least one of the two module kinds is absent. Example: one
            // Fpe8000BcmModule and no Bcm0000BModule gives true, while one of each gives false.
            return !(node.ChildrenOf(DeviceNodeName.Fpe8000BcmModule)).Any()
                || !(node.ChildrenOf(DeviceNodeName.Bcm0000BModule)).Any();
        }

        public bool UpdateConfiguration(IConfigurationNode node)
        {
            // Changes nothing in the configuration and reports true.
            return true;
        }

        private string GenerateNoteText()
        {
            var fpe8000BcmModuleMeta = _deviceMetaQuery.GetDeviceMeta(DeviceNodeName.Fpe8000BcmModule);
            var bcmModuleMeta = _deviceMetaQuery.GetDeviceMeta(DeviceNodeName.Bcm0000BModule);

            // When the meta data or its Ctn is null, the device node name is used in the message
            // instead.
            return string.Format(Message.XAndYCanNotBeCombinedWithinAPanel, fpe8000BcmModuleMeta?.Ctn ?? (string)DeviceNodeName.Fpe8000BcmModule, bcmModuleMeta?.Ctn ?? (string)DeviceNodeName.Bcm0000BModule);
        }
    }
}
