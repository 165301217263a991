using Ixdalin.ST.RPS.CrossCutting.Handler;

namespace BRATEZA.PanelConfig.Common.Calculator
{
    /// <summary>
    /// One step of the loop current calculation: a handler adds the current of the devices it knows
    /// to the shared response. Calculate returns true when the device needs no later handler.
    /// </summary>
    public abstract class DeviceCurrentCalculatorHandler : HandlerPriority<CalculateCurrentRequest>
    {
        public override void Handle(CalculateCurrentRequest request)
        {
            var handled = request.Device != null
                ? Calculate(request.Device, request)
                : request.DefaultDevice != null && Calculate(request.DefaultDevice, request);

            if (!handled)
            {
                base.Handle(request);
            }
        }

        internal abstract bool Calculate(IConfigurationNode device, CalculateCurrentRequest request);

        internal abstract bool Calculate(IDefaultConfigurationNode defaultDevice, CalculateCurrentRequest request);
    }
}
