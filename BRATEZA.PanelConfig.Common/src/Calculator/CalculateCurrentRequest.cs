using System;

namespace BRATEZA.PanelConfig.Common.Calculator
{
    /// <summary>
    /// Calculate current request.
    /// </summary>
    public sealed class CalculateCurrentRequest
    {
        /// <summary>
        /// Object's unique identifier.
        /// </summary>
        public Guid Guid { get; } = Guid.NewGuid();

        /// <summary>
        /// The design device being calculated.
        /// </summary>
        public IConfigurationNode Device { get; internal set; }

        /// <summary>
        /// The design default device being calculated.
        /// </summary>
        public IDefaultConfigurationNode DefaultDevice { get; internal set; }

        /// <summary>
        /// The calculated current.
        /// </summary>
        public CalculatedCurrent Response { get; internal set; }

        /// <summary>
        /// True if the response is about devices in lsn classic mode.
        /// </summary>
        public bool IsClassicMode => Response?.IsClassicMode ?? false;
    }
}
