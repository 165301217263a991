/*
 * Turns one child node of an Flm430I2M1 device into four labelled display rows: signaling device,
 * number of elements, address and label. It is registered in the DI container as an
 * IDeviceProperties implementation and is identified by its Ctn value. GetProperties rejects a
 * null node, returns nothing for nodes that do not qualify, and otherwise reads the rows straight
 * from the node's string properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.ST.RPS.CrossCutting.Log;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using Localization;

namespace BRATEZA.PanelConfig.Common.Mapper.LsnDeviceProperties
{
    [RegisterAs(typeof(IDeviceProperties))]
    internal class DevicePropertiesFlm430I2M1 : IDeviceProperties
    {
        private readonly ILogger _logger;

        public DevicePropertiesFlm430I2M1(ILogger logger)
        {
            _logger = logger;
        }

        public DeviceCtnName Ctn => DeviceCtnName.Flm430I2M1;

        /// <summary>
        /// Get the CTN device's properties.
        /// </summary>
        /// <returns>Returns a collection of the device's properties.</returns>
        public IEnumerable<ElementProperty> GetProperties(IConfigurationNode childModuleNode)
        {
            // The method returns an array rather than using yield, so this check throws as soon as
            // GetProperties is called, before any enumeration.
            if (childModuleNode == null)
            {
                throw new ArgumentNullException(nameof(childModuleNode), Ctn.Value + " child node object is null.").WithLog(_logger);
            }

            // Nodes that are not an Flm430Output device, or whose SiNumber is below 1 (for example
            // 0), give an empty sequence instead of an error.
            if (!childModuleNode.IsAnyDevice(DeviceNodeName.Flm430Output) ||
                childModuleNode.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) < 1)
            {
                return Enumerable.Empty<ElementProperty>();
            }

            // Address joins SiNumber and SubNumber with a dot, so 3 and 2 give "3.2".
            return new[]
            {
                new ElementProperty { Label = Message.SignalingDevice, Value = childModuleNode.GetPropertyValueAsString(DevicePropertyName.NotificationDevice) },
                new ElementProperty { Label = Message.NoOfElements, Value = childModuleNode.GetPropertyValueAsString(DevicePropertyName.NrOfDetectors) },
                new ElementProperty { Label = Message.Address, Value = childModuleNode.GetPropertyValueAsString(DevicePropertyName.SiNumber) + "." + childModuleNode.GetPropertyValueAsString(DevicePropertyName.SubNumber) },
                new ElementProperty { Label = Message.Label, Value = childModuleNode.GetPropertyValueAsString(DevicePropertyName.Label) }
            };
        }
    }
}
