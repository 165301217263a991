/*
 * Wraps the concrete CurrentCalculator behind ICurrentCalculator. When the bypass feature flag is
 * on, it replaces the computed current draw and short-circuit values of an LSN calculation with
 * the values already stored as properties on the LSN module node. Maximum current and classic-mode
 * detection still come from the wrapped calculator, and the other two methods pass straight
 * through.
 */
using System;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Calculator
{
    /// <summary>
    /// Decorator for <see cref="CurrentCalculator"/> and able to flip back and forth between original and the tweaked version
    /// base on feature flag TEMP DECOMMISSION
    /// </summary>
    [RegisterAs(typeof(ICurrentCalculator))]
    public class BypassableCurrentCalculator : ICurrentCalculator
    {
        private readonly ICurrentCalculator _currentCalculator;
        private readonly IBypassRecalculationOfCurrentRelatedValuesOnConfigurationSaveFeatureFlag
            _bypassRecalculationOfCurrentRelatedValuesOnConfigurationSaveFeatureFlag;

        /// <summary>
        /// Depends on the concrete CurrentCalculator, which is registered under its own type, while
        /// this class is the one registered as ICurrentCalculator.
        /// </summary>
        public BypassableCurrentCalculator(
            CurrentCalculator currentCalculator,
            IBypassRecalculationOfCurrentRelatedValuesOnConfigurationSaveFeatureFlag
                bypassRecalculationOfCurrentRelatedValuesOnConfigurationSaveFeatureFlag)
        {
            _currentCalculator = currentCalculator;
            _bypassRecalculationOfCurrentRelatedValuesOnConfigurationSaveFeatureFlag =
                bypassRecalculationOfCurrentRelatedValuesOnConfigurationSaveFeatureFlag;
        }

        /// <inheritdoc />
        public CalculatedCurrent CalculateForLsn(IConfigurationNode lsnNode,
            IDefaultConfigurationNode[] additionalDefaultNodes = null,
            IConfigurationNode[] additionalNodes = null,
            IConfigurationNode[] overrideNodes = null)
        {
            // The wrapped calculation runs first on every call, because even in bypass mode its
            // MaxCurrentDraw and IsClassicMode are reused.
            var result = _currentCalculator.CalculateForLsn(lsnNode, additionalDefaultNodes, additionalNodes, overrideNodes);
            // The flag is read on each call rather than cached in this object.
            if (_bypassRecalculationOfCurrentRelatedValuesOnConfigurationSaveFeatureFlag.IsFeatureEnabled)
            {
                // Walks up from the given node to the nearest LSN module, or takes the node itself
                // if it is one, since the module holds the stored consumption and short-circuit
                // properties.
                var lsnModuleNode = lsnNode.SelfOrFirstParent(node => node.IsType(DeviceType.LsnModules));

                // This is a new object, so Partial, HasRemoteIndicator, ErrorDevices and the
                // per-device dictionaries are left at their defaults even if the wrapped result
                // had them set, and Success is forced to true.
                return new CalculatedCurrent
                {
                    Success = true,
                    CurrentDraw = lsnModuleNode.GetPropertyValueAsDecimal(DevicePropertyName.CurrentConsumption),
                    CurrentShortCircuit = lsnModuleNode.GetPropertyValueAsDecimal(DevicePropertyName.ShortCircuit),
                    MaxCurrentDraw = result.MaxCurrentDraw,
                    IsClassicMode = result.IsClassicMode,
                };
            }

            // With the flag off the wrapped result is returned unchanged.
            return result;
        }

        /// <inheritdoc />
        public decimal GetLsnModuleMaxCurrent(IConfigurationNode lsnModuleNode)
        {
            // Passes straight through; the flag has no effect on the module maximum.
            return _currentCalculator.GetLsnModuleMaxCurrent(lsnModuleNode);
        }

        /// <inheritdoc />
        public GetDeviceCurrentResponse GetDeviceCurrent(
            IConfigurationNode device,
            Action<GetDeviceCurrentRequest> options = null)
        {
            return _currentCalculator.GetDeviceCurrent(device, options);
        }
    }
}
