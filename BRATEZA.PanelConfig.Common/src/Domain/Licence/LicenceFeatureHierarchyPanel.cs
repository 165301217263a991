/*
 * Ties the HierarchyPanel licence flag to the MCP_SERVER nodes under a panel branch, in the same
 * way as the building management feature. Handles selects it by exact property name, and
 * IsEnabledOn and RequiresDowngrade compare the flag. IsConfiguredOn and Disable share the
 * FindConfiguredServerNodes lookup with the static type list. Disable deletes each MCP_SERVER node
 * that this lookup finds.
 */
using Ixdalin.ST.RPS.CrossCutting.Log;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.Data;
using System;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain.Licence
{
    internal class LicenceFeatureHierarchyPanel : ILicenceFeature, INamed
    {
        private readonly ILogger _logger;

        public LicenceFeatureHierarchyPanel(ILogger logger)
        {
            _logger = logger;
        }

        public bool Handles(string licencePropertyName)
        {
            return string.Equals("HierarchyPanel", licencePropertyName, StringComparison.InvariantCulture);
        }

        public bool IsConfiguredOn(CTreeNode panelBranchNode)
        {
            return LicenceFeatureLogic.FindConfiguredServerNodes(panelBranchNode, _panelNodeTypesForSupportedServers).Length != 0;
        }

        public bool IsEnabledOn(PanelLicence panelLicence)
        {
            return panelLicence.HierarchyPanel;
        }

        public bool CanDowngrade(CTreeNode panelBranchNode)
        {
            // Removing MCP_SERVER nodes has no precondition here, so a downgrade is never refused.
            return true;
        }

        public void Disable(CTreeNode panelBranchNode)
        {
            var serverNodes = LicenceFeatureLogic.FindConfiguredServerNodes(panelBranchNode, _panelNodeTypesForSupportedServers);
            // Returns early, so nothing is logged when no MCP_SERVER node exists.
            if (serverNodes == null || serverNodes.Length < 1)
                return;
            foreach (var serverNode in serverNodes)
            {
                _logger.Info("Deleting assigned server node `{0}`", serverNode.ToString());
                serverNode.Delete();
            }
        }

        public void Decrease(CTreeNode panelBranchNode)
        {
            throw new NotSupportedException();
        }

        public bool RequiresDowngrade(PanelLicence actualLicence, PanelLicence targetLicence)
        {
            // For example, actual false and target true also yields true, because any difference
            // counts.
            return targetLicence.HierarchyPanel != actualLicence.HierarchyPanel;
        }

        public string GetName()
        {
            return "Hierarchy Panel (UGM 2040)";
        }

        public string GetDisplayName(ITranslation translation)
        {
            return translation.GetString("Hierarchy Panel (UGM 2040)");
        }

        /// <summary>
        /// The field is static and declared after the methods, but it is initialised before any
        /// instance exists, so both lookups see it.
        /// </summary>
        private static readonly string[] _panelNodeTypesForSupportedServers = new[] { "MCP_SERVER" };
    }
}
