/*
 * Turns a Czm child module node into display rows: detector type, number of elements, address and
 * label. GetProperties is an iterator, so the null check and every property read run only when the
 * caller enumerates the result, and a null node throws on the first MoveNext rather than at the
 * call. Only Gltport nodes with a positive SiNumber produce rows. The detector type name is looked
 * up in the current environment's ConvDeviceTable using the node's DetectorClass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.ST.RPS.CrossCutting.Log;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using Localization;

namespace BRATEZA.PanelConfig.Common.Mapper.ModuleProperties
{
    public class ModulePropertiesCzm : IDeviceProperties
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Supplies the current environment, whose ConvDeviceTable maps a DetectorClass integer to
        /// a device entry carrying a NameDictionary.
        /// </summary>
        private readonly IEnvironmentProvider _environmentProvider;

        public ModulePropertiesCzm(ILogger logger, IEnvironmentProvider environmentProvider)
        {
            _logger = logger;
            _environmentProvider = environmentProvider;
        }

        public DeviceCtnName Ctn => DeviceCtnName.Czm;

        /// <summary>
        /// Get a list of properties from a CTN's child module node.
        /// </summary>
        /// <param name="childModuleNode">Node to get the properties from.</param>
        /// <returns>The CTN's child module properties.</returns>
        public IEnumerable<ElementProperty> GetProperties(IConfigurationNode childModuleNode)
        {
            if (childModuleNode == null)
            {
                throw new ArgumentNullException(nameof(childModuleNode), Ctn.Value + " child module node object is null.").WithLog(_logger);
            }

            // Any node that is not a Gltport ends the sequence with no rows.
            if (!childModuleNode.IsDevice(DeviceNodeName.Gltport))
            {
                yield break;
            }

            if (!IsZoneInUse(childModuleNode))
            {
                yield break;
            }

            // Finds the table entry whose Key equals the node's DetectorClass and shows the first
            // value of its NameDictionary. Which name appears therefore depends on that
            // dictionary's enumeration order.
            yield return new ElementProperty
            {
                Label = Message.DetectorType,
                Value = _environmentProvider.GetCurrentEnvironment().ConvDeviceTable.FirstOrDefault(a => a.Key == childModuleNode.GetPropertyValueAsInteger(DevicePropertyName.DetectorClass)).Value.NameDictionary.FirstOrDefault().Value
            };

            yield return new ElementProperty { Label = Message.NoOfElements, Value = childModuleNode.GetPropertyValueAsString(DevicePropertyName.NrOfDetectors) };
            // Address has the form "SiNumber.SubNumber", for example "7.1".
            yield return new ElementProperty { Label = Message.Address, Value = childModuleNode.GetPropertyValueAsString(DevicePropertyName.SiNumber) + "." + childModuleNode.GetPropertyValueAsString(DevicePropertyName.SubNumber) };
            yield return new ElementProperty { Label = Message.Label, Value = childModuleNode.GetPropertyValueAsString(DevicePropertyName.Label) };
        }

        /// <summary>
        /// A zone counts as in use only when SiNumber is greater than 0. A value of 0 or less
        /// suppresses every row for the node.
        /// </summary>
        private bool IsZoneInUse(IConfigurationNode moduleNode)
        {
            const int zeroValue = 0;
            return moduleNode.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > zeroValue;
        }
    }
}
