/*
 * Ties the VoiceAlarmSystem licence flag to the VasInterface children of the first Panel under the
 * Network ancestor of the given branch. IsConfiguredOn and Disable walk the same path: up to the
 * Network ancestor, down to its first Panel child, then to that panel's VasInterface children.
 * Disable removes each such node through DeleteVoiceAlarmSystemDescendant. That method first
 * deletes the NAC nodes tied to the interface's siNumber and only then deletes the interface
 * itself.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.Log;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.Helper;
using System;
using System.Linq;

namespace BRATEZA.PanelConfig.Common.Domain.Licence
{
    internal class LicenceFeatureVoiceAlarmSystem : ILicenceFeature, INamed
    {
        private readonly ILogger _logger;

        public LicenceFeatureVoiceAlarmSystem(ILogger logger)
        {
            _logger = logger;
        }

        public bool Handles(string licencePropertyName)
        {
            return string.Equals("VoiceAlarmSystem", licencePropertyName, StringComparison.InvariantCulture);
        }

        public bool IsConfiguredOn(CTreeNode panelBranchNode)
        {
            // Only the first Panel child of the network is inspected, even when the network holds
            // several panels. The result is true as soon as one VasInterface child exists.
            return panelBranchNode.FirstParentOf(DeviceNodeName.Network)
                 .Children()
                 .FirstOrDefault(node => node.IsDevice(DeviceNodeName.Panel))
                 .Children()
                 .Any(node => node.IsDevice(DeviceNodeName.VasInterface));
        }

        public bool IsEnabledOn(PanelLicence panelLicence)
        {
            return panelLicence.VoiceAlarmSystem;
        }

        public bool CanDowngrade(CTreeNode panelBranchNode)
        {
            return true;
        }

        public void Disable(CTreeNode panelBranchNode)
        {
            // This is the same path as IsConfiguredOn, so Disable removes exactly the interfaces
            // that made the feature count as configured.
            var vasDescendants = panelBranchNode
                 .FirstParentOf(DeviceNodeName.Network)
                 .Children()
                 .FirstOrDefault(node => node.IsDevice(DeviceNodeName.Panel))
                 .Children()
                 .Where(node => node.IsDevice(DeviceNodeName.VasInterface));

            foreach (var vasDescendant in vasDescendants)
            {
                // Each interface passes its own Panel ancestor, and the NAC admin node is searched
                // under that panel.
                DeleteVoiceAlarmSystemDescendant(vasDescendant, vasDescendant.FirstParentOf(DeviceNodeName.Panel));
            }
        }

        public void Decrease(CTreeNode panelBranchNode)
        {
            throw new NotSupportedException();
        }

        public bool RequiresDowngrade(PanelLicence actualLicence, PanelLicence targetLicence)
        {
            return targetLicence.VoiceAlarmSystem != actualLicence.VoiceAlarmSystem;
        }

        public string GetName()
        {
            return "Voice Alarm System (VAS over IP)";
        }

        public string GetDisplayName(ITranslation translation)
        {
            return translation.GetString("Voice Alarm System (VAS over IP)");
        }

        private void DeleteVoiceAlarmSystemDescendant(IConfigurationNode vasDescendant, IConfigurationNode panelNode)
        {
            _logger.Info("Removing voice alarm system associated `{0}` node `{1}`", vasDescendant.GetDeviceName(), vasDescendant.ToString());
            // siNumber and subNumber are read, and the associated NACs removed, before the
            // interface node is deleted below.
            DeleteVoiceAlarmSystemAssociatedConfiguration(panelNode, StringParser.ToInt32(vasDescendant.GetPropertyRaw("siNumber")),
                StringParser.ToInt32(vasDescendant.GetPropertyRaw("subNumber")));
            _logger.Info("Deleting voice alarm system associated `{0}` node `{1}`", vasDescendant.GetDeviceName(), vasDescendant.ToString());
            vasDescendant.Delete();
        }

        private void DeleteVoiceAlarmSystemAssociatedConfiguration(IConfigurationNode panelNode, int vasDescendantSiNumber, int vasDescendantSubNumber)
        {
            // Both numbers must be positive. For example, siNumber 3 with subNumber 0 returns here
            // and no NAC is touched. Past this guard, only siNumber is used for matching.
            if (vasDescendantSubNumber <= 0 || vasDescendantSiNumber <= 0)
                return;

            _logger.Trace("Searching for NAC candidates to remove siNumber={0} subNumber={1}", vasDescendantSiNumber, vasDescendantSubNumber);

            // A panel without a NAC admin node has no NAC to touch. Only children with a matching
            // siNumber that hold at most one NAC are selected, so NACs that other entries still
            // share are kept.
            foreach (var nacChildNode in panelNode.Descendants().FirstOrDefault(node => node.IsDevice(DeviceNodeName.NacAdmin))
                 .Children()
                 .Where(nacChildNode => StringParser.ToInt32(nacChildNode.GetPropertyRaw("siNumber")) == vasDescendantSiNumber && nacChildNode.Children().Count(node => node.IsDevice(DeviceNodeName.Nac)) <= 1))
            {
                // The outer filter allows at most one Nac child, so this deletes zero or one node
                // per matched entry. An entry with siNumber 3 and two Nac children is skipped and
                // keeps both.
                foreach (var nacAdminChildNode in nacChildNode.Children().Where(nacAdminChildNode => nacAdminChildNode.IsDevice(DeviceNodeName.Nac)))
                {
                    _logger.Trace("Deleting NAC candidate `{0}`", nacAdminChildNode.ToString());
                    nacAdminChildNode.Delete();
                }
            }
        }
    }
}
