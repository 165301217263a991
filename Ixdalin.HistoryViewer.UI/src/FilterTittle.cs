namespace Ixdalin.HistoryViewer.UI
{
    /// <summary>
    /// Implement tittle in the Filter panel.
    /// </summary>
    public sealed class FilterTittle
    {
        /// <summary>
        /// Define tittle for "Time" column.
        /// </summary>
        public static string TimeTittle
        {
            get
            {
                // Returns the property's own name, like the other name classes.
                return "TimeTittle";
            }
        }
    }
}
