using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The helpers the tree controller (017) asks about LED control and LSN classic-mode devices.
	/// </summary>
	public partial class CExtendedHelperClass
	{
		/// <summary>
		/// The kind of device has a LED the panel can switch (its definition holds the LED property).
		/// </summary>
		public bool HasLedControl(IDefaultConfigurationNode oDefaultNode)
		{
			return oDefaultNode?.m_oPropertyNames != null && oDefaultNode.m_oPropertyNames.Contains(DevicePropertyName.LEDpresent.Value);
		}

		/// <summary>
		/// Before a classic-only (CL) LSN device goes below the bus: when the bus's LSN module runs
		/// in another mode (property 20080), the user is asked whether the module is switched to
		/// classic mode (LSN_CLASSIC, the first of its modes 91085); the update rules of the module
		/// run. True when the device may go below it (no CL device, already classic, or switched).
		/// bAsk false switches without asking; bSilent shows no message.
		/// </summary>
		public bool IsLSNCLPresentThenConvert(int iIndex, IDefaultConfigurationNode oDefaultNode, IConfigurationNode oBusNode, IEnvironment oEnv, bool bAsk = true, bool bSilent = false)
		{
			if (oDefaultNode == null || !IsCLTypeSensor(oDefaultNode, oEnv))
			{
				return true;
			}
			var oModule = SetSelectedPPTypeNode(oBusNode, "LSNMODULES", true);
			if (oModule == null)
			{
				return true;
			}
			var sModeProperty = oEnv.GetResource(20080);
			const string sClassic = "LSN_CLASSIC";
			if (oModule.GetPropertyRaw(sModeProperty) == sClassic)
			{
				return true;
			}
			if (bAsk && !bSilent
				&& CMessageBox.Show(oEnv.GetResource(91085).Split(';')[0] + ": " + sClassic + "?", oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return false;
			}
			var oOldProperties = (ArrayList)oModule.GetProperties().Clone();
			oModule.SetPropertySaveValue(sModeProperty, sClassic);
			oEnv.DependencyManager?.OnUpdateOfProperties(oModule, oModule.LinkedTreeNode, oOldProperties);
			oEnv.m_bConfigFileChanged = true;
			return true;
		}
	}
}
