/*
 * Supplies four fixed upper-case tag strings through static getters, each of which returns the
 * same literal on every call.
 */
namespace BRATEZA.PanelConfig.Common
{
    public class CNodeDialogButtonTags
    {
        public static string TagForOKButton
        {
            get
            {
                return "OK";
            }
        }

        public static string TagForCancelButton
        {
            get
            {
                return "CANCEL";
            }
        }

        public static string TagForHelpButton
        {
            get
            {
                return "HELP";
            }
        }

        /// <summary>
        /// This is the only tag here with an underscore, so an exact, case-sensitive comparison
        /// needs the full "SET_SECURITY" spelling.
        /// </summary>
        public static string TagForSetSecurityButton
        {
            get
            {
                return "SET_SECURITY";
            }
        }
    }
}
