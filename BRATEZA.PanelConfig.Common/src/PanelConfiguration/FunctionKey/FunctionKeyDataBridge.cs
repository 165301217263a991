using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.Common.PanelConfiguration.FunctionKey
{
    /// <summary>
    /// Between the function key nodes of the configuration (FUNCTION_KEY with its hidden
    /// FUNCTION_KEY_LED) and their FunctionKeyElement view.
    /// </summary>
    public static class FunctionKeyDataBridge
    {
        public const string FunctionKeyNodeName = "FUNCTION_KEY";

        public const string LedNodeName = "FUNCTION_KEY_LED";

        public static bool IsFunctionKey(IConfigurationNode node)
        {
            return node?.GetNodeName() == FunctionKeyNodeName;
        }

        /// <summary>
        /// The LED of the function key, null when it has none yet.
        /// </summary>
        public static IConfigurationNode GetLedNode(IConfigurationNode functionKey)
        {
            return functionKey?.GetNonVisibleNode(LedNodeName);
        }

        /// <summary>
        /// Fills the view's LED from the LED node of the function key.
        /// </summary>
        public static void PopulateFunctionKeyFromNode(IConfigurationNode functionKey, FunctionKeyElement view)
        {
            var led = GetLedNode(functionKey);
            if (led == null)
            {
                return;
            }
            view.Led.Label = led.GetPropertyValue(DevicePropertyName.Label);
            view.Led.SecurityItemType = led.GetPropertyValue(DevicePropertyName.SiType);
            view.Led.SecurityItemNumber = CBasicHelperClass.ConvertToInt(led.GetPropertyValue(DevicePropertyName.SiNumber));
            view.Led.SubNumber = CBasicHelperClass.ConvertToInt(led.GetPropertyValue(DevicePropertyName.SubNumber));
            view.Led.RestPosition = led.GetPropertyValue("restPosition");
        }
    }
}
