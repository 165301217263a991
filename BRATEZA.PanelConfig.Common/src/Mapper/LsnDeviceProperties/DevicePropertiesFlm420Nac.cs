/*
 * Turns an Flm420Nac NAC zone node into label/value rows for display: signaling device, element
 * count, address and label. It is registered as an IDeviceProperties implementation, which the
 * factory picks by matching the Ctn value. Nodes that are not NAC zones, or zones not in use,
 * produce no rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Log;
using Localization;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Mapper.LsnDeviceProperties
{
    [RegisterAs(typeof(IDeviceProperties))]
    public class DevicePropertiesFlm420Nac : IDeviceProperties
    {
        private readonly ILogger _logger;

        public DevicePropertiesFlm420Nac(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Gets the CTN of the implemented device property.
        /// </summary>
        public DeviceCtnName Ctn => DeviceCtnName.Flm420Nac;

        /// <summary>
        /// Gets all device properties for a specific CTN.
        /// </summary>
        /// <param name="childModuleNode">The child module configuration node.</param>
        /// <returns>Returns all device properties.</returns> 
        public IEnumerable<ElementProperty> GetProperties(IConfigurationNode childModuleNode)
        {
            // The method is not an iterator, so a null node throws at call time, and the exception
            // is logged before it propagates.
            if (childModuleNode == null)
            {
                throw new ArgumentNullException(nameof(childModuleNode), $"{Ctn.Value} child node" +
                                                                         " object is null.").WithLog(_logger);
            }

            // A zone with an SiNumber below 1 counts as unused. Any node other than the two NAC
            // zone kinds also returns an empty sequence rather than an error.
            if (!childModuleNode.IsAnyDevice(DeviceNodeName.LsnNacZone, DeviceNodeName.LsnNacZoneMonitored)
                || childModuleNode.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) < 1)
            {
                return Enumerable.Empty<ElementProperty>();
            }

            return new[]
            {
                new ElementProperty
                {
                    // The address joins SiNumber and SubNumber with a dot, so SiNumber 3 and
                    // SubNumber 1 give "3.1".
                    Label = Message.SignalingDevice,
                    Value = childModuleNode.GetPropertyValueAsString(DevicePropertyName.NotificationDevice)
                },
                new ElementProperty
                {
                    Label = Message.NoOfElements,
                    Value = childModuleNode.GetPropertyValueAsString(DevicePropertyName.NrOfDetectors)
                },
                new ElementProperty
                {
                    Label = Message.Address,
                    Value = childModuleNode.GetPropertyValueAsString(DevicePropertyName.SiNumber) + "." +
                            childModuleNode.GetPropertyValueAsString(DevicePropertyName.SubNumber)
                },
                new ElementProperty
                {
                    Label = Message.Label,
                    Value = childModuleNode.GetPropertyValueAsString(DevicePropertyName.Label)
                }
            };
        }
    }
}
