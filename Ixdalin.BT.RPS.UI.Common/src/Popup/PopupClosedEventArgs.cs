/*
 * Carries the Result a popup closed with; created without an argument, it reports Result.Close.
 */
using System;

namespace Ixdalin.BT.RPS.UI.Common.Popup
{
    public class PopupClosedEventArgs : EventArgs
    {
        public PopupClosedEventArgs(PopupDialog.Result results = PopupDialog.Result.Close)
        {
            Results = results;
        }

        public PopupDialog.Result Results { get; private set; }
    }
}
