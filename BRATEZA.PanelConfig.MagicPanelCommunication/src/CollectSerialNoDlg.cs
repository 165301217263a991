using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	/// <summary>
	/// Serial numbers of a panel's devices: collects them (bUploadSerialNo false) or reads and
	/// uploads them (true) over the panel link (CUploadSerialNumber). It holds the members the tree
	/// controller uses.
	/// </summary>
	public class CollectSerialNoDlg : CGeneralForm
	{
		private readonly CTreeNodePanel m_oPanel;
		private readonly bool m_bUserRequest;

		/// <summary>True: read and upload the serial numbers; false: collect them</summary>
		public bool bUploadSerialNo;

		/// <param name="bUserRequest">true for a request of the user, false for one from the buffer</param>
		public CollectSerialNoDlg(IEnvironment oEnv, CTreeNodePanel oPanel, bool bUserRequest)
			: base(oEnv)
		{
			m_oPanel = oPanel;
			m_bUserRequest = bUserRequest;
		}
	}
}
