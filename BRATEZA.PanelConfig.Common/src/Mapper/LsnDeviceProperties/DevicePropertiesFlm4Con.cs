using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.ST.RPS.CrossCutting.Log;
using Localization;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;

namespace BRATEZA.PanelConfig.Common.Mapper.LsnDeviceProperties
{
    /// <summary>
    /// Unlike the other property classes this one has no RegisterAs attribute.
    /// </summary>
    public class DevicePropertiesFlm4Con : IDeviceProperties
    {
        private readonly ILogger _logger;
        private readonly IEnvironmentProvider _environmentProvider;

        public DevicePropertiesFlm4Con(ILogger logger, IEnvironmentProvider environmentProvider)
        {
            _logger = logger;
            _environmentProvider = environmentProvider;
        }

        /// <summary>
        /// Gets the CTN of the implemented device property.
        /// </summary>
        public DeviceCtnName Ctn => DeviceCtnName.Flm4Con;

        /// <summary>
        /// Gets all device properties for a specific CTN.
        /// </summary>
        /// <param name="deviceNode">The child module configuration node.</param>
        /// <returns>Returns all device properties.</returns>
        public IEnumerable<ElementProperty> GetProperties(IConfigurationNode deviceNode)
        {
            // The method is an iterator, so this check runs only when the result is first
            // enumerated, not when GetProperties is called.
            if (deviceNode == null)
            {
                throw new ArgumentNullException(nameof(deviceNode), $"{Ctn.Value} module " +
                                                                      "node object is null.").WithLog(_logger);
            }

            // Only conventional four-zone nodes produce rows; any other node yields nothing.
            if (!deviceNode.IsDevice(DeviceNodeName.GltzoneLsniConv4))
            {
                yield break;
            }

            if (!IsZoneInUse(deviceNode))
            {
                yield break;
            }

            // The detector class is looked up in the environment's conventional device table and
            // the first name of the match is shown. If the class has no entry, the default pair
            // has a null Value and the detector type is left empty.
            yield return new ElementProperty
            {
                Label = Message.DetectorType,
                Value = _environmentProvider.GetCurrentEnvironment()
                    .ConvDeviceTable.FirstOrDefault(a => a.Key ==
                                                         deviceNode.GetPropertyValueAsInteger(
                                                             DevicePropertyName.DetectorClass)).Value?.NameDictionary
                    .FirstOrDefault().Value ?? string.Empty
            };

            yield return new ElementProperty
            {
                Label = Message.NoOfElements,
                Value = deviceNode.GetPropertyValueAsString(DevicePropertyName.NrOfDetectors)
            };

            // The address is SI and sub joined by a dot, e.g. "2.4".
            yield return new ElementProperty
            {
                Label = Message.Address,
                Value = deviceNode.GetPropertyValueAsString(DevicePropertyName.SiNumber) + "." +
                        deviceNode.GetPropertyValueAsString(DevicePropertyName.SubNumber)
            };

            yield return new ElementProperty
            {
                Label = Message.Label,
                Value = deviceNode.GetPropertyValueAsString(DevicePropertyName.Label)
            };
        }

        /// <summary>
        /// A zone counts as in use once it has a positive SI number; zero or a negative number
        /// means it is unassigned.
        /// </summary>
        private static bool IsZoneInUse(IConfigurationNode node)
        {
            return node.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0;
        }
    }
}
