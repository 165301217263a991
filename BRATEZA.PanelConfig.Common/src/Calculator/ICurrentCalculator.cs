/*
 * Declares three current-calculation operations on configuration nodes; the optional node arrays
 * and the callback on the request default to null, so callers may pass only the node.
 */
using Ixdalin.BT.RPS.Domain;
using System;

namespace BRATEZA.PanelConfig.Common.Calculator
{
    public interface ICurrentCalculator
    {
        CalculatedCurrent CalculateForLsn(IConfigurationNode lsnNode, IDefaultConfigurationNode[] additionalDefaultNodes = null, IConfigurationNode[] additionalNodes = null, IConfigurationNode[] overrideNodes = null);

        decimal GetLsnModuleMaxCurrent(IConfigurationNode lsnModuleNode);

        GetDeviceCurrentResponse GetDeviceCurrent(IConfigurationNode device, Action<GetDeviceCurrentRequest> options = null);
    }
}
