/*
 * Warns about LSN sensor elements, or selected child items of some of them, that have no
 * configured logical address. It runs only for accounts at Version3Iteration1 or later, and it
 * skips the device names in the discard list. Each warning carries a fix action that asks the
 * node's logical address dependency for the first free address and writes it. Perform is an
 * iterator, so none of the checks run until the result is enumerated.
 */
using System.Collections.Generic;
using System.Linq;

using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting.DI;

using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;

using DeviceNodeName = Ixdalin.BT.RPS.Domain.Data.DeviceNodeName;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    [RegisterAs(typeof(IConsistencyCheckListener))]
    public class UnusedLsnElementConsistencyCheckListener : IConsistencyCheckListener
    {
        private readonly IEnvironmentProvider _environmentProvider;
        private readonly IDomainContextProvider _domainContextProvider;
        private readonly IDependencyProvider _dependencyProvider;

        /// <summary>
        /// Devices with these names produce no warnings at all, neither for themselves nor for
        /// their children.
        /// </summary>
        private readonly DeviceNodeName[] _lsnElementsToDiscard = {
            DeviceNodeName.Atb420,
            DeviceNodeName.Atg420,
            DeviceNodeName.Atx100
        };
        /// <summary>
        /// For these device names the child items are examined as well as the node itself.
        /// </summary>
        private readonly DeviceNodeName[] _lsnElementsToValidateChildrenNodes = {
            DeviceNodeName.Fnx425U,
            DeviceNodeName.RasTmsNofan,
            DeviceNodeName.RasTmsRb,
            DeviceNodeName.RasTms,
            DeviceNodeName.RasTps1,
            DeviceNodeName.RasTps2,
            DeviceNodeName.RasTts1,
            DeviceNodeName.RasTts2,
            DeviceNodeName.Flm430I2M1,
            DeviceNodeName.Flm430I4R2,
            DeviceNodeName.LsnNac,
            DeviceNodeName.Rlhvi,
            DeviceNodeName.LsniRle,
            DeviceNodeName.LsniRelay1D,
            DeviceNodeName.LsniRelay1,
            DeviceNodeName.LsniRelay8
        };
        /// <summary>
        /// A child becomes a candidate only when its SiType is one of these; children with other
        /// types are ignored.
        /// </summary>
        private readonly SecurityItemType[] _securityItemsToBeValidated = {
            SecurityItemType.MpSiNac,
            SecurityItemType.MpSiStatus,
            SecurityItemType.MpSiPoint,
            SecurityItemType.MpSiFireExtinguisher,
            SecurityItemType.MpSiDoorHolder
        };

        public UnusedLsnElementConsistencyCheckListener(
            IEnvironmentProvider environmentProvider,
            IDomainContextProvider domainContextProvider,
            IDependencyProvider dependencyProvider)
        {
            _environmentProvider = environmentProvider;
            _domainContextProvider = domainContextProvider;
            _dependencyProvider = dependencyProvider;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
        {
            // Because of the iterator, this version gate is evaluated on first enumeration, not
            // when Perform is called.
            if (_domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version3Iteration1))
            {
                yield break;
            }

            // A null node makes the expression null, and ?? true turns that into an exit, just as
            // a non-LsnSensors node does.
            if (!node?.IsType(DeviceType.LsnSensors) ?? true)
            {
                yield break;
            }

            if (_lsnElementsToDiscard.Contains(node.GetDeviceName()))
            {
                yield break;
            }

            var potentialUnusedElements = new List<IConfigurationNode>();
            // The node is a candidate only when its SiNumber modifier exists with a
            // PropertyResourceNumber above zero; a missing modifier gives null, and null > 0 is
            // false.
            if (node.GetCustomPropertyModifier(DevicePropertyName.SiNumber)?.PropertyResourceNumber > 0)
            {
                potentialUnusedElements.Add(node);
            }

            if (_lsnElementsToValidateChildrenNodes.Contains(node.GetDeviceName()))
            {   
                // Children must not be LSN sensors themselves and must have SiType, which the cast
                // below reads.
                var children = node.Children(item => (!item.IsType(DeviceType.LsnSensors) && item.HasProperty(DevicePropertyName.SiType)));
                foreach (var child in children)
                {
                    // Children explicitly marked Unused are skipped even when their SiType is
                    // listed.
                    if (child.HasProperty(DevicePropertyName.UsageType) && (UsageType)child.GetPropertyRaw(DevicePropertyName.UsageType) == UsageType.Unused)
                    {
                        continue;
                    }

                    var securityItemModel = (SecurityItemType)child.GetPropertyRaw(DevicePropertyName.SiType);
                    if (_securityItemsToBeValidated.Contains(securityItemModel))
                    {
                        potentialUnusedElements.Add(child);
                    }
                }
            }

            foreach (var unusedElement in potentialUnusedElements)
            {
                // Candidates whose logical address is configured yield nothing; every other
                // candidate yields one warning.
                if (unusedElement.Traits.LogicalAddress.IsConfigured)
                {
                    continue;
                }

                yield return new ConsistencyCheckOutputItem(
                consistencyCheckSession,
                ConsistencyCheckOutputItem.ItemLevel.Warning,
                string.Format($"{Localization.Message.ElementDoesNotHaveAValidAddress}. {Localization.Message.WhenAddressStaysZeroNoFaultsAndAlarmsWillBeShownOnThePanelMmi}. {Localization.Message.ThisAlsoAppliesForXOutputsWhichAreUsedAsResetAction}", Localization.Message.Unused),
                    unusedElement,
                    (treeNode) =>
                    {
                        // Property values as they were before this action, passed to
                        // OnUpdateOfProperties together with the node once SiNumber and SubNumber
                        // are written.
                        var cloneList = (System.Collections.ArrayList)treeNode.PropertyList.Clone();
                        var answer = _dependencyProvider.GetDependency<ILogicalAddressDependency>(treeNode)
                            .GetFirstLogicalAddressAvailable(treeNode);
                        // When no free address is found, the node stays unchanged and the
                        // configuration is not marked as changed.
                        if (answer.Result != LogicalAddressResult.Success)
                        {
                            return;
                        }

                        treeNode.SetPropertyValue(DevicePropertyName.SiNumber, answer.SiNumber.ToString());
                        // SubNumber is written only when positive: an answer of SiNumber 12 and
                        // SubNumber 0 sets SiNumber to "12" and keeps the existing SubNumber.
                        if (answer.SubNumber > 0)
                        {
                            treeNode.SetPropertyValue(DevicePropertyName.SubNumber, answer.SubNumber.ToString());
                        }

                        treeNode.m_oDefaultNode.m_oEnv.DependencyManager.GetDependencyObject(treeNode)?.OnUpdateOfProperties(treeNode, treeNode.LinkedTreeNode, cloneList);
                        _environmentProvider.MarkConfigurationChangedAs(true);
                    });
            }
            yield break;
        }
    }
}
