/*
 * Ties the BuildingManagementSystem licence flag to the FSI_SERVER and OPC_SERVER nodes under a
 * panel branch. Handles selects this feature by property name, and IsEnabledOn and
 * RequiresDowngrade read the flag from PanelLicence. IsConfiguredOn and Disable share one lookup,
 * LicenceFeatureLogic.FindConfiguredServerNodes with the static type list. Disable deletes every
 * server node that this lookup returns.
 */
using Ixdalin.ST.RPS.CrossCutting.Log;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.Data;
using System;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain.Licence
{
    internal class LicenceFeatureBuildingManagementSystem : ILicenceFeature, INamed
    {
        private readonly ILogger _logger;

        public LicenceFeatureBuildingManagementSystem(ILogger logger)
        {
            _logger = logger;
        }

        public bool Handles(string licencePropertyName)
        {
            // The match is case-sensitive, so "buildingManagementSystem" is not handled by this
            // feature.
            return string.Equals("BuildingManagementSystem", licencePropertyName, StringComparison.InvariantCulture);
        }

        public bool IsConfiguredOn(CTreeNode panelBranchNode)
        {
            return LicenceFeatureLogic.FindConfiguredServerNodes(panelBranchNode, _panelNodeTypesForSupportedServers).Length != 0;
        }

        public bool IsEnabledOn(PanelLicence panelLicence)
        {
            return panelLicence.BuildingManagementSystem;
        }

        public bool CanDowngrade(CTreeNode panelBranchNode)
        {
            return true;
        }

        public void Disable(CTreeNode panelBranchNode)
        {
            var serverNodes = LicenceFeatureLogic.FindConfiguredServerNodes(panelBranchNode, _panelNodeTypesForSupportedServers);
            // A null or empty lookup result leaves the branch untouched and logs nothing.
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
            // The feature is a single flag with no quantity to lower, so calling this always
            // throws.
            throw new NotSupportedException();
        }

        public bool RequiresDowngrade(PanelLicence actualLicence, PanelLicence targetLicence)
        {
            // Any change of the flag returns true, including false to true, not only a removal.
            return targetLicence.BuildingManagementSystem != actualLicence.BuildingManagementSystem;
        }

        public string GetName()
        {
            return "Building Management System (OPC, FSI)";
        }

        public string GetDisplayName(ITranslation translation)
        {
            // The same text as GetName serves as the translation key.
            return translation.GetString("Building Management System (OPC, FSI)");
        }

        private static readonly string[] _panelNodeTypesForSupportedServers = new[] { "FSI_SERVER", "OPC_SERVER" };
    }
}
