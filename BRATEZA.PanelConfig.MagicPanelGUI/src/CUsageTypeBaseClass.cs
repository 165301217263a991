using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// The base of the input dialogs that choose a usage type.
	/// </summary>
	public class CUsageTypeBaseClass : CDefaultDialog
	{
		protected string m_sHelpKey;

		public CUsageTypeBaseClass(IEnvironment oEnv) : base(oEnv)
		{
		}

		/// <summary>
		/// Collects the layout's controls by name (the first of a name wins) for the usage-type rules.
		/// </summary>
		protected override void CNodeDialog_Load(object sender, EventArgs e)
		{
			base.CNodeDialog_Load(sender, e);
			foreach (var oControl in this.ControlsOf<Control>())
			{
				if (!string.IsNullOrEmpty(oControl.Name) && !m_oControlList.ContainsKey(oControl.Name))
				{
					m_oControlList.Add(oControl.Name, oControl);
				}
			}
		}

		/// <summary>
		/// The SI number or usage type changed; the derived dialogs keep the node's SI type in step.
		/// </summary>
		protected virtual void m_otxt_SiNumber_TextChanged(object sender, EventArgs e)
		{
		}
	}
}
