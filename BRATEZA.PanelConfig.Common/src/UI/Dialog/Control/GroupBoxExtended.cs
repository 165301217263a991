/*
 * Adds a Visible wrapper that skips redundant assignments, and an optional stored location that
 * ResetLocation restores.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
	public class GroupBoxExtended : GroupBox
	{
		#region Public properties.

		public bool IsVisible
		{
			get => this.Visible;
			set
			{
				if (this.Visible == value)
					return;

				this.Visible = value;
			}
		}

		public Point? DefaultLocation { get; set; }

		#endregion Public Properties

		#region Public methods

		/// <summary>
		/// Returns true only when it actually moves the box. It returns false when no default is
		/// stored or the box already sits there.
		/// </summary>
		public bool ResetLocation()
		{
			if (!DefaultLocation.HasValue || DefaultLocation.Value == Location)
				return false;

			Location = DefaultLocation.Value;
			return true;
		}

		#endregion
	}
}
