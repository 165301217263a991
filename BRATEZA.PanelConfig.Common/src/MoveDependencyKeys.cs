/*
 * Supplies two upper-case, underscore-separated key strings through static getters that return
 * fixed literals.
 */
namespace BRATEZA.PanelConfig.Common
{
    public class MoveDependencyKeys
    {
        public static string CountChecking
        {
            get { return "COUNT_CHECKING"; }
        }

        public static string UpdateProperties
        {
            get { return "UPDATE_PROPERTIES"; }
        }
    }
}
