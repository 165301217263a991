using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    /// <summary>
    /// A <see cref="TextBox"/> designed to input password related contents.
    /// </summary>
    public sealed class TextBoxPassword : TextBox
    {
        #region Constants

        /// <summary>
        /// Caches the bytes of the password mask icon.
        /// </summary>
        private const string EyeOpenBase64 = "iVBORw0KGgoAAAANSUhEUgAAABQAAAAUCAYAAACNiR0NAAAACXBIWXMAAAsTAAALEwEAmpwYAAAA8klEQVQ4je3SOU5DQRAE0GcSjEyATYi5BSJAZMhIwAlYr+DlQAgTIJYTICCEAOwM7gIRBNMfPt9r6MAlTTDV3dXdM8UcM4fSmNgmzrCFxeC+8IIu3qZtsopb3GMP5VysjH084Aa1SWLr+MBR3BfQQT9OOzg4idz6KLEaXrGT4zo4RyXOBVq5eCNqqsME73BY4PohlGEZvULOsfREvytl+C7cp0UpagdQlcZv5Li2tGYlpuuimYvvRs3KqG51vEsPnnVvSWv2Qiyz2mnkrk1aoYZrPOLAf9ssBfeEK0M+Y5yxNyRjb/sz9ieecWnwc+aYVfwAUn8n99/3qAMAAAAASUVORK5CYII=";

        /// <summary>
        /// Caches the bytes of the reveal password icon.
        /// </summary>
        private const string EyeCrossedBase64 = "iVBORw0KGgoAAAANSUhEUgAAABQAAAAUCAYAAACNiR0NAAAACXBIWXMAAAsTAAALEwEAmpwYAAABDklEQVQ4je3TQS5DURTG8Z8alDDQdiiSGuuEiAkzCRHzpoQ1SLqHbkCMJSYibICBBRAlaOeWYAPC4N6X3Dyv8YQZ3+ycc+8/3zk5hz+n8R/+X8AUXn/BixYGEVpKKzjCPYZ4xhPaCaxVBtTAOa6whYmkVsVihC2h9hVsLrrZjXEFXfTRyzlbi/nmKFgdt1hPcl0cC4MvanNVGEm9CHiBnVyuXwDr5d7s4SwLKknhzec1usR8/NDBCzZzb94xVuSwgYfYRqbU2TROcJDUN3CDmSIgYcB9YeD5Nu8iLHOzH+uzo2CZasJKDIQVqSa1SWzjGqdKrI2cszYeYzyM7g+xXAZEOKPSF1BGTd+4zX+BDylsMny9l5kqAAAAAElFTkSuQmCC";

        /// <summary>
        /// General bullet point '●' character to display masked text of the password.
        /// </summary>
        private const char DefaultPasswordChar = '\u25CF';

        /// <summary>
        /// The '\0' will display real password text in UI component.
        /// </summary>
        private const char UnmaskedPasswordChar = '\0';
        
        /// <summary>
        /// The minimum required timeout (in milliseconds) to reveal the password for the password input box, where
        /// the user does not keep the reveal button pressed.
        /// </summary>
        private const int MinimumRevealPasswordTimeoutMs = 3000;
        #endregion Constants


        #region Properties

        /// <summary>
        /// Gets a lazy initialized image of the eye opened icon.
        /// </summary>
        private Lazy<Image> RevealPasswordIconImage
        {
            get
            {
                return _revealPasswordIconImage;
            }
        }

        /// <summary>
        /// Gets a lazy initialized image of the eye crossed icon.
        /// </summary>
        private Lazy<Image> MaskPasswordIconImage
        {
            get
            {
                return _maskPasswordIconImage;
            }
        }

        /// <summary>
        /// Gets whether the char masking is enabled.
        /// </summary>
        public bool IsMasked => this.PasswordChar != TextBoxPassword.UnmaskedPasswordChar;

        /// <summary>
        /// Gets or sets whether the control should show the reveal password icon.
        /// </summary>
        public bool CanRevealPassword
        {
            get => _canRevealPassword;
            set
            {
                _canRevealPassword = value;
                // Visibility follows this flag only; the icon's image and location are kept by
                // MaskPassword, UnmaskPassword and UpdateRevealIconLocation.
                _showPasswordIcon.Visible = _canRevealPassword;
            }
        }

        /// <summary>
        /// Gets or sets whether to reveal the password text as a toggle button.<br/>
        /// If set to <see langword="true"/>, the click event will toggle the password reveal status instead of
        /// using a "press and hold" logic.
        /// </summary>
        public bool RevealPasswordAsToggle { get; set; }

        /// <summary>
        /// Gets or sets the tool tip to display, when the mouse hovers above the reveal password icon.
        /// </summary>
        public string RevealPasswordToolTip
        {
            get => _revealPasswordToolTip;
            set
            {
                _revealPasswordToolTip = value;
                _toolTip.SetToolTip(_showPasswordIcon, _revealPasswordToolTip);
            }
        }

        /// <summary>
        /// Gets or sets the timeout for revealing the password.<br/>
        /// After the given <see cref="TimeSpan"/> passes (by default 7 seconds), the password will be masked again.<br/>
        /// <em><strong>IMPORTANT:</strong> This property is applicable only to <see cref="RevealPasswordAsToggle"/>
        /// enabled instances. The minimum required timeout is 3000ms or 3 seconds.</em>
        /// {{see <see cref="MinimumRevealPasswordTimeoutMs"/>}}
        /// </summary>
        public TimeSpan RevealPasswordTimeout { get; set; } = TimeSpan.FromSeconds(7);
               
        /// <summary>
        /// Gets how many pixels the reveal password icon is localized from the right size of the control.<br/>
        /// By default, there's 24 px offset in order to prevent overlapping.
        /// </summary>
        public int RevealIconOffsetXFromRight
        {
            get => _revealIconOffsetXFromRight;
            set
            {
                _revealIconOffsetXFromRight = value;
                // Invalidate only repaints the icon; its location is recomputed on the next resize
                // or visibility change, so a new offset takes effect at that point.
                if (_showPasswordIcon.Visible)
                    _showPasswordIcon.Invalidate();
            }
        }

        public int RevealIconYPosition
        {
            get => _revealIconYPosition;
            set
            {
                _revealIconYPosition = value;
                if (_showPasswordIcon.Visible)
                    _showPasswordIcon.Invalidate();
            }
        }
        #endregion Properties


        #region Fields

        private bool _canRevealPassword;
        private string _revealPasswordToolTip;
        private readonly Lazy<Image> _revealPasswordIconImage = new Lazy<Image>(() =>
        {
            var memoryStream = new MemoryStream(Convert.FromBase64String(EyeOpenBase64), false);
            return Image.FromStream(memoryStream);
        });
        private readonly Lazy<Image> _maskPasswordIconImage = new Lazy<Image>(() =>
        {
            var memoryStream = new MemoryStream(Convert.FromBase64String(EyeCrossedBase64), false);
            return Image.FromStream(memoryStream);
        });
        private readonly object _syncRoot = new object();
        private readonly PictureBox _showPasswordIcon = new PictureBox();
        private readonly ToolTipExtended _toolTip = new ToolTipExtended();
        private readonly Timer _timer = new Timer();
        /// <summary>
        /// The default offset reserves room for an 18 px icon plus 6 px of spacing from the right
        /// edge.
        /// </summary>
        private int _revealIconOffsetXFromRight = -24; // 18px width of the icon + 6px free space between them
        private int _revealIconYPosition = -2;
        #endregion Fields


        #region Constructor

        /// <summary>
        /// Initializes a new instance of this <see cref="TextBoxPassword"/>.
        /// </summary>
        public TextBoxPassword()
        {
            // Password eye icon visibility
            Controls.Add(_showPasswordIcon);

            // Interval is computed once here, while RevealPasswordTimeout still holds its 7 second
            // default, so a timeout set later has no effect on the timer. Values at or below 3000
            // ms fall back to 3000; e.g. 7 s gives 7000 ms and 2 s gives 3000 ms.
            _timer.Interval = RevealPasswordTimeout.TotalMilliseconds > TextBoxPassword.MinimumRevealPasswordTimeoutMs
                ? Convert.ToInt32(RevealPasswordTimeout.TotalMilliseconds)
                : TextBoxPassword.MinimumRevealPasswordTimeoutMs;
            // The timer is one-shot: it stops itself on the first tick and re-masks the text,
            // ending a toggle-mode reveal.
            _timer.Tick += (_, __) =>
            {
                _timer?.Stop();
                // A tick can still arrive after disposal; touching PasswordChar then would act on
                // a disposed handle.
                if (IsDisposed)
                {
                    return;
                }

                MaskPassword();
            };


            // The event handlers test disposal through this local, which always refers to the same
            // instance as this.
            var @this = this;
            UpdateRevealIconLocation();
            _showPasswordIcon.Visible = CanRevealPassword;
            _showPasswordIcon.BackColor = Color.Transparent;
            _showPasswordIcon.Cursor = Cursors.Hand;
            _showPasswordIcon.Size = new Size(24, 24);
            _showPasswordIcon.MouseDown += (_, args) =>
            {
                // Press-and-hold mode only: in toggle mode MouseClick handles the reveal instead.
                if (@this.IsDisposed || args.Button != MouseButtons.Left || RevealPasswordAsToggle)
                {
                    return;
                }
                this.UnmaskPassword();
            };
            _showPasswordIcon.MouseUp += (_, __) =>
            {
                if (@this.IsDisposed || RevealPasswordAsToggle)
                {
                    return;
                }
                this.MaskPassword();
            };
            // Leaving the icon while holding the button re-masks, so the text never stays revealed
            // once the press is released off the icon.
            _showPasswordIcon.MouseLeave += (_, __) =>
            {
                if (@this.IsDisposed || RevealPasswordAsToggle)
                {
                    return; // do nothing, otherwise this event is always triggered when the cursor leaves the panel.
                }
                this.MaskPassword();
            };
            _showPasswordIcon.MouseClick += (_, args) =>
            {
                if (@this.IsDisposed || !RevealPasswordAsToggle || args.Button != MouseButtons.Left)
                {
                    return;
                }

                // Clicking while revealed masks at once and stops the pending timer, so a later
                // tick doesn't act on a new reveal early.
                if (IsMasked)
                {
                    this.UnmaskPassword();
                    _timer.Start();
                }
                else
                {
                    this.MaskPassword();
                    _timer.Stop();
                }
            };

            // Password starts with unmasked char, so set the mask char and hide the real password.
            @this.PasswordChar = TextBoxPassword.UnmaskedPasswordChar;
            // PasswordChar is forced to the unmasked value first because MaskPassword returns
            // early when IsMasked is already true; without this it could skip setting the bullet
            // char and the reveal icon image.
            MaskPassword();
        }
        #endregion Constructor


        #region Overrides

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            // Child controls, the cached icon images and the timer are released whether or not
            // disposing is true.
            if (_showPasswordIcon?.IsDisposed == false)
                _showPasswordIcon.Dispose();

            // IsValueCreated is checked so disposal never decodes an icon image just to dispose
            // it.
            if (this.RevealPasswordIconImage.IsValueCreated)
                this.RevealPasswordIconImage.Value?.Dispose();

            if (this.MaskPasswordIconImage.IsValueCreated)
                this.MaskPasswordIconImage.Value?.Dispose();

            _toolTip?.Dispose();
            _timer?.Dispose();
            base.Dispose(disposing);
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The icon position depends on the control width, so it has to follow every resize.
            UpdateRevealIconLocation();
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            UpdateRevealIconLocation();
            // Hiding or showing the control always masks the text again, so a revealed password is
            // never left visible.
            MaskPassword();
        }
        #endregion Overrides


        #region Methods

        private void UpdateRevealIconLocation()
        {
            // The X offset is negative and counted from the right edge; with a 200 px wide box and
            // the default -24, the icon sits at X = 176.
            _showPasswordIcon.Location = new Point(this.Size.Width + RevealIconOffsetXFromRight, RevealIconYPosition);
        }
        /// <summary>
        /// Removes any password masking.
        /// </summary>
        private void UnmaskPassword()
        {
            // Early return keeps repeated MouseDown events from swapping the icon image again.
            if (!IsMasked)
                return;

            lock (_syncRoot)
            {
                // for further explanation read - https://stackoverflow.com/a/49725860/990985
                PasswordChar = TextBoxPassword.UnmaskedPasswordChar;
                // PasswordChar and UseSystemPasswordChar are both set; UseSystemPasswordChar
                // overrides PasswordChar when true, so it must be false to show the plain text.
                UseSystemPasswordChar = false;

                // show masking eye icon and reveal real password:
                _showPasswordIcon.Image = MaskPasswordIconImage.Value;
                // The accessible name describes the action the icon now performs, masking, not the
                // current state.
                _showPasswordIcon.AccessibleName = "mask-password";
            }

        }

        /// <summary>
        /// Masks the text of the password with a central bullet point '●'.
        /// </summary>
        private void MaskPassword()
        {
            // Without this check, MouseUp and MouseLeave in press-and-hold mode would reassign the
            // same image on every event.
            if (IsMasked)
                return;

            lock (_syncRoot)
            {
                // for further explanation read - https://stackoverflow.com/a/49725860/990985
                PasswordChar = TextBoxPassword.DefaultPasswordChar;
                // With UseSystemPasswordChar true, the system bullet takes precedence over
                // DefaultPasswordChar while the text is masked.
                UseSystemPasswordChar = true;

                // show reveal eye icon and hide real password:
                _showPasswordIcon.Image = RevealPasswordIconImage.Value;
                _showPasswordIcon.AccessibleName = "unmask-password";
            }
        }
        #endregion Methods
    }
}
