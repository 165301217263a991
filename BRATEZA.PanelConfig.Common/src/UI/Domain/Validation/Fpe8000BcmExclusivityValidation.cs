/*
 * Enforces that Fpe8000BcmModule and Bcm0000BModule devices are not both placed within one panel,
 * through four checks: a batch of inserted nodes, adding a single node, the node list, and
 * auto-detection results. Every check passes unconditionally for account versions below
 * Version4Iteration3. Note supplies the message that names both modules.
 */
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data.Query;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using Message = Localization.Message;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Validation
{
    public class Fpe8000BcmExclusivityValidation : IInsertDialogValidation, IValidationNote, IAutoDetectionValidation, IBaseFrmPanelViewValidation
    {
        private readonly IDeviceMetaQuery _deviceMetaQuery;
        private readonly IDomainContextProvider _domainContextProvider;

        public Fpe8000BcmExclusivityValidation(IDeviceMetaQuery deviceMetaQuery,
            IDomainContextProvider domainContextProvider)
        {
            _deviceMetaQuery = deviceMetaQuery;
            _domainContextProvider = domainContextProvider;
        }

        /// <summary>
        /// Recomputed on every read, so the names follow the current device meta.
        /// </summary>
        public string Note => GenerateReason();

        public bool ValidateInsertedNodes(IDefaultConfigurationNode[] nodes)
        {
            if (!CanValidate() || nodes == null)
            {
                return true;
            }

            // Fails only when the batch holds both module types; one type alone, or neither,
            // passes. A null batch passes.
            return !nodes.Any(a => a.IsDevice(DeviceNodeName.Fpe8000BcmModule)) || !nodes.Any(a => a.IsDevice(DeviceNodeName.Bcm0000BModule));
        }

        public bool CanNodeBeAdded(IDefaultConfigurationNode node, IConfigurationNode branchNode)
        {
            // && binds tighter than ||, so any node that is neither module type passes, as does
            // every node below Version4Iteration3.
            if (!CanValidate() || !node.IsDevice(DeviceNodeName.Fpe8000BcmModule) && !node.IsDevice(DeviceNodeName.Bcm0000BModule))
            {
                return true;
            }

            // Picks the opposite module type: adding a Bcm0000BModule looks for existing
            // Fpe8000BcmModule children and vice versa, searched under the panel at or above
            // branchNode.
            var device = node.IsDevice(DeviceNodeName.Bcm0000BModule) ? DeviceNodeName.Fpe8000BcmModule : DeviceNodeName.Bcm0000BModule;
            return !branchNode.SelfOrFirstParent(DeviceNodeName.Panel).ChildrenOf(device).Any();
        }
        public bool ValidateNodeList(IDefaultConfigurationNode node, IConfigurationNode branchNode) => CanNodeBeAdded(node, branchNode);

        public bool ValidateAutoDetection(IConfigurationNode panelNode)
        {
            if (!CanValidate() || !(bool) panelNode.IsDevice(DeviceNodeName.Panel))
            {
                return true;
            }

            // Only direct children of the panel node are counted, and the result is false only
            // when both types are present.
            return !panelNode.ChildrenOf(DeviceNodeName.Fpe8000BcmModule).Any() || !panelNode.ChildrenOf(DeviceNodeName.Bcm0000BModule).Any();
        }
        
        private bool CanValidate() => _domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4Iteration3);

        /// <summary>
        /// Falls back to the node name when the device meta or its Ctn is missing.
        /// </summary>
        private string GenerateReason() =>
            string.Format(Message.XAndYCanNotBeCombinedWithinAPanel,
                _deviceMetaQuery.GetDeviceMeta(DeviceNodeName.Fpe8000BcmModule)?.Ctn ?? DeviceNodeName.Fpe8000BcmModule,
                _deviceMetaQuery.GetDeviceMeta(DeviceNodeName.Bcm0000BModule)?.Ctn ?? DeviceNodeName.Bcm0000BModule);
    }
}
