/*
 * Computes the current budget of an LSN module. It finds the module node, decides whether the loop
 * runs in classic mode, sets the maximum allowed draw accordingly, then feeds each sensor below
 * the module, plus any extra nodes supplied by the caller, through a handler chain built by
 * CreateChain. All of those requests share one CalculatedCurrent that the handlers add into. After
 * the handlers run, module properties can replace the total draw and add a short-circuit base.
 * Single-device lookups go through a second, separate chain built from GetDeviceCurrentHandler
 * implementations.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;
using BRATEZA.PanelConfig.Common.CultureRelated;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Calculator
{
    /// <summary>
    /// Calculate the current consumption on a <see cref="DeviceType.LsnModules"/>.
    /// </summary>
    [RegisterAs(typeof(CurrentCalculator))]
    public class CurrentCalculator : ICurrentCalculator
    {
        private readonly IHandler<CalculateCurrentRequest> _deviceCurrentCalculatorHandler;
        private readonly IHandler<GetDeviceCurrentRequest> _getDeviceCurrentHandler;

        /// <summary>
        /// Creates a default instance of <see cref="CurrentCalculator"/>.
        /// </summary>
        /// <param name="deviceCurrentCalculatorHandlers">
        /// The list of <see cref="DeviceCurrentCalculatorHandler"/> implementations for current calculation.
        /// </param>
        /// <param name="get4WireCurrentHandlers">
        /// The list of <see cref="GetDeviceCurrentHandler"/> implementations to get current for 4-wire feature.
        /// </param>
        public CurrentCalculator(
            IEnumerable<DeviceCurrentCalculatorHandler> deviceCurrentCalculatorHandlers,
            IEnumerable<GetDeviceCurrentHandler> get4WireCurrentHandlers)
        {
            _deviceCurrentCalculatorHandler = deviceCurrentCalculatorHandlers.CreateChain();
            _getDeviceCurrentHandler = get4WireCurrentHandlers.CreateChain();
        }

        /// <inheritdoc />
        public CalculatedCurrent CalculateForLsn(
            IConfigurationNode lsnNode,
            IDefaultConfigurationNode[] additionalDefaultNodes = null,
            IConfigurationNode[] additionalNodes = null,
            IConfigurationNode[] overrideNodes = null)
        {
            // A null lsnNode gives a null module through ?. and so a failed result; any node
            // inside the module, or the module itself, is accepted.
            var lsnModuleNode = lsnNode?.SelfOrFirstParent(node => node.IsType(DeviceType.LsnModules));
            if (lsnModuleNode == null)
                return new CalculatedCurrent { Success = false };

            // MaxCurrentDraw starts from GetLsnModuleMaxCurrent and is lowered to 300 below if the
            // broader classic check here says so.
            var result = new CalculatedCurrent { Success = true, MaxCurrentDraw = GetLsnModuleMaxCurrent(lsnModuleNode) };

            // When overrideNodes is given it replaces the module's descendants instead of adding
            // to them; either way only nodes whose default node is an LSN sensor are kept.
            var descendants = (overrideNodes ?? lsnModuleNode.Descendants())
                .Where(descendant => descendant.m_oDefaultNode.IsType(DeviceType.LsnSensors))
                .ToArray();

            //// Missing a way to determine if any of the CCD device,
            //// so assume the CCD has been swapped to classic, due that bopth 
            //// the classic and 3swaped can be rotary or DIP to keep it simple
            //// enable classic mode
            //// only OC devices and LSN remote indicator are AS classic only.
            result.IsClassicMode = descendants.Any(descendant => !descendant.m_oDefaultNode.IsImproved()) ||
                    (additionalDefaultNodes != null && additionalDefaultNodes.Any(node => !node.IsImproved())) ||
                    (additionalNodes != null && additionalNodes.Any(node => !node.m_oDefaultNode.IsImproved()))
                ? true
                : lsnModuleNode.GetProperty(DevicePropertyName.Mode).Key == "LSN_CLASSIC";

            // Classic is true if any kept sensor, additional default node or additional node is
            // not improved; only when none is does the module's Mode key decide. Example: a module
            // in 1500 mode with one non-improved sensor drops to 300.
            if (result.IsClassicMode)
            {
                //// Classic mode 300mA.
                result.MaxCurrentDraw = Lsn300MaxCurrentDraw;
            }

            // Each device gets its own request, but all requests share the same result, so
            // handlers accumulate into one total.
            foreach (IConfigurationNode descendant in descendants)
            {
                _deviceCurrentCalculatorHandler.Handle(new CalculateCurrentRequest { Device = descendant, Response = result });
            }

            foreach (IConfigurationNode device in additionalNodes ?? Array.Empty<IConfigurationNode>())
            {
                _deviceCurrentCalculatorHandler.Handle(new CalculateCurrentRequest { Device = device, Response = result });
            }

            // Default nodes go in with only DefaultDevice set, leaving Device unset.
            foreach (IDefaultConfigurationNode defaultDevice in additionalDefaultNodes ?? Array.Empty<IDefaultConfigurationNode>())
            {
                _deviceCurrentCalculatorHandler.Handle(new CalculateCurrentRequest { DefaultDevice = defaultDevice, Response = result });
            }

            // With creeping short detection off, the handler total is replaced by a fixed 260
            // rather than added to, while CalculatedDevices keeps the individual values.
            if (lsnModuleNode.GetProperty(DevicePropertyName.CreepingShortDetectionOff)?.Key == "ST_YES")
            {
                result.CurrentDraw = CreepingShortDetectionOffCurrentDraw;
            }

            // The short-circuit base comes from the module's default ShortCircuit modifier, parsed
            // with the panel's default culture; if it is missing or unparsable,
            // CurrentShortCircuit stays 0.
            if (decimal.TryParse(lsnModuleNode.m_oDefaultNode?.GetDefaultPropertyModifier(DevicePropertyName.ShortCircuit)?.DefaultValue, NumberStyles.Float, PanelViewCultures.DefaultCulture, out decimal shortCircuit))
            {
                // Adds the final draw, so a default of 100 with the 260 override gives 360.
                result.CurrentShortCircuit = shortCircuit + result.CurrentDraw;
            }

            return result;
        }

        /// <inheritdoc />
        public decimal GetLsnModuleMaxCurrent(IConfigurationNode lsnModuleNode)
        {
            // A node that is not itself an LSN module gets 0; unlike CalculateForLsn, this does
            // not walk up to a parent.
            if (!lsnModuleNode.IsType(DeviceType.LsnModules))
                return 0;
            // This classic check looks only at the module's own descendants, not at additional
            // nodes, and filters on each node's own type.
            bool isClassic = lsnModuleNode.Descendants().Where(descendant => descendant.IsType(DeviceType.LsnSensors)).Any(descendant => !descendant.m_oDefaultNode.IsImproved());
            // 1500 is returned only when the module is the 1500A device, its Mode is not
            // LSN_CLASSIC and no sensor is non-improved; every other module gets 300.
            if (lsnModuleNode.IsDevice(DeviceNodeName.Lsn1500AModule) &&
                lsnModuleNode.GetProperty(DevicePropertyName.Mode).Key != "LSN_CLASSIC" && !isClassic)
                return Lsn1500MaxCurrentDraw;

            //// Classic mode 300mA.
            return Lsn300MaxCurrentDraw;
        }

        /// <inheritdoc />
        public GetDeviceCurrentResponse GetDeviceCurrent(
            IConfigurationNode device,
            Action<GetDeviceCurrentRequest> options = null)
        {
            // options lets the caller adjust the request before the chain runs.
            GetDeviceCurrentRequest request = new GetDeviceCurrentRequest(device);
            if (options != null)
                options(request);

            _getDeviceCurrentHandler.Handle(request);
            return request.Response;
        }

        /// <summary>
        /// Values are in mA, matching the classic-mode notes above.
        /// </summary>
        private static readonly decimal Lsn300MaxCurrentDraw = 300;
        private static readonly decimal Lsn1500MaxCurrentDraw = 1500;
        private static readonly decimal CreepingShortDetectionOffCurrentDraw = 260;
    }
}
