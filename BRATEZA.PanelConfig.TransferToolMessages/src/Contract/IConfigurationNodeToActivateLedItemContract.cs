using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.TransferToolMessages.Contract
{
    /// <summary>
    /// Extension on IConfigurationNode, so it reads as node.ToActivateLedItem().
    /// </summary>
    public static class IConfigurationNodeToActivateLedItemContract
    {
        /// <summary>
        /// Creates an LED activation item from the type and numbers of a configuration node.
        /// </summary>
        /// <param name="node">Source node.</param>        
        public static ActivateLedItem ToActivateLedItem(this IConfigurationNode node)
        {
            // The casts truncate without a check: an SI number above 65535 or a sub-number above
            // 255 wraps silently unless the project enables checked arithmetic, since C# casts are
            // unchecked by default.
            var activateLed = new ActivateLedItem
                              {
                                  SiType = new Ixdalin.BT.RPS.Domain.Schema.SecurityItemType(node.GetPropertyRaw(DevicePropertyName.SiType), false),
                                  SiNumber = (ushort)node.GetPropertyValueAsInteger(DevicePropertyName.SiNumber),
                                  SiSubNumber = (byte)node.GetPropertyValueAsInteger(DevicePropertyName.SubNumber)
                              };
            return activateLed;
        }
    }
}
