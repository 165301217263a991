/*
 * Warns about LSNi conventional modules with an assigned line when one of their GltzoneLsniConv4
 * children has intermediate alarm storage switched on with a delay above the limit. Each such
 * child gets its own warning, built from three message lines: the delay the standard allows, the
 * need for a longer stabilization time with extended line monitoring, and the limit in seconds.
 */
using System.Collections.Generic;
using System.Text;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using static Localization.Message;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Handlers
{
    public class IntermediateAlarmStorageWithLineMonitoringConsistencyCheckHandler : IConsistencyCheckHandler
    {
        /// <summary>
        /// Highest AvDelay accepted when intermediate alarm storage is on; a delay of exactly 10
        /// passes.
        /// </summary>
        public const int MaxIntermediateAlarmStorageWithLineMonitoring = 10; // [s]

        public IEnumerable<ConsistencyCheckOutputItem> Perform(
            ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
        {
            if (node == null)
            {
                yield break;
            }

            // A module with no assigned line is not checked at all, whatever its children are set
            // to.
            if (!node.IsDevice(DeviceNodeName.LsniConv4) || node.AssignedLine == null)
            {
                yield break;
            }

            foreach (var ledIndicatorNode in node.ChildrenOf(DeviceNodeName.GltzoneLsniConv4))
            {
                // Children whose Av property is anything other than YesType are skipped, so their
                // AvDelay is never read.
                if (ledIndicatorNode.GetPropertyValueAsStandardType(DevicePropertyName.Av) == StandardType.YesType)
                {
                    // Make sure the limit is not exceeded
                    var delay = ledIndicatorNode.GetPropertyValueAsInteger(DevicePropertyName.AvDelay);
                    if (delay <= MaxIntermediateAlarmStorageWithLineMonitoring)
                    {
                        continue;
                    }

                    // The three lines are joined into one text with line breaks, so the output
                    // item shows a multi-line message.
                    var errorText = new StringBuilder();
                    errorText.AppendLine(Ixdalin.ST.RPS.CrossCutting.StringExtension.Format(AccordingToEN542TheMaximumAllowedDelayTimeForTypeADependencyIsXSeconds, 60))
                        .AppendLine(Ixdalin.ST.RPS.CrossCutting.StringExtension.Format(TheXNeedsALongerStabilizationTimeWhenUsedWithExtendedLineMonitoring,
                            node.GetCtnOrDeviceName()))
                        .AppendLine(Ixdalin.ST.RPS.CrossCutting.StringExtension.Format(TheIntermediateAlarmStorageMustNotExceedXSeconds, MaxIntermediateAlarmStorageWithLineMonitoring));

                    // This is a warning rather than a fatal item, and it is attached to the child
                    // node, not the module.
                    yield return new ConsistencyCheckOutputItem(
                        consistencyCheckSession,
                        ConsistencyCheckOutputItem.ItemLevel.Warning,
                        errorText.ToString(),
                        ledIndicatorNode);
                }
            }
        }
    }
}
