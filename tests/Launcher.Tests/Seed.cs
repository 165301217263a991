/*
 * Stores test rows the way the application does. Panels and templates go through their list
 * singletons' New, time windows through CTimeWindowList with the ADMIN operator attached, and
 * history straight through the database manager. Row chooses by the menu caption the tests click,
 * so any other caption stores nothing.
 */
using System;
using System.Collections;
using BRATEZA;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;

namespace Launcher.Tests
{
    /// <summary>Test rows stored through the lists' own classes (history through the data layer).</summary>
    internal static class Seed
    {
        public static void Row(string sList, string sValue)
        {
            switch (sList)
            {
                case "&Panels":
                case "&Templates":
                    CAccountData oAccount = CAccountData.Create();
                    oAccount.Name = sValue;
                    oAccount.PanelType = 1;
                    // CPanelList gets an empty Hashtable. Both lists share CBaseList, so one New
                    // call serves either.
                    CBaseList oList = sList == "&Panels" ? (CBaseList)CPanelList.GetInstance(new Hashtable()) : CTemplateList.GetInstance();
                    oList.New(oAccount);
                    break;
                case "Time &Windows":
                    CTimeWindowData oWindow = CTimeWindowData.Create();
                    oWindow.WindowName = sValue;
                    CTimeWindowList oWindows = CTimeWindowList.GetInstance();
                    // The window list is given the ADMIN operator record before New is called.
                    oWindows.OperatorData = (COperatorData)CDatabaseManager.GetInstance().GetRecord(DataType.OperatorName, "ADMIN");
                    oWindows.New(oWindow);
                    break;
                case "&History":
                    // History rows stored through Row are dated now.
                    History(sValue, DateTime.Now);
                    break;
            }
        }

        /// <summary>
        /// Every row gets EventID 1, which the insert below guarantees exists, and PanelGUID 0.
        /// sPanel defaults to P1.
        /// </summary>
        public static void History(string sDetails, DateTime dtEvent, string sPanel = "P1")
        {
            // The shipped database holds no history event groups yet: one test event.
            CDatabaseManager.GetInstance().ExecuteNonQuery("INSERT OR IGNORE INTO tblHistoryGroupEvents (EventID, GroupID) VALUES (1, 1)");
            CHistoryData oHistory = CHistoryData.Create();
            // A new braced GUID per call keeps HistoryID unique across rows.
            oHistory.HistoryID = Guid.NewGuid().ToString("B");
            oHistory.EventID = "1";
            oHistory.EventDate = dtEvent;
            // CreateDate equals the event date, so a past event also looks created in the past.
            oHistory.CreateDate = dtEvent;
            oHistory.PanelGUID = "0";
            oHistory.PanelName = sPanel;
            oHistory.Details = sDetails;
            CDatabaseManager.GetInstance().InsertRecord(DataType.History, oHistory);
        }
    }
}
