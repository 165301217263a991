/*
 * Reports errors for NAC action patterns under a NAC group module that use a tone from the
 * unavailable list. This applies only when an Fnx425USounder below the panel's LSN modules has the
 * module's SiNumber. Matching sounders decide whether the check runs at all, and each listed
 * pattern yields its own error on the action node.
 */
using System.Collections.Generic;
using System.Linq;

using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;

using Message = Localization.Message;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    internal class Fnx425USounderNacActivationGroupUnavailableToneConsistencyCheckListener : IConsistencyCheckListener
    {
        /// <summary>
        /// Tone values that raise the error; an action's Pattern must equal one of these exactly to
        /// match.
        /// </summary>
        private readonly string[] _unavailableTones = {
            "MP_ACM_INT_UK_MRKT"
        };

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
        {
            if ((node == null) || !node.IsDevice(DeviceNodeName.NacGroupModule))
            {
                return Enumerable.Empty<ConsistencyCheckOutputItem>();
            }

            // A sounder is related to this module only when its SiNumber equals this value, e.g.
            // module SiNumber 5 matches sounders with SiNumber 5 only.
            var siNumber = node.GetPropertyValueAsInteger(DevicePropertyName.SiNumber);
            var devicesWithGivenSiNumber = panelNode
                .FirstChildOf(DeviceNodeName.Panel)
                .Children(a => a.IsType(DeviceType.LsnModules))
                .SelectMany(a => a.DescendantsOf(DeviceNodeName.Fnx425USounder))
                .Where(a => a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) == siNumber);
            
            // With no related sounder nothing is reported, even if an action uses a listed tone;
            // the query is lazy, so Any stops at the first match.
            if (!devicesWithGivenSiNumber.Any())
            {
                return Enumerable.Empty<ConsistencyCheckOutputItem>();
            }

            var actionPatterns = node.DescendantsOf(DeviceNodeName.NacAction);
            var problematicTones = new List<ConsistencyCheckOutputItem>();

            foreach (var action in actionPatterns)
            {
                var pattern = action.GetPropertyRaw(DevicePropertyName.Pattern);
                // One error per matching action, attached to the action node, so two actions using
                // a listed tone give two items.
                if (_unavailableTones.Contains(pattern))
                {
                    problematicTones.Add(new ConsistencyCheckOutputItem(consistencyCheckSession, ConsistencyCheckOutputItem.ItemLevel.Error, Message.ToneNotAvailableYet, action));
                }
            }

            return problematicTones;
        }
    }
}
