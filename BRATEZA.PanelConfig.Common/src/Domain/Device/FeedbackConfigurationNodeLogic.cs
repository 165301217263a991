using System.Linq;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using DeviceNodeName = Ixdalin.BT.RPS.Domain.Data.DeviceNodeName;

namespace BRATEZA.PanelConfig.Common.Domain.Device
{
    /// <summary>
    /// The inputs of an FLM-430 module that read back one of its relay outputs: such a relay output
    /// keeps a (hidden) FeedbackInput child with the port of each input it uses.
    /// </summary>
    public static class FeedbackConfigurationNodeLogic
    {
        public static bool IsUsedAsFeedback(this IConfigurationNode node)
        {
            if (node == null || !node.IsAnyDevice(DeviceNodeName.Flm430Input))
            {
                return false;
            }
            var port = node.GetPropertyValue(DevicePropertyName.Port);
            return node.Parent().ChildrenOf(DeviceNodeName.RelayOutput)
                       .SelectMany(relayOutput => relayOutput.ChildrenOf(DeviceNodeName.FeedbackInput))
                       .Any(feedbackInput => feedbackInput.GetPropertyValue(DevicePropertyName.Port) == port);
        }
    }
}
