/*
 * Extends a text box with an error state, a small help icon drawn inside its right edge, and a
 * native cue banner. Setting Error drives everything visible: the icon's tooltip text, the icon's
 * visibility, the red or normal text color, and the ErrorChanged event. IsValidated reads that
 * same Error, so callers can check validity without knowing the rules. The icon is a child
 * PictureBox that is repositioned on resize and visibility changes, with its background kept in
 * step with Enabled and BackColor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    public class TextBoxExtended : TextBox, IUiRequiresValidation
	{
		#region Private Fields

		private const int EM_SETCUEBANNER = 0x1501;
		private const int InformationIconOffsetXFromRight = -20;
		private const int InformationIconYPosition = 0;
		private readonly PictureBox _helperIcon;
		private readonly ToolTipExtended _helperIconToolTip;

		private string _cueBanner;
		private string _error;
		private IContainer components;

		#endregion Private Fields

		#region Public Properties

		public string Error
		{
			get => _error;
			set
			{
				// The early return keeps ErrorChanged from firing, and styling from being redone,
				// when the same message is assigned twice.
				if (_error == value)
					return;

				_error = value;
				HelperIconToolTip = _error;
				// Any non-blank message counts as an error. It shows the icon and turns the text
				// red (237, 0, 7); an empty or whitespace message restores ControlText.
				ShowHelperIcon = !string.IsNullOrWhiteSpace(_error);
				ForeColor = ShowHelperIcon ? Color.FromArgb(237, 0, 7) : SystemColors.ControlText;
				OnErrorChanged(_error);
			}
		}

		public event EventHandler<string> ErrorChanged;

		/// <summary>
		///     Gets or sets a value which determines the tooltip shown when
		///     mouse hovers over an icon inside the textbox control. 
		/// </summary>
		public string HelperIconToolTip
		{
			get => _helperIconToolTip.ToolTipTitle;
			set => _helperIconToolTip.SetToolTip(_helperIcon, value);
		}

		/// <summary>
		///     Gets or sets a value, determines whether the icon inside the textbox control
		///     will be visible or hidden.
		/// </summary>
		public bool ShowHelperIcon
		{
			get => _helperIcon.Visible;
			set => _helperIcon.Visible = value;
		}

		public Image HelperIconImage
		{
			get => _helperIcon.Image;
			set => _helperIcon.Image = value;
		}

		public Action<string> OnPersistValue { get; set; }

		public string CueBanner
		{
			get => _cueBanner;
			set
			{
				_cueBanner = value;
				// Reading Handle creates the native window if it does not exist yet, so the banner
				// can be sent immediately.
				SendMessage(Handle, EM_SETCUEBANNER, 0, value);
			}
		}

		/// <summary>
		/// Hidden, disabled or read-only boxes always count as validated, whatever Error holds.
		/// </summary>
		public bool IsValidated => (!Visible || !Enabled || ReadOnly || string.IsNullOrEmpty(Error));

		#endregion Public Properties

		#region Public Constructors

		public TextBoxExtended()
		{
			InitializeComponent();

			_helperIconToolTip = new ToolTipExtended();

			// The icon starts hidden with a 16×16 info image and a help cursor; only Error or
			// ShowHelperIcon reveal it.
			_helperIcon = new PictureBox
			{
				Visible = false,
				BackColor = Color.Transparent,
				Cursor = Cursors.Help,
				Size = new Size(16, 16),
				SizeMode = PictureBoxSizeMode.CenterImage,
				Image = Images.AlertImage.GenerateInfo16Px()
			};

			// The icon sits 20 px left of the right edge at the top. For example, a width of 120
			// puts it at X = 100.
			UpdateInformationIconLocation();
			Controls.Add(_helperIcon);
		}

		#endregion Public Constructors

		#region Public Methods

		public void ShowHelperIconToolTip()
		{
			var toolTip = _helperIconToolTip.GetToolTip(_helperIcon);
			// Shows the current tooltip text for 2000 ms. About 2500 ms later, the same text is
			// re-attached to the icon on the UI thread through InvokeIfRequired.
			_helperIconToolTip.Show(toolTip, _helperIcon, 2000);
			var self = this;

			Task.Factory.StartNew(() =>	Task.Delay(2500).ContinueWith(_ =>
			{
				// This skips the re-attach if the control is being or has been disposed before the
				// delay ends.
				if (self.Disposing || self.IsDisposed)
					return;

				self.InvokeIfRequired(() => _helperIconToolTip.SetToolTip(_helperIcon, toolTip), false);
			}));
		}

		#endregion Public Methods

		#region Private Methods

		private void UpdateInformationIconLocation() =>
			_helperIcon.Location = new Point(Size.Width + InformationIconOffsetXFromRight, InformationIconYPosition);

		#endregion Private Methods

		#region Protected Methods

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// Re-running the back color logic keeps the icon's background matched to the new
			// Enabled state.
			OnBackColorChanged(EventArgs.Empty);
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			// The icon background follows the box's BackColor while enabled, and
			// SystemColors.Control while disabled.
			base.OnBackColorChanged(e);
			// Mono's TextBox constructor sets BackColor before the icon exists.
			if (_helperIcon != null)
				_helperIcon.BackColor = Enabled ? BackColor : SystemColors.Control;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateInformationIconLocation();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			UpdateInformationIconLocation();

			// The banner is re-sent on every visibility change while a non-blank banner is set.
			if (!String.IsNullOrWhiteSpace(_cueBanner))
				SendMessage(Handle, EM_SETCUEBANNER, 0, _cueBanner);
		}

		private void OnErrorChanged(string e) => ErrorChanged?.Invoke(this, e);

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			// The tooltip is disposed whatever the disposing flag is.
			_helperIconToolTip?.Dispose();
			base.Dispose(disposing);
		}

		#endregion Protected Methods

		#region Imports

		/// <summary>
		/// This native SendMessage is declared with a string lParam, marshalled as a wide string,
		/// which is the form EM_SETCUEBANNER takes.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
		private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, [MarshalAs(UnmanagedType.LPWStr)] string lParam);

		#endregion

		#region Windows.Forms.Designer

		private void InitializeComponent()
		{
			components = new Container();
		}

		#endregion Windows.Forms.Designer
	}
}
