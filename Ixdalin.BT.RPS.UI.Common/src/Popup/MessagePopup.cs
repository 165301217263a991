/*
 * A popup view model that holds a title, a message and the buttons offered, and reports the chosen
 * Result through its Closed event. The buttons come from a flags Result: each known result whose
 * bit is set becomes a PopupButton, and one of them is marked primary. CloseCommand and Close both
 * raise Closed. SaveMessageCommand writes the texts to a text file the user picks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ixdalin.BT.RPS.UI.Common.Commands;
using Ixdalin.ST.RPS.CrossCutting;
using Microsoft.Win32;
using static Ixdalin.BT.RPS.UI.Common.Popup.PopupDialog;

namespace Ixdalin.BT.RPS.UI.Common.Popup
{
    public class MessagePopup : IPopupModel
    {
        /// <summary>
        /// The primary button comes from the same flags, so the first set button in the fixed order
        /// below becomes primary.
        /// </summary>
        public MessagePopup(string title, string message,MessageType popupMessageType, Result possibleResults)
            : this(title, message, popupMessageType, possibleResults, possibleResults)
        {
        }

        /// <summary>
        /// Fixed order in which buttons are listed and in which the primary one is searched.
        /// </summary>
        private readonly List<Result> _allPossibleButtons = new List<Result>()
        {Result.Yes, Result.No, Result.Save, Result.Cancel, Result.Ok, Result.Close};

        public MessagePopup(string title, string message, MessageType popupMessageType, Result possibleResults, Result primaryButton)
        {
            Title = title;
            Message = message;
            PopupMessageType = popupMessageType;
            MinimumWidth = 350;
            CloseCommand = new DelegateCommand<Result>((Action<Result>) OnClose);
            SaveMessageCommand = new DelegateCommand<string>(OnSaveMessage);
            // The query is deferred: IsPrimary reads PrimaryButton when Buttons is enumerated,
            // after the constructor has set it, and each enumeration creates new PopupButton
            // objects. Example: Yes | No yields Yes, then No.
            Buttons = _allPossibleButtons.Where(buttonResult => possibleResults.HasFlag(buttonResult)).Select(e =>
                new PopupButton
                {
                    Result = e, IsPrimary = PrimaryButton == e
                });
            // Takes the first match in list order, so Cancel | Ok gives Cancel. A value with none
            // of these bits makes First throw InvalidOperationException.
            PrimaryButton = _allPossibleButtons.First(e => primaryButton.HasFlag(e));

        }


        public int MinimumWidth { get; set; }

        public string Message { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Line shown above the message (the application shell's popups set it).
        /// </summary>
        public string Headline { get; set; }

        /// <summary>
        /// Names the popup for automation (e.g. "application-exception").
        /// </summary>
        public string MessageIdentifier { get; set; }

        /// <summary>
        /// Offers SaveMessageCommand, which writes title, headline and message to a text file.
        /// </summary>
        public bool ShowSave { get; set; }

        public DelegateCommand<string> SaveMessageCommand { get; private set; }

        public IEnumerable<PopupButton> Buttons { get; set; }
        public MessageType PopupMessageType { get; set; }
        public DelegateCommand<Result> CloseCommand { get; private set; }

        public event EventHandler<PopupClosedEventArgs> Closed = (e, s) =>
        {
        };

        public Result PrimaryButton { get; }

        /// <summary>
        /// Closed starts with an empty handler, so it can be raised even with no subscribers.
        /// </summary>
        public void Close(Result results = Result.Close)
        {
            Closed.Invoke(this, new PopupClosedEventArgs(results));
        }

        private void OnClose(Result results)
        {
            Close(results);
        }

        /// <summary>
        /// Writes the Title, Headline and Message properties, one per line; a null Headline gives
        /// an empty line.
        /// </summary>
        private void OnSaveMessage(string message)
        {
            // '|' separates description and pattern in a filter, so it is taken out of the text.
            var dialog = new SaveFileDialog
            {
                FileName = Title.ToSnakeCase('_') + ".txt",
                DefaultExt = ".txt",
                Filter = global::Localization.Message.LogFile.Replace('|', ' ') + "|*.txt"
            };

            // ShowDialog returns false or null when the user cancels, and both end here.
            if (dialog.ShowDialog() != true)
            {
                return;
            }

            try
            {
                // File.Create overwrites an existing file of that name.
                using (var fileWriter = new StreamWriter(File.Create(dialog.FileName), Encoding.UTF8))
                {
                    fileWriter.WriteLine(Title);
                    fileWriter.WriteLine(Headline);
                    fileWriter.WriteLine(Message);
                }
            }
            catch (Exception ex)
            {
                // A write failure is only printed to the console, and the popup stays as it is.
                Console.WriteLine(ex);
            }
        }
    }
}
