/*
 * Decides whether NAC nodes may join a NAC group, returning a NacGroupValidationResult rather than
 * throwing for rule violations. Both public methods first run CanBeAdded on each node against the
 * group's members. That check covers the security item type, the NAC zone kinds, the parent's
 * master slot, the SynProtocol and the LSN module. The methods then compare the count of group
 * numbers already used under the node's LSN module with IConfigurationLimitsApi.MaxNacGroups.
 * CanBeAdded removes the checked node from the list it receives, so the list passed in shrinks as
 * nodes are validated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Panel;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Validation
{
    [RegisterAs(typeof(INacGroupValidation))]
    public class NacGroupValidation : INacGroupValidation
    {
        private readonly IConnectedNodesDependencyProvider _connectedNodesDependencyProvider;
        private readonly IConfigurationLimitsApi _configurationLimitsApi;

        public NacGroupValidation(IConnectedNodesDependencyProvider connectedNodesDependencyProvider,
            IConfigurationLimitsApi configurationLimitsApi)
        {
            _connectedNodesDependencyProvider = connectedNodesDependencyProvider;
            _configurationLimitsApi = configurationLimitsApi;
        }

        /// <summary>
        /// Only null arguments throw; every rule outcome comes back as a result value.
        /// </summary>
        public NacGroupValidationResult CanBeAddedTo(IConfigurationNode nac, IConfigurationNode nacGroup)
        {
            if (nac is null)
            {
                throw new ArgumentNullException(nameof(nac));
            }

            if (nacGroup is null)
            {
                throw new ArgumentNullException(nameof(nacGroup));
            }

            // The members come from the connected-nodes dependency for the group, and a missing
            // dependency gives an empty list. ToList makes a copy, so the removal in CanBeAdded
            // does not touch the provider's collection.
            var group = _connectedNodesDependencyProvider
                            .GetConnectedNodesDependency(nacGroup)
                            ?.GetConnectedNodes(nacGroup)
                            .ToList()
                        ?? new List<IConfigurationNode>(0);

            var validationResult = CanBeAdded(nac, group);
            if (validationResult != NacGroupValidationResult.Success)
            {
                return validationResult;
            }

            // A NAC outside any LSN module has no group limit to check.
            var lsnModule = nac.FirstParent(node => node.IsType(DeviceType.LsnModules));
            if (lsnModule == null)
            {
                return NacGroupValidationResult.Success;
            }

            var maxGroupsAllowed = _configurationLimitsApi.MaxNacGroups();
            var groupsInUse = NacGroupLogic.GetAllNumbersOfNacGroup(
                lsnModule,
                NacGroupLogic.GetNacGroupType(nac)).ToArray();

            // Only a count strictly above the maximum fails: with a maximum of 4, four used group
            // numbers still succeed and five fail.
            if (groupsInUse.Length > maxGroupsAllowed)
            {
                return NacGroupValidationResult.MaximumGroupsReached;
            }

            return NacGroupValidationResult.Success;
        }

        public NacGroupValidationResult CanBeAssignedTo(
            IConfigurationNode[] nodes,
            IConfigurationNode nacGroup,
            IList<IConfigurationNode> assignedNodes)
        {
            if (nodes == null)
            {
                throw new ArgumentNullException(nameof(nodes));
            }

            if (nacGroup is null)
            {
                throw new ArgumentNullException(nameof(nacGroup));
            }

            if (assignedNodes == null)
            {
                throw new ArgumentNullException(nameof(assignedNodes));
            }

            // An empty selection succeeds without reading the group number or the LSN module.
            if (!nodes.Any())
            {
                return NacGroupValidationResult.Success;
            }

            foreach (var node in nodes)
            {
                // Each node is checked against assignedNodes and removed from it, so the caller's
                // list loses any of these nodes it held. The first failing node decides the
                // result.
                var validationResult = CanBeAdded(node, assignedNodes);
                if (validationResult != NacGroupValidationResult.Success)
                {
                    return validationResult;
                }
            }

            var nacGroupNumber = nacGroup.GetPropertyValueAsInteger(DevicePropertyName.SiNumber);
            // The LSN module and the group type are taken from the first node only.
            var lsnModule = nodes.First().FirstParent(node => node.IsType(DeviceType.LsnModules));
            var groupsInUse = NacGroupLogic.GetAllNumbersOfNacGroup(
                lsnModule,
                NacGroupLogic.GetNacGroupType(nodes.First())).ToArray();
            var maxGroupsAllowed = _configurationLimitsApi.MaxNacGroups();

            // Joining a group number already in use adds no new group, and a free slot allows a
            // new one. Example: with maximum 4 and used numbers {1,2,3,4}, target 2 succeeds,
            // while target 5 goes on to the size check.
            if (groupsInUse.Contains(nacGroupNumber) || groupsInUse.Length < maxGroupsAllowed)
            {
                return NacGroupValidationResult.Success;
            }

            // A group that would end up with a single member still succeeds; assignedNodes.Count
            // here is the count after CanBeAdded removed the selected nodes. Example: one selected
            // node and no other assigned member give 1 and succeed, while two selected nodes give
            // 2 and fail.
            if (nodes.Length + assignedNodes.Count <= 1)
            {
                return NacGroupValidationResult.Success;
            }

            return NacGroupValidationResult.MaximumGroupsReached;
        }

        /// <summary>
        /// Returns the first rule that rejects nac, or Success. A node without SiType counts as
        /// MpSiInvalid and is rejected; otherwise the first remaining member stands for the group's
        /// type.
        /// </summary>
        private NacGroupValidationResult CanBeAdded(IConfigurationNode nac, IList<IConfigurationNode> group)
        {
            var nacSecurityItemType = nac.HasProperty(DevicePropertyName.SiType)
                ? (SecurityItemType) nac.GetPropertyRaw(DevicePropertyName.SiType)
                : SecurityItemType.MpSiInvalid;
            if (nacSecurityItemType != SecurityItemType.MpSiNac)
            {
                return NacGroupValidationResult.InvalidSecurityItemType;
            }

            // Removing nac first means a group holding only this node is treated as empty and
            // accepted.
            group.Remove(nac);
            if (group.Count == 0)
            {
                return NacGroupValidationResult.Success;
            }

            var nodeInGroup = group.First();
            var nacGroupType = NacGroupLogic.GetNacGroupType(nodeInGroup);
            var nacType = NacGroupLogic.GetNacGroupType(nac);

            // Two NacZone nodes on different parent master slots, or whose protocols do not match,
            // return Success here without reaching the type or LSN checks below.
            if (nacType == NacGroupType.From((string) DeviceNodeName.NacZone) && nacGroupType == NacGroupType.From((string) DeviceNodeName.NacZone))
            {
                var nacRing = nac.m_oParent.GetPropertyValueAsInteger(DevicePropertyName.MasterSlot);
                var nodeInGroupRing = nodeInGroup.m_oParent.GetPropertyValueAsInteger(DevicePropertyName.MasterSlot);

                if (nacRing != nodeInGroupRing
                    || !CompareProtocol(nac, nodeInGroup))
                {
                    return NacGroupValidationResult.Success;
                }
            }

            // For an LsnNacZone joining a NacZone group, each member's parent master slot is read.
            // The first member whose slot is not 0, or a protocol mismatch between nac and the
            // first member, returns Success.
            if (nacType == NacGroupType.From((string) DeviceNodeName.LsnNacZone) && nacGroupType == NacGroupType.From((string) DeviceNodeName.NacZone))
            {
                foreach (var currentNodeInGroup in group)
                {
                    var nacGroupRing = currentNodeInGroup.m_oParent.GetPropertyValueAsInteger(DevicePropertyName.MasterSlot);

                    if (nacGroupRing != 0 || !CompareProtocol(nac, nodeInGroup))
                    {
                        return NacGroupValidationResult.Success;
                    }
                }
            }

            // For a NacZone joining an LsnNacZone group, only the master slot of nac's own parent
            // is tested against 0.
            if (nacType == NacGroupType.From((string) DeviceNodeName.NacZone) && nacGroupType == NacGroupType.From((string) DeviceNodeName.LsnNacZone))
            {
                var nacGroupRing = nac.m_oParent.GetPropertyValueAsInteger(DevicePropertyName.MasterSlot);

                if (nacGroupRing != 0 || !CompareProtocol(nac, nodeInGroup))
                {
                    return NacGroupValidationResult.Success;
                }
            }

            // After falling through the cases above, differing group types are incompatible.
            if (!nacType.Equals(nacGroupType))
            {
                return NacGroupValidationResult.IncompatibleNacType;
            }

            var nacLsn = nac.FirstParent(node => node.IsType(DeviceType.LsnModules));
            var nacGroupLsn = nodeInGroup.FirstParent(node => node.IsType(DeviceType.LsnModules));

            // Two nodes that both lie outside any LSN module are compatible; one inside and one
            // outside, or two different modules, give DifferentLsnModule.
            if (nacLsn == null && nacGroupLsn == null)
            {
                return NacGroupValidationResult.Success;
            }

            if (nacLsn == null || !nacLsn.Equals(nacGroupLsn))
            {
                return NacGroupValidationResult.DifferentLsnModule;
            }

            return NacGroupValidationResult.Success;
        }

        /// <summary>
        /// Matches when both raw SynProtocol values are non-empty and are either equal or each
        /// convert to Gentex or Wheelock. Example: Gentex with Wheelock returns true, while an
        /// empty value on either side returns false.
        /// </summary>
        private static bool CompareProtocol(IConfigurationNode leftNacZone, IConfigurationNode rightNacZone)
        {
            var leftProtocol = leftNacZone.GetPropertyRaw(DevicePropertyName.SynProtocol);
            var rightProtocol = rightNacZone.GetPropertyRaw(DevicePropertyName.SynProtocol);

            if (string.IsNullOrEmpty(leftProtocol) || string.IsNullOrEmpty(rightProtocol))
            {
                return false;
            }

            return leftProtocol.Equals(rightProtocol)
                   || (leftProtocol.ToSynProtocol() == SynProtocol.Gentex ||
                       leftProtocol.ToSynProtocol() == SynProtocol.Wheelock)
                   && (rightProtocol.ToSynProtocol() == SynProtocol.Gentex ||
                       rightProtocol.ToSynProtocol() == SynProtocol.Wheelock);
        }
    }
}
