/*
 * Asks for confirmation before the main window closes. Every close attempt is cancelled first and
 * a Yes/No popup is shown. On Yes, the whole application is shut down.
 */
using System.ComponentModel;
using System.Windows;
using Ixdalin.BT.RPS.UI.Common.Popup;
using Localization;

namespace Ixdalin.BT.RPS.UI.Application.Views
{
    public partial class ApplicationWindow : Window
    {
        private readonly IPopupManager _popupManager;

        public ApplicationWindow(IPopupManager popupManager)
        {
            _popupManager = popupManager;
            this.InitializeComponent();
            this.Closing += ApplicationWindow_OnClosing;
        }

        private async void ApplicationWindow_OnClosing(object sender, CancelEventArgs e)
        {
            // Cancel must be set synchronously: once the handler awaits, the Closing event has
            // already returned, so the later assignment cannot stop the close, and Shutdown is
            // called explicitly instead.
            e.Cancel = true;
            var             aboutToCloseMessage = new MessagePopup(Message.Close, Message.AreYouSureYouWantToProceed_, PopupDialog.MessageType.YesNoCancel, PopupDialog.Result.Yes | PopupDialog.Result.No, PopupDialog.Result.No)
                                                  {
                                                      Headline          = string.Format(Message.XIsAboutToClose, Message.Fsp5000Rps),
                                                      MessageIdentifier = "application-about-to-close"
                                                  };
            PopupDialog.Result result = await _popupManager.ShowDialog(aboutToCloseMessage);
            // Any result other than Yes, such as No, keeps the window open.
            e.Cancel = result != PopupDialog.Result.Yes;
            if (!e.Cancel) System.Windows.Application.Current.Shutdown();
        }
    }
}
