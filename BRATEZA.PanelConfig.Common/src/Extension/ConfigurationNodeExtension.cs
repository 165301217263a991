using System;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Extension
{
    /// <summary>
    /// Extension methods of classes inherited from the <see cref="IConfigurationNode"/> interface.
    /// </summary>
    public static class ConfigurationNodeExtension
    {
        /// <summary>
        /// The raw default "null" is a marker meaning the property should be stored as an empty
        /// string.
        /// </summary>
        private const string EmptyPropertyValue = "null";
        /// <summary>
        /// Resets all editable configured properties to default value.
        /// </summary>
        /// <param name="configurationNode">Configuration node.</param>
        public static void ResetPropertiesToDefault(this IConfigurationNode configurationNode)
        {
            if (configurationNode == null)
            {
                return;
            }
            foreach (var property in configurationNode.EnumerateProperties())
            {
                // Only properties whose modifier is flagged ResetToDefault are touched; properties
                // with no modifier are left unchanged.
                if (configurationNode.GetCustomPropertyModifier(property.Name)
                    is { ResetToDefault: true } props)
                {
                    configurationNode.SetPropertySaveValue(property.Name,
                        props.DefaultRawValue.Equals(EmptyPropertyValue, StringComparison.Ordinal)
                        ? string.Empty
                        : props.DefaultRawValue);
                }
            }
        }

        /// <summary>
        /// Resets the Property to default value.
        /// </summary>
        /// <param name="configurationNode">Configuration node.</param>
        /// <param name="property">property to be set.</param>
        public static void ResetPropertyToDefault(this IConfigurationNode configurationNode,
            DevicePropertyName property)
        {
            // Unlike the bulk reset, there is no null or ResetToDefault check here, so a property
            // without a modifier throws.
            CPropertyModifiers customPropertyModifier = configurationNode.GetCustomPropertyModifier(property);
            configurationNode.SetPropertySaveValue(property,
                customPropertyModifier.DefaultRawValue.Equals(EmptyPropertyValue, StringComparison.Ordinal)
                    ? string.Empty
                    : customPropertyModifier.DefaultRawValue);
        }
    }
}
