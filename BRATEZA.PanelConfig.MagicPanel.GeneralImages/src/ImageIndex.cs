/*
 * Gives fixed integer values to named panel images: LEDs, connection and node markers, replication
 * markers, spheres, and play and stop.
 */
namespace BRATEZA.PanelConfig.MagicPanel.GeneralImages
{
    public enum ImageIndex
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no member.
        /// </summary>
        LSN_Bus_LastElement = 1,
        RED_LED = 2,
        YELLOW_LED = 3,
        PHYSICAL_CONNECTION = 4,
        LOGICAL_CONNECTION = 5,

        REPLICATION_EXPORTED_SI = 6,
        REPLICATION_IMPORTED_SI = 7,
        REPLICATION_EXPORTED_SI_ToGroup = 8,

        LAST_NODE = 9,
        MIDDLE_NODE = 10,

        LAST_EXPORTED_SI = 11,
        LAST_EXPORTED_SI_ToGroup = 12,

        /// <summary>
        /// The values 13 to 15 and 19 are unnamed gaps.
        /// </summary>
        GREEN_SPHERE = 16,
        RED_SPHERE = 17,
        YELLOW_SPHERE = 18,

        CONNECTION = 20,
        COMM_ERROR = 21,

        PLAY = 22,
        STOP = 23,

        GREEN_LED = 24,
        Blink_LED = 25
    }
}
