/*
 * Checks one Fnx425USounder node and reports at most one error on it when its drill pattern or
 * test activation pattern is in the unavailable-tone list; every other case returns an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Data;

using Message = Localization.Message;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    internal class Fnx425USounderUnavailableToneConsistencyCheckListener: IConsistencyCheckListener
    {
        /// <summary>
        /// Patterns are compared to these values by exact match.
        /// </summary>
        private readonly string[] _unavailableTones = {
            "MP_ACM_INT_UK_MRKT"
        };

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
        {
            if ((node == null) || !node.IsDevice(DeviceNodeName.Fnx425USounder))
            {
                return new List<ConsistencyCheckOutputItem>();
            }

            var drillPattern = node.GetPropertyRaw(DevicePropertyName.DrillPattern);
            var testActivationPattern = node.GetPropertyRaw(DevicePropertyName.TestActivationPattern);

            // Both patterns must be outside the list to pass; if both are listed, still only one
            // error is produced.
            if (!_unavailableTones.Contains(drillPattern) && !_unavailableTones.Contains(testActivationPattern))
            {
                return new List<ConsistencyCheckOutputItem>();
            }
            

            return new List<ConsistencyCheckOutputItem>()
            {
                new ConsistencyCheckOutputItem(consistencyCheckSession, ConsistencyCheckOutputItem.ItemLevel.Error, Message.ToneNotAvailableYet, node)
            };
        }
    }
}
