/*
 * Supplies fixed value strings through static getters. YES and NO are the texts "1" and "0" rather
 * than numbers, so a text such as "01" does not equal YES; the other four values are all
 * lower-case.
 */
namespace BRATEZA.PanelConfig.Common
{
    public class DefaultPropertyValues
    {
        public static string YES
        {
            get
            {
                return "1";
            }
        }

        public static string NO
        {
            get
            {
                return "0";
            }
        }

        public static string None
        {
            get { return "none"; }
        }
        
        public static string Copy
        {
            get { return "copy"; }
        }

        public static string Move
        {
            get { return "move"; }
        }

        public static string All
        {
            get { return "all"; }
        }
  

    }
}
