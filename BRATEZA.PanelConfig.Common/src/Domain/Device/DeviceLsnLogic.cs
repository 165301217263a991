using System.Collections.Generic;
using System.Linq;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Domain.Device
{
    /// <summary>
    /// Tells the devices that sit on an LSN loop: the node definitions of type LSN_SENSORS.
    /// </summary>
    public static class DeviceLsnLogic
    {
        public static bool IsLsnSensorDevice(this IDefaultConfigurationNode node)
        {
            return node != null && node.IsType(DeviceType.LsnSensors);
        }

        public static bool IsLsnSensorDevice(this IConfigurationNode node)
        {
            return node != null && node.IsType(DeviceType.LsnSensors);
        }

        /// <summary>
        /// How many of the given nodes are LSN devices (the sensor list of a loop also holds the
        /// LSNi RAS elements, which are not counted).
        /// </summary>
        public static int CountLsnDevices(IEnumerable<IConfigurationNode> nodes)
        {
            return nodes?.Count(node => node.IsLsnSensorDevice()) ?? 0;
        }
    }
}
