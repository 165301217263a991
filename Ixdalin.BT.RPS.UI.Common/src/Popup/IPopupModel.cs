namespace Ixdalin.BT.RPS.UI.Common.Popup
{
    using System;

    public interface IPopupModel
    {
        /// <summary>
        /// Occurs when the popup closed.
        /// </summary>
        event EventHandler<PopupClosedEventArgs> Closed;
        /// <summary>
        /// Closing with no argument reports Result.Close.
        /// </summary>
        void Close(PopupDialog.Result results = PopupDialog.Result.Close);
    }
}
