/*
 * Supplies fixed communication status key strings through static read-only properties; each getter
 * returns the same literal on every call, so callers can compare keys by value.
 */
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    public class CommunicationStatusKeys
    {
        public static string AutoDetectionStarted
        {
            get { return "AUTODETECTION_STARTED"; }
        }

        public static string AutoDetectionCanceled
        {
            get { return "AUTODETECTION_CANCELED"; }
        }

        public static string GetModulelistStarted
        {
            get { return "GET_MODULE_LIST_STARTED";}
        }
    }
}
