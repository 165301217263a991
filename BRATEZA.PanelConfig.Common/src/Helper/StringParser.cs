using System.Globalization;

namespace BRATEZA.PanelConfig.Common.Helper
{
    /// <summary>
    /// Numbers from stored property texts.
    /// </summary>
    public static class StringParser
    {
        /// <summary>
        /// The integer the text holds; 0 when it is empty or holds none.
        /// </summary>
        public static int ToInt32(string value)
        {
            return int.TryParse(value?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var result) ? result : 0;
        }

        /// <summary>
        /// The unsigned 64-bit number the text holds; 0 when it is empty or holds none.
        /// </summary>
        public static ulong ToUInt64(string value)
        {
            return ulong.TryParse(value?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var result) ? result : 0;
        }
    }
}
