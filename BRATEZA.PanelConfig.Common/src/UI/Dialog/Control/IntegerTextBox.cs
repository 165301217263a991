using Ixdalin.ST.RPS.CrossCutting;

using Localization;

using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using static System.Environment;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
	/// <summary>
	///     Numeric <see cref="TextBox"/> that only accepts digits.
	/// </summary>
	public sealed class IntegerTextBox : TextBoxExtended
	{
		#region Private Fields

		/// <summary>
		/// One menu instance is shared by every IntegerTextBox, so it replaces the default edit
		/// menu on all of them at once.
		/// </summary>
		private static readonly ContextMenu _contextMenu = new ContextMenu();

		/// <summary>
		/// Never null: the setter turns null into an empty array, so loops over it need no null
		/// check.
		/// </summary>
		private (int? LowerBound, int? UpperBound)[] _rangeBounds = Array.Empty<(int?, int?)>();

		private string _rangeBoundsErrorMessage = string.Empty;

		#endregion Private Fields

		#region Public Constructors

		public IntegerTextBox()
		{
			ContextMenu = _contextMenu;
			HelperIconImage = Images.AlertImage.GenerateError16PxRed();
		}

		#endregion Public Constructors

		#region Public Properties

		/// <summary>
		///     Gets or sets a value which dertermines the upper bound of the integer.
		///     <para />
		///     <see langword="null"/> means there's no limit.
		/// </summary>
		public int? UpperBound
		{
			// With no bounds, FirstOrDefault yields a default tuple whose members are both null,
			// so this reads as "no limit".
			get => RangeBounds?.FirstOrDefault().UpperBound;
			// Setting one side rebuilds the array as a single range keeping the other side of the
			// first range; any further ranges are dropped.
			set => RangeBounds = new[] { (RangeBounds?.FirstOrDefault().LowerBound, value) };
		}

		/// <summary>
		///     Gets or sets a value which dertermines the lower bound of the integer.
		///     <para />
        ///     <see langword="null"/> means there's no limit.
		/// </summary>
		public int? LowerBound
		{
			get => RangeBounds?.FirstOrDefault().LowerBound;
			set => RangeBounds = new[] { (value, RangeBounds?.FirstOrDefault().UpperBound) };
		}

		/// <summary>
		///     Gets or sets a collection of value which dertermines the lower and upper
		///     bound of the integer.
		///     <para />
		///     <see langword="null"/> means there's no limit.
		/// </summary>
		public (int? LowerBound, int? UpperBound)[] RangeBounds
		{
			get => _rangeBounds;
			set
			{
				_rangeBounds = value ?? Array.Empty<(int?, int?)>();
				// For the bound legend, only need consider bound that has at least one value
				BoundsLegend = string.Join(
					"; ",
					_rangeBounds.Where(item => item.LowerBound.HasValue || item.UpperBound.HasValue).Select(item =>
						item.UpperBound == null ? $">= {item.LowerBound}" :
						item.LowerBound == null ? $"<= {item.UpperBound}" :
						item.LowerBound == item.UpperBound ? $"{item.LowerBound}" :
						$"{item.LowerBound} - {item.UpperBound}"));
				// Order matters: the error message is cached before validation reads it, and
				// MaxLength follows the new bounds before the text is rechecked.
				GenerateErrorMessage();
				UpdateMaxLength();
				ValidateValue();
			}
		}

		public string BoundsLegend { get; private set; }

		/// <summary>
		/// Null when the text is empty or not a valid int, including values past int.MaxValue.
		/// </summary>
		public int? Number => int.TryParse(Text, out var num) ? num : (int?)null;
    
		public override ContextMenu ContextMenu => base.ContextMenu;

		#endregion Public Properties

		#region Private Methods

		private void UpdateMaxLength()
		{
			// Default MaxLength is the digit count of 32767, that is 5.
			var value = ((ushort)Int16.MaxValue).ToString();
			if (RangeBounds?.Length > 0)
			{
				var numbers = RangeBounds.SelectMany(item => new int?[] { item.LowerBound, item.UpperBound }).ToArray();
				int? maxDigits = -1;
				foreach (var num in numbers)
				{
					if (num is null)
					{
						// One open side means no digit limit can be derived, so the default width
						// is kept.
						maxDigits = -1;
						break;
					}

					// Digit count via log10, e.g. 250 gives floor(2.39 + 1) = 3. Zero or negative
					// values give a NaN or negative log and so never raise maxDigits.
					var num2 = (int)Math.Floor(Math.Log10(num.Value) + 1) + (num < 0 ? 1 : 0);
					if (maxDigits < num2)
						maxDigits = num2;
				}

				// Stays -1 when any bound is null or no bound gave a positive count; the default
				// of 5 then applies.
				if (maxDigits > 0)
					value = ((ushort)maxDigits).ToString();
			}

			MaxLength = int.Parse(value);
		}

		#endregion Private Methods

		#region Protected Methods

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// A disabled, read-only or hidden box never shows a range error.
			if (!Enabled)
				Error = "";
		}

		protected override void OnReadOnlyChanged(EventArgs e)
		{
			base.OnReadOnlyChanged(e);
			if (ReadOnly)
				Error = "";
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (!Visible)
				Error = "";
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			ValidateValue();
		}

		/// <summary>
		///     Validate key input, only accepting digits.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			// Control characters such as backspace and paste shortcuts still pass, so pasted text
			// is not filtered here; ValidateValue catches it after the change.
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
				e.Handled = true;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (ShowHelperIcon)
				ShowHelperIconToolTip();
		}

		#endregion Protected Methods

		#region Private Methods

		/// <summary>
		///     Generates error message based on the current <see cref="RangeBounds"/> values.
		///     <para />
        ///     The results of this method should be cached so it doesn't have to be regenerated
		///     every time the text value change.
		/// </summary>
		private void GenerateErrorMessage()
		{
			var messageBuilder = new StringBuilder();
			// One line per range, so the message lists every allowed range when the value falls in
			// none of them.
			foreach (var (lowerBound, upperBound) in RangeBounds)
			{
				var message = string.Empty;
				if (lowerBound != null && upperBound != null)
				{
					message = Localization.Message.ValueMustBeAtLeastXAndAtMostY.FormatWith(lowerBound, upperBound);
				}
				else if (lowerBound != null)
				{
					message = Localization.Message.ValueMustBeAtLeastX.FormatWith(lowerBound);
				}
				else if (upperBound != null)
				{
					message = Localization.Message.ValueMustBeAtMostX.FormatWith(upperBound);
				}
				// A range with both sides null still adds an empty line.
				messageBuilder.AppendLine(message);
			}
			_rangeBoundsErrorMessage = messageBuilder.ToString();
		}

        /// <summary>
        ///     Post validation on Text.
        ///     <para />
        ///     Number shouldn't be larger than UpperBound or less than LowerBound.
        /// </summary>
		private void ValidateValue()
		{
			// Read once, since Number parses Text on every access.
			var number = Number;
            // Clear error message if Number is null regardless of anythread else.
            // Clear error message if Text Property is Readonly or Disable or not Visible.
            if (number == null || ReadOnly || !Enabled || !Visible)
            {
                Error = string.Empty;
                return;
            }

            // Ranges are OR-ed: a value in any one range is valid, and a range with both sides
            // null accepts any value. An empty RangeBounds leaves this false, so every number is
            // then flagged.
            var isValid = false;
            foreach (var (lowerBound, upperBound) in RangeBounds)
            {
                if (lowerBound != null && upperBound != null)
                {                    
                    if (lowerBound <= number && upperBound >= number)
                    {
                        isValid = true;
                    }
                }
                else if (lowerBound != null)
                {
                    if (lowerBound <= number)
                    {
                        isValid = true;
                    }
                }
                else if (upperBound != null)
                {
                    if (upperBound >= number)
                    {
                        isValid = true;
                    }
                }
                else
                {
                    isValid = true;
                }
			}


			Error = isValid ? string.Empty : _rangeBoundsErrorMessage;
		}

		#endregion Private Methods
	}
}
