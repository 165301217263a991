using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Base of the dialogs of the configuration parts: a form that knows the environment of the
	/// configuration that is open.
	/// </summary>
	public partial class CGeneralForm : Form
	{
		protected IEnvironment m_oEnv;

		public CGeneralForm()
		{
		}

		public CGeneralForm(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}
	}
}
