/*
 * Names two initial size values, one and five, as integers.
 */
namespace Ixdalin.HistoryViewer.UI
{
    public enum InitialSize : int
    {
        InitialSizeOne = 1,
        InitialSizeFive = 5
    }
}
