namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Helpers of the legacy core model for reading node values.
    /// </summary>
    public partial class CBasicHelperClass
    {
        /// <summary>
        /// The whole number a text holds, or 0 when it holds none.
        /// </summary>
        public static int ConvertToInt(string value)
        {
            return int.TryParse(value, out int result) ? result : 0;
        }
    }
}
