/*
 * Supplies three fixed upper-case tag strings through static read-only getters; "OK" and "CANCEL"
 * equal the first two tags in CNodeDialogButtonTags.
 */
namespace BRATEZA.PanelConfig.Common
{
    public class ButtonTags
    {
        public static string Ok
        {
            get
            {
                return "OK";
            }
        }

        public static string Cancel
        {
            get
            {
                return "CANCEL";
            }
        }

        public static string Save
        {
            get
            {
                return "SAVE";
            }
        }
    }
}
