/*
 * Keeps the popup currently shown in an observable collection and lets callers await the Result it
 * closes with. ShowDialog adds the popup, replacing any popup already there, and returns a task
 * that completes with the Results of the popup's Closed event.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using static Ixdalin.BT.RPS.UI.Common.Popup.PopupDialog;

namespace Ixdalin.BT.RPS.UI.Common.Popup
{
    public class PopupManager : IPopupManager
    {
        public ObservableCollection<IPopupModel> PopupsCollection { get; } = new ObservableCollection<IPopupModel>();

        public async Task<Result> ShowDialog(IPopupModel popup)
        {
            ShowInternal(popup);
            return await GetPopupResultWaiter(popup);
        }

        /// <summary>
        /// Only one popup is shown at a time; a popup already showing is removed and unsubscribed
        /// before the new one is added, and closed, so its waiter completes with Result.Close.
        /// </summary>
        internal void ShowInternal(IPopupModel popup)
        {
            popup.Closed += OnPopupClosed;
            
            if (PopupsCollection.Any())
            {
                var lastPopup = PopupsCollection.First();
                PopupsCollection.Remove(lastPopup);
                // OnPopupClosed unsubscribes before Close raises Closed, so this handler does not
                // run again for that popup, and its Remove finds nothing to remove.
                OnPopupClosed(lastPopup, null);
                lastPopup.Close();
            }
           
            PopupsCollection.Add(popup);
        }

        private void OnPopupClosed(object sender, EventArgs e)
        {
            if (!(sender is IPopupModel popup))
                return;

            popup.Closed -= OnPopupClosed;
            PopupsCollection.Remove(popup);
        }
        
        private static async Task<Result> GetPopupResultWaiter(IPopupModel popup)
        {
            // The TaskCompletionSource turns the Closed event into an awaitable result; the
            // handler is detached once the await resumes.
            var taskCompletionSource = new TaskCompletionSource<Result>();

            EventHandler<PopupClosedEventArgs> onClosed = (argument1, argument2) =>
                taskCompletionSource.SetResult(argument2.Results);
            popup.Closed += onClosed;

            Result result = await taskCompletionSource.Task;
            popup.Closed -= onClosed;
            return result;
        }
    }
}
