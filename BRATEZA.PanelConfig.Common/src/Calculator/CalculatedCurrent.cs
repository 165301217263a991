using System;
using System.Collections.Generic;

namespace BRATEZA.PanelConfig.Common.Calculator
{
    /// <summary>
    /// Calculated current.
    /// </summary>
    public sealed class CalculatedCurrent
    {
        private readonly Lazy<List<IConfigurationNode>> _errorDevices = new Lazy<List<IConfigurationNode>>();
        private readonly Dictionary<IConfigurationNode, decimal> _calculatedDevices = new Dictionary<IConfigurationNode, decimal>(256);
        private readonly Dictionary<Guid, (IDefaultConfigurationNode Device, decimal Current)> _calculatedDefaultDevices = new Dictionary<Guid, (IDefaultConfigurationNode Device, decimal Current)>(256);

        /// <summary>
        /// True if the calculation is success, false otherwise.
        /// </summary>
        public bool Success { get; internal set; }

        /// <summary>
        /// True if the calculation was fail to find device information or failed to determine the current consumtion. It indicates that the <see cref="CurrentDraw"/> might not be complete.
        /// </summary>
        public bool Partial { get; internal set; }

        /// <summary>
        /// True indicates there is at least one device is in classic mode.
        /// </summary>
        public bool IsClassicMode { get; internal set; }

        /// <summary>
        /// The total current consumption.
        /// </summary>
        public decimal CurrentDraw { get; internal set; }

        /// <summary>
        /// The maximum current availablity.
        /// </summary>
        public decimal MaxCurrentDraw { get; internal set; }

        /// <summary>
        /// The current consumption inducted by short circuit.
        /// </summary>
        public decimal CurrentShortCircuit { get; internal set; }

        /// <summary>
        /// Gets the current consumption for default devices only.
        /// </summary>
        public decimal PartialCurrentDrawForDefaultDevices { get; private set; }

        /// <summary>
        /// True if the calculation contains remote indicator device otherwise false ;
        /// </summary>
        public bool HasRemoteIndicator { get; set; }

        /// <summary>
        /// Gets the devices with error while calculating the <see cref="CurrentDraw"/>.
        /// </summary>
        public IReadOnlyList<IConfigurationNode> ErrorDevices => _errorDevices.Value;

        /// <summary>
        /// Gets the devices and their corresponding current consumption.
        /// </summary>
        public IReadOnlyDictionary<IConfigurationNode, decimal> CalculatedDevices => _calculatedDevices;

        /// <summary>
        /// Gets the devices and their corresponding current consumption.
        /// </summary>
        public IReadOnlyDictionary<Guid, (IDefaultConfigurationNode Device, decimal Current)> CalculatedDefaultDevices => _calculatedDefaultDevices;

        /// <summary>
        /// True when <see cref="CurrentDraw"/> is greater than <see cref="MaxCurrentDraw"/>.
        /// </summary>
        public bool IsOverCurrent => CurrentDraw > MaxCurrentDraw;

        /// <summary>
        /// The list is only created on first error, so ErrorDevices also creates it when read.
        /// </summary>
        internal void AddDeviceInError(IConfigurationNode node)
        {
            _errorDevices.Value.Add(node);
        }

        /// <summary>
        /// Adding the same node again sums its currents instead of throwing. CurrentDraw always
        /// grows by the same amount as the map entries.
        /// </summary>
        internal void AddDeviceCurrent(IConfigurationNode node, decimal current)
        {
            if (_calculatedDevices.TryGetValue(node, out decimal prevCurrent))
            {
                _calculatedDevices[node] = prevCurrent + current;
            }
            else
            {
                _calculatedDevices.Add(node, current);
            }

            CurrentDraw += current;
        }

        /// <summary>
        /// Default devices are keyed by guid. A repeated guid keeps the first node and sums the
        /// current into both totals.
        /// </summary>
        internal void AddDeviceCurrent(Guid guid, IDefaultConfigurationNode node, decimal current)
        {
            if (_calculatedDefaultDevices.TryGetValue(guid, out var value))
            {
                _calculatedDefaultDevices[guid] = (value.Device, value.Current + current);
            }
            else
            {
                _calculatedDefaultDevices.Add(guid, (node, current));
            }

            CurrentDraw += current;
            PartialCurrentDrawForDefaultDevices += current;
        }
    }
}
