/*
 * Defines a fixed set of node type-group texts. The private constructor allows no values beyond
 * the fields here, each value's Name is its upper-case text, and the implicit conversion returns
 * that text so a type can be used wherever the plain string is expected.
 */
using Ixdalin.ST.RPS.CrossCutting;

namespace BRATEZA.PanelConfig.Common.Domain.Data
{
    /// <summary>
    /// Type groups of the configuration nodes. Each value is the type text of the node
    /// definitions (the same texts IsType(string) takes, e.g. "PANELMODULES", "LSNMODULES").
    /// </summary>
    public sealed class DeviceType : EnumerationString
    {
        private DeviceType(string name)
            : base(name)
        {
        }

        public static readonly DeviceType AdministrationType = new DeviceType("ADMINISTRATION_TYPE");

        public static readonly DeviceType AuxPowerType = new DeviceType("AUX_POWER_TYPE");

        public static readonly DeviceType Battery = new DeviceType("BATTERY");

        public static readonly DeviceType BatteryControllerModule = new DeviceType("BATTERY_CONTROLLER_MODULE");

        public static readonly DeviceType GroundType = new DeviceType("GROUND");

        public static readonly DeviceType Input = new DeviceType("INPUT");

        public static readonly DeviceType LsnModules = new DeviceType("LSNMODULES");

        public static readonly DeviceType LsnSensors = new DeviceType("LSN_SENSORS");

        /// <summary>
        /// The lower-case "i" is part of the stored text "LSNi_RAS_TYPE" and is kept exactly as
        /// written.
        /// </summary>
        public static readonly DeviceType LsniRasType = new DeviceType("LSNi_RAS_TYPE");

        public static readonly DeviceType PanelInterface = new DeviceType("INTERFACE_PANEL");

        public static readonly DeviceType PanelModules = new DeviceType("PANELMODULES");

        public static readonly DeviceType Sensors = new DeviceType("SENSORS");

        /// <summary>
        /// A null type converts to a null string instead of throwing.
        /// </summary>
        public static implicit operator string(DeviceType deviceType) => deviceType?.Name;
    }
}
