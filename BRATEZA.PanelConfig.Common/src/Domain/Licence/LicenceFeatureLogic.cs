/*
 * Works out which licence features of a panel branch a licence change takes away, removes them and
 * stores the new licence. EnumerateFeaturesTargetedToDowngrade reads the branch's current licence
 * and keeps the injected features that need a downgrade between the two licences, are off on the
 * target and are configured on the branch. ChangePanelLicence disables each of them, then writes
 * the target licence's Uid to the panel and marks the configuration changed.
 * FindConfiguredServerNodes matches assigned-server entries against sibling network nodes.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Data.Query;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using DevicePropertyName = BRATEZA.PanelConfig.Common.Domain.Data.DevicePropertyName;

namespace BRATEZA.PanelConfig.Common.Domain.Licence
{
    /// <summary>
    /// The licence features of a panel branch. The licence of a branch is the "licence" property of its panel
    /// (as IPanelQuery reads it); a server is configured on a branch when the branch's network node lists it among
    /// its assigned servers (ASSIGNED_OPCSVRS, by net group and net node).
    /// </summary>
    internal class LicenceFeatureLogic : ILicenceFeatureLogic
    {
        private const string AssignedServersNodeName = "ASSIGNED_OPCSVRS";
        private const string LicencePropertyName = "licence";

        private readonly IEnumerable<ILicenceFeature> _licenceFeatures;
        private readonly IPanelQuery _panelQuery;
        private readonly IEnvironmentProvider _environmentProvider;

        public LicenceFeatureLogic(IEnumerable<ILicenceFeature> licenceFeatures, IPanelQuery panelQuery, IEnvironmentProvider environmentProvider)
        {
            _licenceFeatures = licenceFeatures;
            _panelQuery = panelQuery;
            _environmentProvider = environmentProvider;
        }

        public IEnumerable<ILicenceFeature> EnumerateFeaturesTargetedToDowngrade(IConfigurationNode panelBranchNode, PanelLicence targetPanelLicence)
        {
            var actualLicence = _panelQuery.GetBranchLicence(panelBranchNode);
            // The features take a CTreeNode, so a node of another class throws
            // InvalidCastException here.
            var branch = (CTreeNode)panelBranchNode;
            // ToArray fixes the list before any Disable call removes nodes, so later
            // IsConfiguredOn checks are not run on a half-changed branch.
            return _licenceFeatures.Where(feature => feature.RequiresDowngrade(actualLicence, targetPanelLicence)
                && !feature.IsEnabledOn(targetPanelLicence)
                && feature.IsConfiguredOn(branch)).ToArray();
        }

        public void ChangePanelLicence(IConfigurationNode panelBranchNode, PanelLicence targetPanelLicence)
        {
            foreach (var feature in EnumerateFeaturesTargetedToDowngrade(panelBranchNode, targetPanelLicence))
            {
                feature.Disable((CTreeNode)panelBranchNode);
            }
            // The licence is written only after the features are disabled, since the enumeration
            // reads the branch's current licence from the same property.
            var network = panelBranchNode.SelfOrFirstParent(DeviceNodeName.Network);
            // The panel at or above the node, else the network's first panel child; with neither,
            // nothing is stored but the configuration is still marked changed.
            var panel = panelBranchNode.SelfOrFirstParent(DeviceNodeName.Panel) ?? network?.FirstChildOf(DeviceNodeName.Panel);
            panel?.SetPropertyValue(LicencePropertyName, targetPanelLicence.Uid);
            _environmentProvider.MarkConfigurationChangedAs(true);
        }

        /// <summary>
        /// The assigned-server entries of the branch whose server network node is of one of the node types.
        /// </summary>
        internal static CTreeNode[] FindConfiguredServerNodes(CTreeNode panelBranchNode, string[] panelNodeTypes)
        {
            var network = panelBranchNode.SelfOrFirstParent(DeviceNodeName.Network);
            var assignedServers = network?.GetNode(AssignedServersNodeName);
            if (assignedServers == null)
            {
                // No network node above, or no assigned-servers element: no entries.
                return new CTreeNode[0];
            }
            // Candidate servers are the network nodes under the same parent as the branch's
            // network, its own included, whose raw nodeType is in the list.
            var servers = (network.Parent()?.ChildrenOf(DeviceNodeName.Network) ?? Enumerable.Empty<IConfigurationNode>())
                .Where(server => panelNodeTypes.Contains(server.GetPropertyRaw(DevicePropertyName.NodeType)))
                .ToArray();
            // An entry counts when both its net group and net node equal those of one candidate
            // server.
            return assignedServers.m_oSubNodes
                .Where(entry => servers.Any(server =>
                    server.GetPropertyRaw(DevicePropertyName.NetGroup) == entry.GetPropertyRaw(DevicePropertyName.NetGroup) &&
                    server.GetPropertyRaw(DevicePropertyName.NetNode) == entry.GetPropertyRaw(DevicePropertyName.NetNode)))
                .OfType<CTreeNode>()
                .ToArray();
        }
    }
}
