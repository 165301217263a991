using BRATEZA.PanelConfig.Common;
using System.Collections;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
    /// <summary>
    /// Initial the Product Documentation Page
    /// </summary>
    public class CProductDocumentation : BRATEZA.PanelConfig.Common.CToolBarButtonOperation
    {
        /// <summary>
        /// Constructor for CProductDocumentation
        /// </summary>
        /// <param name="oEnv">Environment</param>
        public CProductDocumentation(BRATEZA.PanelConfig.Common.IEnvironment oEnv)
            : base(oEnv)
        {
        }

        /// <summary>
        /// Processes the button
        /// </summary>
        /// <param name="ButtonTag">Tag of the button</param>
        /// <param name="DataToBePassed">Additional data in a sorted list</param>
        /// <returns>true on success</returns>
        public override bool ProcessButton(string ButtonTag, SortedList DataToBePassed)
        {
            // ShowDialog blocks until the user closes the documentation form.
            CProductDocumentationForm oProductDocumentationForm = new CProductDocumentationForm(m_oEnv);
            oProductDocumentationForm.ShowDialog();

            // Always true, so the manager goes on to FillUpToolBar with this tag, which leaves the
            // security buttons unchanged.
            return true;
        }
    }
}
