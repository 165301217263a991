/*
 * Checks User device nodes, for accounts at Version3Iteration1 or later, for an Id that is outside
 * 1 to 255 and is also neither of two extra allowed values, and reports it as Fatal. The
 * correction gives the operator the lowest free Id in 1 to 255 among its sibling User nodes. It
 * then passes the old property list to the node's dependency object, re-sorts the siblings by Id
 * and marks the configuration changed. If all 255 Ids are taken, the correction leaves the node
 * unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using Localization;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    [RegisterAs(typeof(IConsistencyCheckListener))]
    public class InvalidOperatorConsistencyCheckListener : IConsistencyCheckListener
    {
        /// <summary>
        /// Inclusive range of Ids accepted for ordinary operators; a replacement Id is also chosen
        /// from this range.
        /// </summary>
        private const int MinOperatorId = 1;
        private const int MaxOperatorId = 255;
        /// <summary>
        /// Two Ids outside the range that are also accepted as valid; the correction never assigns
        /// them.
        /// </summary>
        private const int OperatorRemoteAccessLevel4 = 10001;
        private const int OperatorDirectAccessLevel4 = 10008;
        private readonly IDomainContextProvider _domainContextProvider;
        private readonly IEnvironmentProvider _environmentProvider;

        public InvalidOperatorConsistencyCheckListener(IDomainContextProvider domainContextProvider, IEnvironmentProvider environmentProvider)
        {
            _domainContextProvider = domainContextProvider;
            _environmentProvider = environmentProvider;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
        {
            if (node == null || !node.IsDevice(DeviceNodeName.User) || _domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version3Iteration1))
            {
                yield break;
            }
            
            int operatorId = node.GetPropertyValueAsInteger(DevicePropertyName.Id);
            // && binds tighter than ||, so this reads as "in range, or one of the two extra Ids".
            // An Id of 0 or 256 is reported; 255 or 10008 is not.
            if (operatorId >= MinOperatorId && operatorId <= MaxOperatorId || operatorId == OperatorRemoteAccessLevel4 || operatorId == OperatorDirectAccessLevel4)
            {
                yield break;
            }
            
            yield return new ConsistencyCheckOutputItem(consistencyCheckSession,
                                                        ConsistencyCheckOutputItem.ItemLevel.Fatal,
                                                        string.Format(Message.AnInvalidXHasBeenDetected, Message.OperatorId) + ". " +string.Format(Message.OnlyXYUntilZAreAllowed,Message.OperatorId, MinOperatorId,MaxOperatorId) + ".",
                                                        node, operatorNode =>
                                                        {
                                                            CAddition addition = new CAddition(_environmentProvider.GetCurrentEnvironment());

                                                            // The property list is cloned before the Id changes,
                                                            // so the dependency update below receives the values
                                                            // as they were.
                                                            var oriOpArgs = operatorNode.PropertyList.Clone() as ArrayList;
                                                            
                                                            var operators = operatorNode.Parent().ChildrenOf(DeviceNodeName.User);
                                                            var usedOperatorIds = operators.Select(a => a.GetPropertyValueAsInteger(DevicePropertyName.Id));
                                                            // Enumerable.Range(1, 255) yields 1 through 255.
                                                            // With siblings using 1, 2 and 4, the unused list
                                                            // starts 3, 5, 6, so 3 is assigned.
                                                            var unusedOperatorIds = Enumerable.Range(MinOperatorId, MaxOperatorId).Except(usedOperatorIds).ToArray();
                                                            if (!unusedOperatorIds.Any())
                                                            {
                                                                return;
                                                            }
                                                            
                                                            operatorNode.SetPropertyValue(DevicePropertyName.Id,unusedOperatorIds.First().ToString());

                                                            var dependencyManager = _environmentProvider.GetCurrentEnvironment().GetObject(CEnvironmentClassKeys.DependencyManagerKey) as CDependencyManager;

                                                            // When there is no dependency manager or no
                                                            // dependency object for this node, the update is
                                                            // skipped and the Id change still stands.
                                                            var dependencyObject = dependencyManager?.GetDependencyObject(operatorNode);
                                                            dependencyObject?.OnUpdateOfProperties(operatorNode, operatorNode.LinkedTreeNode, oriOpArgs);

                                                            // Sorting comes after the Id change, so the parent's
                                                            // User children end up ordered by their new Ids.
                                                            addition.SortNodes(operatorNode.Parent(), false, DevicePropertyName.Id, false, false,string.Empty);
                                                            
                                                            _environmentProvider.MarkConfigurationChangedAs(true);
                                                        });
        }
    }
}
