/*
 * Derives a device node's logical address from its SiNumber and, where one applies, its SubNumber
 * property, and reports whether that address is filled in. A sub-address applies only when the
 * node has a SubNumber property and its SI type is none of four listed security item types.
 * IsConfigured and Value both branch on that decision. S20 devices are judged instead by the
 * pattern of their ConnectedWith value.
 */
using System.Text.RegularExpressions;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.Common
{
    /// <inheritdoc />
    internal sealed class ConfigurationNodeLogicalAddressTrait : IConfigurationNodeLogicalAddressTrait
    {
        private readonly IConfigurationNode _source;

        public ConfigurationNodeLogicalAddressTrait(IConfigurationNode source)
        {
            _source = source;
        }

        /// <inheritdoc />
        public bool IsSupported => _source?.HasProperty(DevicePropertyName.SiNumber) ?? false;

        /// <inheritdoc />
        public bool HasSubAddress
        {
            get
            {
                if (!_source.HasProperty(DevicePropertyName.SubNumber))
                {
                    return false;
                }

                // A missing SiType is read as an empty string before the cast.
                var siType = (SecurityItemType)_source.GetPropertyRaw(DevicePropertyName.SiType, string.Empty);

                return !siType.Equals(SecurityItemType.MpSiControl, false) &&
                       !siType.Equals(SecurityItemType.MpSiDoorHolder) &&
                       !siType.Equals(SecurityItemType.MpSiFireExtinguisher, true) &&
                       !siType.Equals(SecurityItemType.MpSiHvac);
            }
        }

        /// <inheritdoc />
        public bool IsConfigured
        {
            get
            {
                if (_source.IsDevice(DeviceNodeName.S20))
                {
                    // The value must end in a dot, one or more of the digits 1–9, a dot and
                    // digits: "A.2.15" matches, while "A.0.15" and "A.10.3" do not.
                    return Regex.IsMatch(_source.GetPropertyValue(DevicePropertyName.ConnectedWith, string.Empty), @"\.[123456789]+\.\d+$");
                }

                if (!HasSubAddress)
                {
                    return _source.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0;
                }

                // Both parts must be positive, so SiNumber 5 with SubNumber 0 counts as
                // unconfigured.
                return _source.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0 && _source.GetPropertyValueAsInteger(DevicePropertyName.SubNumber) > 0;
            }
        }

        /// <inheritdoc />
        public LogicalAddress Value
        {
            // Builds a two-part address when a sub-address applies and a one-part address from
            // SiNumber otherwise.
            get => HasSubAddress ? new LogicalAddress(_source.GetPropertyValueAsInteger(DevicePropertyName.SiNumber), _source.GetPropertyValueAsInteger(DevicePropertyName.SubNumber)) : new LogicalAddress(_source.GetPropertyValueAsInteger(DevicePropertyName.SiNumber));
        }
    }
}
