/*
 * A view model for a message popup that holds its title, headline, message text and a set of
 * buttons chosen from result flags, and raises property change notifications for binding. Closing
 * goes through CloseCommand or Close, which raise Closed with the chosen result.
 * SaveMessageCommand lets the user write the title, headline and message to a UTF-8 text file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

using Ixdalin.BT.RPS.UI.Theme.Commands;

using Localization;

using Microsoft.Win32;

using Ixdalin.ST.RPS.CrossCutting;

namespace Ixdalin.BT.RPS.UI.Theme.Popup
{
	public class MessagePopup : IPopupModel, INotifyPropertyChanged
	{
		/// <summary>
		/// The order of this list sets the order of the displayed buttons and decides which flag
		/// becomes the primary button.
		/// </summary>
		private readonly List<PopupDialog.Result> _allPossibleButtons = new List<PopupDialog.Result>
		{
			PopupDialog.Result.Yes,
			PopupDialog.Result.No,
			PopupDialog.Result.Save,
			PopupDialog.Result.Cancel,
			PopupDialog.Result.Ok,
			PopupDialog.Result.Close
		};

		private string _message;
		private string _title;
		private PopupDialog.MessageType _popupMessageType;
		private string _headline;
		private bool _showSave;

		public MessagePopup(string title, string message, PopupDialog.MessageType popupMessageType = PopupDialog.MessageType.Default)
			: this(title, message, popupMessageType, PopupDialog.Result.None)
		{
		}

		/// <summary>
		/// Passes possibleResults as the primary button too, so the first listed button among them
		/// becomes primary; for example, Yes|No makes Yes primary.
		/// </summary>
		public MessagePopup(string title, string message, PopupDialog.MessageType popupMessageType, PopupDialog.Result possibleResults)
			: this(title, message, popupMessageType, possibleResults, possibleResults)
		{
		}

		public MessagePopup(string title, string message, PopupDialog.MessageType popupMessageType, PopupDialog.Result possibleResults, PopupDialog.Result primaryButton)
		{
			this.Title = title;
			this.Message = message;
			this.PopupMessageType = popupMessageType;
			this.MinimumWidth = 350;
			
			this.CloseCommand = new DelegateCommand<PopupDialog.Result>(this.OnClose);
			this.SaveMessageCommand = new DelegateCommand<string>(this.OnSaveMessage);
			// This query runs only when Buttons is enumerated, so IsPrimary reads PrimaryButton
			// after it is assigned below. Each enumeration builds new PopupButton objects.
			this.Buttons = this._allPossibleButtons.Where(buttonResult => possibleResults.HasFlag(buttonResult)).Select(e => new PopupButton()
			{
				Result = e,
				IsPrimary = this.PrimaryButton == e
			});

			// Picks the first listed result whose flag is set in primaryButton. If none matches,
			// the enum's default value is used.
			this.PrimaryButton = this._allPossibleButtons.FirstOrDefault(e => primaryButton.HasFlag(e));
		}

		public int MinimumWidth { get; set; }

		public string Headline
		{
			get
			{
				return this._headline;
			}

			set
			{
				if (value == this._headline)
				{
					return;
				}

				this._headline = value;
				this.OnPropertyChanged();
			}
		}

		public string MessageIdentifier { get; set; }

		public string Message
		{
			get
			{
				return this._message;
			}

			set
			{
				if (value == this._message)
				{
					return;
				}

				this._message = value;
				this.OnPropertyChanged();
			}
		}

		public string Title
		{
			get
			{
				return this._title;
			}

			set
			{
				if (value == this._title)
				{
					return;
				}

				this._title = value;
				this.OnPropertyChanged();
			}
		}

		public PopupDialog.MessageType PopupMessageType
		{
			get
			{
				return this._popupMessageType;
			}

			set
			{
				if (value == this._popupMessageType)
				{
					return;
				}

				this._popupMessageType = value;
				this.OnPropertyChanged();
			}
		}

		public bool ShowSave
		{
			get
			{
				return this._showSave;
			}

			set
			{
				if (value == this._showSave)
				{
					return;
				}

				this._showSave = value;
				this.OnPropertyChanged();
			}
		}

		public IEnumerable<PopupButton> Buttons { get; set; }

		/// <summary>
		/// Starts with an empty handler, so Close can raise the event even when nothing has
		/// subscribed.
		/// </summary>
		public event EventHandler<PopupClosedEventArgs> Closed = (e, s) => { };

		public DelegateCommand<PopupDialog.Result> CloseCommand { get; private set; }

		public DelegateCommand<string> SaveMessageCommand { get; private set; }

		public PopupDialog.Result PrimaryButton { get; }

		public void Close(PopupDialog.Result results = PopupDialog.Result.Close)
		{
			this.Closed(this, new PopupClosedEventArgs(results));
		}

		private void OnClose(PopupDialog.Result results)
		{
			this.Close(results);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		private void OnSaveMessage(string message)
		{
			var dialog = new SaveFileDialog
			{
				FileName = Title.ToSnakeCase('_') + ".txt",
				DefaultExt = ".txt",
				Filter = global::Localization.Message.LogFile.Replace('|', ' ') + "|*.txt"
			};

			var results = dialog.ShowDialog();

			// ShowDialog returns a nullable bool, so both a cancelled dialog and a null result
			// stop the save.
			if (results != true)
			{
				return;
			}

			try
			{
				using (var fileStream = File.Create(dialog.FileName))
				{
					using (var fileWriter = new StreamWriter(fileStream, Encoding.UTF8))
					{
						// Writes the title, then the headline, then the message, each on its own
						// line; a null headline gives an empty line.
						fileWriter.WriteLine(Title);
						fileWriter.WriteLine(Headline);
						fileWriter.WriteLine(Message);
					}
				}
			}
			catch (Exception ex)
			{
				// File errors are printed to the console and are not shown to the user.
				Console.WriteLine(ex);
			}
		}
	}
}
