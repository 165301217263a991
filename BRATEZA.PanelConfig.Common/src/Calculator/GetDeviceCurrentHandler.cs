using Ixdalin.ST.RPS.CrossCutting.Handler;

namespace BRATEZA.PanelConfig.Common.Calculator
{
    /// <summary>
    /// One step of the single-device current lookup (4-wire line calculation): a handler that knows
    /// the device fills the request's response.
    /// </summary>
    public abstract class GetDeviceCurrentHandler : HandlerPriority<GetDeviceCurrentRequest>
    {
    }
}
