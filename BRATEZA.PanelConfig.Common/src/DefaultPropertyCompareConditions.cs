/*
 * Names comparison conditions as static properties, each returning a fixed code that spells its
 * own name, so the property and its value read the same.
 */
namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Conditions for comparison.
    /// </summary>
    public class DefaultPropertyCompareConditions
    {
        public static string GT
        {
            get
            {
                return "GT";
            }
        }

        public static string LT
        {
            get
            {
                return "LT";
            }
        }

        public static string GE
        {
            get
            {
                return "GE";
            }
        }

        public static string LE
        {
            get
            {
                return "LE";
            }
        }

        public static string EQ
        {
            get
            {
                return "EQ";
            }
        }

        /// <summary>
        /// LT_EQ is a separate code from LE, so any match on the text treats them as two different
        /// conditions.
        /// </summary>
        public static string LT_EQ
        {
            get
            {
                return "LT_EQ";
            }
        }
    }
}
