namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// This class holds the default date time values.
    /// </summary>
    class DateTimeDefaultValues
    {
        /// <summary>
        /// The lowest possible date-time value, written as text with a date part and a time part.
        /// </summary>
        public static string DateTimeDefaultValueFromMain
        {
            get
            {
                return "0001-01-01 00:00:00";
            }
        }
    }
}
