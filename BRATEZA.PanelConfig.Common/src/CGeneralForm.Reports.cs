namespace BRATEZA.PanelConfig.Common
{
	public partial class CGeneralForm
	{
		/// <summary>
		/// The configuration editor's window the dialog was opened from (the environment holds it
		/// under CEnvironmentClassKeys.PanelViewKey): its configuration tree and its language.
		/// </summary>
		protected CGenericFrmPanelView m_oPanelView
		{
			get { return m_oEnv?.GetObject(CEnvironmentClassKeys.PanelViewKey) as CGenericFrmPanelView; }
		}
	}
}
