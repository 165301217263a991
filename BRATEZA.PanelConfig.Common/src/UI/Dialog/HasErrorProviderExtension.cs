/*
 * Extension methods that read, set and clear the error a Windows Forms ErrorProvider shows for a
 * control. The control itself implements IHasErrorProvider and supplies the provider.
 */
using System;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog
{
	public static class HasErrorProviderExtension
	{
		public static bool HasError(this IHasErrorProvider errorProvider)
		{
			// Each method needs the implementer to be a Control, because the provider keys its
			// errors by control. Otherwise the method throws.
			if (!(errorProvider is System.Windows.Forms.Control control))
			{
				throw new InvalidOperationException("IHasErrorProvider has not been implemented on a System.Windows.Forms.Control");
			}
			// A null or empty error text counts as no error.
			return !string.IsNullOrEmpty(errorProvider.GetErrorProvider().GetError(control));
		}

		public static void ResetError(this IHasErrorProvider errorProvider)
		{
			if (!(errorProvider is System.Windows.Forms.Control control))
			{
				throw new InvalidOperationException("IHasErrorProvider has not been implemented on a System.Windows.Forms.Control");
			}
			// Setting null clears the error. The control is then repainted.
			errorProvider.GetErrorProvider().SetError(control, (string)null);
			control.Invalidate();
		}

		public static void SetError(this IHasErrorProvider errorProvider, string errorText)
		{
			if (!(errorProvider is System.Windows.Forms.Control control))
			{
				throw new InvalidOperationException("IHasErrorProvider has not been implemented on a System.Windows.Forms.Control");
			}
			errorProvider.GetErrorProvider().SetError(control, errorText);
			control.Invalidate();
		}
	}
}
