/*
 * A check box that shows an information icon just past its text, with the InformationToolTip
 * string as the icon's tooltip. It uses an ErrorProvider that never blinks and whose icon
 * background is filled with the box's BackColor. The icon position is recomputed whenever the
 * text, the size or the tooltip changes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Ixdalin.ST.RPS.CrossCutting.Drawing;
using BRATEZA.PanelConfig.Common.UI.Images;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    public sealed class CheckBoxExtended : CheckBox
    {
        /// <summary>
        /// Expression-bodied property: each read builds a new Lazy, so the 16 px image is generated
        /// again on every access.
        /// </summary>
        private static Lazy<Image> InformationIconImage => new Lazy<Image>(AlertImage.GenerateInfo16Px);

        /// <summary>
        /// The icon is only built in the constructor, so it takes the BackColor the control has at
        /// that moment.
        /// </summary>
        private Lazy<Icon> InformationIcon => new Lazy<Icon>(() => Icon.FromHandle((InformationIconImage.Value as Bitmap).WithBackgroundColor(BackColor).GetHicon()));

        private string _informationToolTip;

        readonly ErrorProvider _informationProvider = new ErrorProvider();

        public string InformationToolTip
        {
            get => _informationToolTip;
            set
            {
                _informationToolTip = value;
                // Passing an empty or null string clears the provider entry, which hides the icon.
                _informationProvider.SetError(this, value);
                UpdateInformationIconLocation();
            }
        }

        public CheckBoxExtended()
        {
            _informationProvider.Icon = InformationIcon.Value;
            _informationProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            _informationProvider.SetIconAlignment(this, ErrorIconAlignment.MiddleRight);
            UpdateInformationIconLocation();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdateInformationIconLocation();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateInformationIconLocation();
        }

        /// <summary>
        /// The padding is counted from the control's right edge, so the icon's left edge lands at
        /// Width + padding, which is text width + icon width. Example: text 60, icon 16, control
        /// 100 gives padding −24, placing the icon at x = 76.
        /// </summary>
        private void UpdateInformationIconLocation()
            => _informationProvider.SetIconPadding(this, TextRenderer.MeasureText(Text, Font).Width + InformationIconImage.Value.Size.Width - Size.Width);
    }
}
