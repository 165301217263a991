/*
 * Declares numbered constants that the database manager uses to pick a kind of data operation, a
 * kind of condition and a kind of table. All of their values are implicit except the first member
 * of each enum. DataType and TableType start at 1, and ConditionType starts at 0.
 */
using System.Collections.Generic;

namespace BRATEZA.DataBaseManager
{
    /// <summary>
    /// Starts at 1, so an unset DataType field (default 0) matches no named member. Each later
    /// member is one more than the one before it: PanelByName is 2 and History is 4.
    /// </summary>
    public enum DataType
    {
        Account = 1,
        PanelByName,
        TemplateByName,
        /// <summary>
        /// DataType.History is 4, but TableType.History is 6, so casting between the two enums by
        /// number does not map members with the same name.
        /// </summary>
        History,
        HistoryView,
        Activity,
        ActivityView,
        ActivityOldEntries,
        TimeWindow,
        Operator,
        OperatorName,
        Security,
        AccountWorkList,
        Lottery,
        Datalock,
        WorkList,
        WorkListEdit,
        PnlActs,
        PanelNotes,
        WorkActions,
        ActivityType,
        SystemNotes,
        PanelModemData,
        Links,
        PanelWorkList,
        UnAttendedStatus,
        AuditLog,
        Enterprise,
        EnterpriseByName,
        EnterpriseAccounts,
        User,
        UserGroup,
        Schedule,
        Holiday,
        User_UserGrp,
        Schedule_Holiday,
        UserGrp_User,
        UserGrp_Skd,
        UserGrp_PnlActs,
        UserGrp_PnlActs_Skd,
        UserGrp_PnlActs_Delete_For_Panel,
        Temp_UserGrp_Skd,
        Temp_UserGrp_PnlActs,
        Temp_UserGrp_PnlActs_Skd,
        Update_From_Temp_UserGrp_Skd,
        Update_From_Temp_UserGrp_PnlActs,
        Update_From_Temp_UserGrp_PnlActs_Skd,
        Update_Temp_UserGrp_Skd,
        Update_Temp_UserGrp_PnlActs,
        Update_Temp_UserGrp_PnlActs_Skd,
        Delete_Temp_UserGrp_PnlActs_For_UserGrp,
        Delete_UserGrp_PnlActs_Skd_For_UserGrp,
        Delete_UserGrp_PnlActs_For_UserGrp,
        Delete_Temp_UserGrp_PnlActs_Skd_For_UserGrp_And_Skd,
        EncryptionData,
        RestoreActivityData,
        RestoreHistoryData,
        RestoreOperatorData,
        RestoreTimeWindowData,
        WorkListAlert,
        RestoreWorkList,
        PrivateSecureNetwork,
        // A configuration's hardware data and user settings (ConfigurationDeleteHandler of 015): this
        // database holds no tables for them, so deleting them removes nothing.
        HardwareConfigurationStructure,
        /// <summary>
        /// Inserting a member anywhere above the end renumbers every later member, which changes
        /// the value of any number stored or compared by code.
        /// </summary>
        HardwareConfiguration,
        HardwareStructure,
        UserSetting
    }

    /// <summary>
    /// Key is 0, which is also the default value of an unset ConditionType; List is 1.
    /// </summary>
    public enum ConditionType
    {
        Key = 0,
        List
    }

    /// <summary>
    /// Numbering also starts at 1: Account is 1, History is 6 and Historys is 7. The values are
    /// positional like DataType's, so members must be added only at the end to keep existing
    /// numbers.
    /// </summary>
    public enum TableType
    {
        Account = 1,
        PanelAccount,
        PanelAccountAll,
        TemplateAccount,
        AllAccounts,
        History, 
        Historys,   
        Activity,
        TimeWindow,
        Operator,
        PanelType,
        SecuritySettings,
        DatalockSettings,
        HistoryGroupsEvent,
        ActivityTypes,
        Lottery,
        WorkList,
        ActivityTypeSettings,
        PanelModemStrings,
        ModemStrings,
        Links,
        PanelNotes,
        PanelAccounts,
        PanelAccountsDSF,
        Enterprise,
        User,
        UserGroup,
        Schedule,
        Holiday,
        AvailablePanels,
        EnterpriseAccounts,
        EnterpriseAccountsAll,
        EnterpriseUsers,
        EnterpriseUserGroups,
        EnterpriseSchedules,
        EnterpriseHolidays,
        UserGrp_User,
        UserGrp_Schedule,
        Area_UserGrp,
        Area_Schedule,
        Areas,
        User_UserGrp,
        Schedule_Holiday,
        UserGrp_Skd,
        UserGrp_PnlActs_Skd,
        NoOfAreas,
        PanelID,
        UserGrp_PnlActs,
        Temp_UserGrp_Skd,
        Temp_UserGrp_PnlActs,
        Temp_UserGrp_PnlActs_Skd,
        Update_From_Temp_UserGrp_Skd,
        Update_From_Temp_UserGrp_PnlActs,
        Update_From_Temp_UserGrp_PnlActs_Skd,
        EnterpriseSelection,
        AreaCount_For_Panel,
        AreaCount_For_UserGroup,
        EncryptionSettings,
        HistoryFilter_PanelName,
        ActivityFilter_PanelName,
        HistoryFilter_AcctNo,
        ActivityFilter_AcctNo,
        Unique_Records,
        BackUpOperator,
        BackUpActivity,
        BackUpHistory,
        BackUpTimeWindow,
        RestoreOperatorData,
        RestoreTimeWindow,
        WorkListAlerts,
        RAMIIPanelType,
        PrivateSecureNetwork
    }
}
