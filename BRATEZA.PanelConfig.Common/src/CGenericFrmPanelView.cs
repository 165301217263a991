using System.Globalization;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Base of the configuration editor's window (the environment holds it under
    /// CEnvironmentClassKeys.PanelViewKey): the language the editor runs in and its configuration tree.
    /// </summary>
    public partial class CGenericFrmPanelView : Form, IBaseFrmPanelView
    {
        /// <summary>
        /// The configuration tree; the editor puts it on its form.
        /// </summary>
        protected TreeView m_oMainTreeView = new TreeView();

        /// <summary>
        /// The culture of the editor's language (texts, and the code page of exported files).
        /// </summary>
        public CultureInfo CurrentUICulture { get; protected set; } = CultureInfo.CurrentUICulture;

        public Control PanelTreeView
        {
            get { return m_oMainTreeView; }
        }

        /// <summary>
        /// The generic view has no list of elements to add; the editor fills its own.
        /// </summary>
        public virtual void RefreshListView()
        {
        }

        /// <summary>
        /// Sets the buttons for the state of the configuration; the generic view has none, the
        /// editor sets its own.
        /// </summary>
        public virtual void CheckForButtonEnabling()
        {
        }
    }
}
