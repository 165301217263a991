using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	public partial class CTreeNodeNetwork
	{
		/// <summary>The node type of the network node as it is saved ("FPA5000", "FPA5000_RK", "OPC_SERVER", ...)</summary>
		public string NodeType_SaveProperty => CBasicHelperClass.Instance.GetSaveValue(DevicePropertyName.NodeType, this);

		/// <summary>The scope of the network node as it is saved ("NETWORK", ...)</summary>
		public string Scope_SaveProperty => CBasicHelperClass.Instance.GetSaveValue(DevicePropertyName.Scope, this);
	}
}
