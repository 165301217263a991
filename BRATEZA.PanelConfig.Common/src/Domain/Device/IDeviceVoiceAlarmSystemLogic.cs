/*
 * Reports whether voice alarm is enabled for a node under a parent node, with a reason string
 * returned through an out parameter.
 */
using Ixdalin.BT.RPS.Domain;

namespace BRATEZA.PanelConfig.Common.Domain.Device;

public interface IDeviceVoiceAlarmSystemLogic
{
    bool IsVasEnabled(IConfigurationNode parentTreeNode, IDefaultConfigurationNode currentNode, out string reason);
}
