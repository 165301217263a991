using System;
using System.Linq;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
	/// <summary>
	///     <see cref="TextBox"/> for a hexadecimal number that only accepts hex digits and flags a
	///     value already used (one of <see cref="UniqueValues"/>).
	/// </summary>
	public sealed class TextBoxHexNumber : TextBoxExtended
	{
		private IEquatable<string>[] _uniqueValues = Array.Empty<IEquatable<string>>();

		public TextBoxHexNumber()
		{
			HelperIconImage = Images.AlertImage.GenerateError16PxRed();
		}

		/// <summary>
		///     Error shown when the text equals one of <see cref="UniqueValues"/>.
		/// </summary>
		public string DuplicateErrorText { get; set; } = string.Empty;

		/// <summary>
		///     Values already used; the text may equal none of them.
		/// </summary>
		public IEquatable<string>[] UniqueValues
		{
			get => _uniqueValues;
			set
			{
				_uniqueValues = value ?? Array.Empty<IEquatable<string>>();
				ValidateValue();
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			ValidateValue();
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (!char.IsControl(e.KeyChar) && !Uri.IsHexDigit(e.KeyChar))
				e.Handled = true;
		}

		private void ValidateValue()
		{
			Error = Text.Length > 0 && _uniqueValues.Any(value => value.Equals(Text)) ? DuplicateErrorText : string.Empty;
		}
	}
}
