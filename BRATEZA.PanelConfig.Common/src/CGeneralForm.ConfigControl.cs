using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	public partial class CGeneralForm
	{
		/// <summary>
		/// The help topic of the dialog (a page of the configuration's help file).
		/// </summary>
		protected string m_sHelpString = string.Empty;

		/// <summary>
		/// Opens the help file of the configuration at the dialog's topic.
		/// </summary>
		protected void ShowHelp()
		{
			Help.ShowHelp(this, m_oEnv.m_sFileName, HelpNavigator.Topic, m_sHelpString);
		}
	}
}
