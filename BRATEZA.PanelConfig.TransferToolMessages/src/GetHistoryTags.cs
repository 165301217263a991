using System;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
    /// <summary>
    /// Key names used in history requests.
    /// </summary>
    public class GetHistoryTags
    {
        #region Static Classifiers

        /// <summary>
        /// Gets the value of From Index 
        /// </summary>
        public static string From
        {
            get
            {
                // Name of the key for the start index of the requested range.
                return "from";
            }
        }

        /// <summary>
        /// Gets the value of To index
        /// </summary>
        public static string To
        {
            get
            {
                // Name of the key for the end index of the requested range.
                return "to";
            }
        }

        /// <summary>
        /// Gets the value of Amount index
        /// </summary>
        public static string Amount
        {
            get
            {
                // Name of the key for the number of entries requested.
                return "amount";
            }
        }
        #endregion

    }
}
