using System;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.Extension
{
	/// <summary>
	/// Small helpers the dialog rules use on controls that a layout may or may not hold.
	/// </summary>
	public static class ControlExtension
	{
		/// <summary>
		/// Runs the action on the control when there is one (a layout without it is left alone).
		/// </summary>
		public static void Try<T>(this T self, Action<T> action) where T : Control
		{
			if (self != null)
			{
				action(self);
			}
		}

		public static void SetEnabled(this Control self, bool c)
		{
			self.Enabled = c;
		}

		public static void SetText(this Control self, string t)
		{
			self.Text = t;
		}

		public static void SetChecked(this CheckBox self, bool c)
		{
			self.Checked = c;
		}

		/// <summary>
		/// The selected item as T, default when nothing or another type is selected.
		/// </summary>
		public static T SelectedItem<T>(this ComboBox self)
		{
			return self.SelectedItem is T item ? item : default;
		}

		/// <summary>
		/// The selected item of an extended combo box (null when none is selected).
		/// </summary>
		public static UI.Dialog.Control.ComboBoxExtendedItem SelectedItem(this UI.Dialog.Control.ComboBoxExtended self)
		{
			return self.SelectedItem<UI.Dialog.Control.ComboBoxExtendedItem>();
		}
	}
}
