/*
 * Tracks the popup on screen in an observable collection, where showing a new popup first
 * displaces the one at its head. Each popup's Closed event removes it from the collection and
 * raises a change of FirstMessageIdentifier. ShowDialog awaits that same event to return the
 * result the popup closed with.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Ixdalin.BT.RPS.UI.Theme.Popup
{
    public class PopupManager : IPopupManager, INotifyPropertyChanged
    {
        public ObservableCollection<IPopupModel> PopupsCollection { get; } = new ObservableCollection<IPopupModel>();

        /// <summary>
        /// Empty when nothing is shown or when the head popup is not a MessagePopup.
        /// </summary>
        public string FirstMessageIdentifier => (PopupsCollection.FirstOrDefault() as MessagePopup)?.MessageIdentifier ?? string.Empty;

        public async Task<PopupDialog.Result> ShowDialog(IPopupModel popup)
        {
            ShowInternal(popup);
            return await GetPopupResultWaiter(popup);
        }

        internal void ShowInternal(IPopupModel popup)
        {
            // Subscribing before adding lets a later close by any path remove this popup.
            popup.Closed += OnPopupClosed;

            if (PopupsCollection.Any())
            {
                // Closing the displaced popup through OnPopupClosed unsubscribes it and notifies,
                // as a user close would; its Close then completes its waiter with Result.Close.
                var popupToClose = PopupsCollection.First();
                PopupsCollection.Remove(popupToClose);
                this.OnPopupClosed(popupToClose, null);
                popupToClose.Close();
            }
            PopupsCollection.Add(popup);
            OnPropertyChanged(nameof(FirstMessageIdentifier));
        }

        private void OnPopupClosed(object? sender, EventArgs e)
        {
            if (!(sender is IPopupModel popup))
            {
                return;
            }

            // Detaching keeps a closed popup from calling back into this manager.
            popup.Closed -= OnPopupClosed;
            PopupsCollection.Remove(popup);
            OnPropertyChanged(nameof(FirstMessageIdentifier));
        }

        private static async Task<PopupDialog.Result> GetPopupResultWaiter(IPopupModel popup)
        {
            var resultWaiter = new TaskCompletionSource<PopupDialog.Result>();

            void OnClosed(object _, PopupClosedEventArgs data) => resultWaiter.SetResult(data.Results);
            popup.Closed += OnClosed;
            // The handler is attached only after ShowInternal, so it sees only closes that happen
            // once the popup is shown, and it is detached as soon as the result arrives.
            var result = await resultWaiter.Task;
            popup.Closed -= OnClosed;

            return result;
        }


        public event PropertyChangedEventHandler? PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string? propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
