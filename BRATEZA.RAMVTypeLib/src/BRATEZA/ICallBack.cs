/*
 * Declares three int-returning callbacks; ShowCompareList passes the panel ID, name, data file and
 * data by reference.
 */
namespace BRATEZA {
    public interface ICallBack {
        int HideMainApp(bool bHide);
        int ShowHistory(string sPanelID, string sPanelName);
        int ShowCompareList(int iPanelTypeID, ref string sPanelID, ref string sPanelName, ref string sPifDatafile, ref object oPanelData);
    }
}
