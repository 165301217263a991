/*
 * Turns an Nzm child module node into four display rows: signaling device, number of elements,
 * address and label. GetProperties is an iterator, so its null check and property reads are
 * deferred until the caller enumerates the result. Only NacZone nodes whose SiNumber is above
 * AddressValueWhenZoneIsNotInUse yield rows; every other node yields an empty sequence.
 */
using System;
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.ST.RPS.CrossCutting.Log;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using Localization;

namespace BRATEZA.PanelConfig.Common.Mapper.ModuleProperties
{
    public class ModulePropertiesNzm : IDeviceProperties
    {
        private readonly ILogger _logger;

        /// <summary>
        /// SiNumber value that marks an unused zone. IsZoneInUse requires a value strictly greater
        /// than this, so 0 or any negative value hides the node.
        /// </summary>
        private const int AddressValueWhenZoneIsNotInUse = 0;

        public ModulePropertiesNzm(ILogger logger)
        {
            _logger = logger;
        }

        public DeviceCtnName Ctn => DeviceCtnName.Nzm;

        /// <summary>
        /// Get a list of properties from a CTN's child module node.
        /// </summary>
        /// <param name="childModuleNode">Node to get the properties from.</param>
        /// <returns>The CTN's child module properties.</returns>
        public IEnumerable<ElementProperty> GetProperties(IConfigurationNode childModuleNode)
        {
            if (childModuleNode == null)
            {
                throw new ArgumentNullException(nameof(childModuleNode), Ctn.Value + " child node object is null.").WithLog(_logger);
            }
            // Nodes of any other device type end the sequence without rows.
            if (!childModuleNode.IsDevice(DeviceNodeName.NacZone))
            {
                yield break;
            }

            if (!IsZoneInUse(childModuleNode))
            {
                yield break;
            }

            yield return new ElementProperty { Label = Message.SignalingDevice, Value = childModuleNode.GetPropertyValueAsString(DevicePropertyName.NotificationDevice) };
            yield return new ElementProperty { Label = Message.NoOfElements, Value = childModuleNode.GetPropertyValueAsString(DevicePropertyName.NrOfDetectors) };
            // Joins SiNumber and SubNumber with a dot, for example 2 and 4 give "2.4".
            yield return new ElementProperty { Label = Message.Address, Value = childModuleNode.GetPropertyValueAsString(DevicePropertyName.SiNumber) + "." + childModuleNode.GetPropertyValueAsString(DevicePropertyName.SubNumber) };
            yield return new ElementProperty { Label = Message.Label, Value = childModuleNode.GetPropertyValueAsString(DevicePropertyName.Label) };
        }

        private static bool IsZoneInUse(IConfigurationNode childModuleNode)
        {
            return childModuleNode.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > AddressValueWhenZoneIsNotInUse;
        }
    }
}
