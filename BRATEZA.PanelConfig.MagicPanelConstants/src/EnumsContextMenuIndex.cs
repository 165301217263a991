/*
 * Assigns fixed numbers to context menu entries in two blocks. The INDEX_ members run from 1 to 35
 * with separators interleaved, and the network node's entries run from 100 to 133. All values are
 * explicit, so reordering members keeps each number, and the unused gap from 36 to 99 keeps the
 * blocks apart.
 */
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    public enum EnumsContextMenuIndex
    {
        /// <summary>
        /// Numbering starts at 1, so default(EnumsContextMenuIndex), which is 0, matches no member,
        /// and Enum.IsDefined returns false for it.
        /// </summary>
        INDEX_LOGIN = 1,
        INDEX_SEPARATOR1= 2,
        INDEX_SENDRECEIVE= 3,
        INDEX_SEPARATOR_SENDRECEIVE= 4,
        INDEX_CONFIGURATION= 5,
        INDEX_SEPARATOR2= 6,
        INDEX_FIRMWARE= 7,
        INDEX_SEPARATOR3= 8,
        INDEX_REMOTE_TERMINAL= 9,
        INDEX_SEPARATOR4= 10,
        INDEX_REBOOT= 11,
        INDEX_SEPARATOR5= 12,
        INDEX_IMPORT_FROM_OTHER_CONFIGURATION= 13,
        INDEX_SYNCHRONIZE_RIGHTS = 14,
        INDEX_EXPORT_UGM = 15,
        INDEX_SHOW_NODES = 16,
        INDEX_TRANSFORM_TO_BINARY = 17,
        INDEX_SEPARATOR6 = 18,
        INDEX_PANEL_TOPLOGY = 19,
        INDEX_FULL_AUTO_DETECTION = 20,
        INDEX_FULL_AUTO_DETECTION_WITH_REDUNTANT_LSN = 21,
        INDEX_SEPARATOR7 = 22,
        INDEX_SET_PANEL_TIME = 23,
        INDEX_GET_HISTORY = 24,
        INDEX_SEPARATOR8 = 25,
        INDEX_SERIAL_NUMBER = 26,
        INDEX_SEPARATOR9 = 27,
        INDEX_VALIDATION= 28,
        INDEX_SEPARATOR10 = 29,
        INDEX_TEMPORARY_ACTIVATION= 30,
        INDEX_SEPARATOR11 = 31,
        INDEX_CREATE_SENSIM= 32,
        INDEX_SEPARATOR12 = 33,
        INDEX_DELETE_NODE = 34, 
        INDEX_QUICK_REPORT = 35,
        /// <summary>
        /// The entries of the network node's menu (CCFPNodeControl.AddDetailsToContextMenu), sorted by
        /// these values: in the order the menu adds them (the separators' numbers name no
        /// position that the code shows).
        /// </summary>
        viewisolatorlist = 100,
        sep_2 = 101,
        delete = 102,
        shownodes = 103,
        test = 104,
        login = 105,
        sep_14 = 106,
        configurationConsole = 107,
        sep_24 = 108,
        upload = 109,
        update = 110,
        download = 111,
        synchronize = 112,
        sep_16 = 113,
        sep_17 = 114,
        firmware = 115,
        history = 116,
        sep_19 = 117,
        dataTransferFromClient = 118,
        sep_22 = 119,
        compactIODevice = 120,
        sep_10 = 121,
        updatesafety = 122,
        sep_12 = 123,
        lNW_MenuItem_Connect = 124,
        sep_26 = 125,
        serialnumber = 126,
        firmwareupdate = 127,
        reset = 128,
        sep_6 = 129,
        sep_31 = 130,
        sensim = 131,
        sep_25 = 132,
        /// <summary>
        /// C# accepts duplicate enum values without error. A new entry therefore needs an unused
        /// number, such as 134 after this one, or two names would share a value.
        /// </summary>
        validation = 133
    }
}
