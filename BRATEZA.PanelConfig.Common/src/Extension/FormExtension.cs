using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.Extension
{
   /// <summary>
   /// FormExtension, contains exetensions methods released to Form type.
   /// </summary>
   public static class FormExtension
   {
      /// <summary>
      /// Gets the working form, that is the last visible and focusable form among all the forms owned by the provided form.
      /// </summary>
      /// <param name="form">Target form to work on.</param>
      /// <returns>The working form, or null if none is found.</returns>
      public static Form GetWorkingForm(this Form form)
      {
         // When more than one owned form is visible and focusable, the last one found is returned,
         // which favours the most deeply nested form.
         return form.GetAllOwnedForms().LastOrDefault(openedForm => openedForm.Visible && openedForm.CanFocus);
      }

      /// <summary>
      /// Gets all the owned forms of a provided form.
      /// </summary>
      /// <param name="form">Target form to work on.</param>
      /// <returns>Collection of the forms that are owned by the provided form.</returns>
      public static IEnumerable<Form> GetAllOwnedForms(this Form form)
      {
         // A null form or one with no owned forms yields an empty sequence, which keeps the
         // recursion below from ever touching a null form.
         if (form == null || form.OwnedForms.Length == 0)
         {
            return Enumerable.Empty<Form>();
         }

         var ownedForms = new List<Form>();
         ownedForms.AddRange(form.OwnedForms);

         foreach (var ownedForm in form.OwnedForms)
         {
            // Recursion adds every nested level after the direct owned forms, so the result lists
            // a form's children before its grandchildren.
            ownedForms.AddRange(ownedForm.GetAllOwnedForms());
         }

         return ownedForms;
      }

      public static bool IsDesignTime(this Form form)
      {
         return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
      }

      public static bool IsDesignTime()
      {
         return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
      }

      public static void EnableReturnToActivatePrimaryButton(this Form self, Button primaryButton)
      {
         if (primaryButton is null)
         {
            return;
         }

         // Only TextBox controls found by ControlsOf with the argument 300 get the handler, so
         // text boxes outside that search never trigger the primary button.
         var controls = self.ControlsOf<TextBox>(300);
         foreach (TextBox textbox in controls)
         {
            // Do not handle when subscribe to the multiline textbox KeyDown event because we don't want to be able to quickly
            // " Press Return to apply " when a multiline textbox has a scroll bar for multiple line input with return key.
            if (!textbox.Multiline)
            {
               textbox.KeyDown += (sender, args) =>
               {
                  // Skipping already handled keys lets an earlier KeyDown handler on the same box
                  // keep Return for itself.
                  if (args.Handled || args.KeyCode != Keys.Return)
                  {
                     return;
                  }

                  // Marking the key handled before the click stops later handlers from acting on
                  // the same Return press.
                  args.Handled = true;
                  primaryButton.PerformClick();
               };
            }
         }
      }

      public static void ResetTabIndexOrder(this Control self)
      {
         int order = 0;

         // Controls are ordered by absolute Y but by X relative to their own parent, so on one row
         // X values from different containers are compared as though they shared an origin.
         var controls = self.ControlsOf<Control>(300)
                            .OrderBy(a => a.LocationAbsolute().Y)
                            .ThenBy(a => a.Location.X);

         foreach (Control control in controls)
         {
            // Tab indexes are numbered across all found controls in one sequence from zero, even
            // though each container keeps its own tab order.
            control.TabIndex = order++;
         }
      }
   }
}
