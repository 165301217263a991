using System;
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
    /// <summary>
    /// Summary description for CAccessibilityControl.
    /// </summary>
    public class CAccessibilityControl
    {
        public CAccessibilityControl()
        {
        }
        /// <summary>
        ///	This method is used for updating the Accessibility names for the
        /// controls for iterating it using the automation tool, in future.
        /// </summary>
        public void UpdateAccessibilityNames(Form oFormToLookAt)
        {
            // A null form is ignored. Otherwise the form and every nested control get their Name
            // copied into AccessibleName, depth first.
            if (oFormToLookAt != null)
            {
                // Each assignment is guarded on its own, so a failure on one control still lets
                // its children be visited.
                try
                {
                    oFormToLookAt.AccessibleName = oFormToLookAt.Name;
                }
                catch (Exception)
                {
                }
                // Iterate and find the controls on this form
                try
                {
                    if ( (oFormToLookAt.Controls != null) && (oFormToLookAt.Controls.Count> 0) )
                    {
                        // An exception while walking this level stops the remaining siblings here,
                        // but each child call catches its own failures.
                        foreach (Control oControl in oFormToLookAt.Controls)
                        {
                            UpdateAccessibilityNames(oControl);
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
        } // End of public void UpdateAccessibilityNames(Form oFormToLookAt)
        /// <summary>
        /// Form children arrive here, so each container recurses through its own Controls to any
        /// depth.
        /// </summary>
        public void UpdateAccessibilityNames(Control oControlToLookAt)
        {
            if (oControlToLookAt != null)
            {
                try
                {
                    oControlToLookAt.AccessibleName = oControlToLookAt.Name;
                }
                catch (Exception)
                {
                }
                // Iterate and find the controls on this control
                try
                {
                    if ( (oControlToLookAt.Controls != null) && (oControlToLookAt.Controls.Count> 0) )
                    {
                        foreach (Control oControl in oControlToLookAt.Controls)
                        {
                            UpdateAccessibilityNames(oControl);
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
        } // End of public void UpdateAccessibilityNames(Control oControlToLookAt)
    }
}
