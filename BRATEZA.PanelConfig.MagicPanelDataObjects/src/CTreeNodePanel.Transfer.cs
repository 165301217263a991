using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// What the panel link (transfer tool and transformer tool messages) reads and keeps on the
	/// PANEL node: its address in the panel network, the login data and the session state.
	/// </summary>
	public partial class CTreeNodePanel
	{
		/// <summary>Network group of the panel: that of its NETWORK node (0 without one)</summary>
		public byte NetGroup => (byte)((NetworkNode as CTreeNodeNetwork)?.NetGroup ?? 0);

		/// <summary>Node number of the panel in its group: that of its NETWORK node</summary>
		public byte NetNode => (byte)((NetworkNode as CTreeNodeNetwork)?.NetNode ?? 0);

		/// <summary>RSN of the panel: that of its NETWORK node</summary>
		public byte RSN => (byte)((NetworkNode as CTreeNodeNetwork)?.RSN ?? 0);

		/// <summary>Login data sent with the login to this panel</summary>
		public string LoginID { get; set; } = string.Empty;

		public string Passcode { get; set; } = string.Empty;

		public string CallBackNo { get; set; } = string.Empty;

		/// <summary>The device identity the panel reported; cleared at logout</summary>
		public object Passport { get; set; }

		/// <summary>The panel answered the login; cleared at logout</summary>
		public bool LoginReplyReceived { get; set; }

		/// <summary>Logged in: the panel has answered the login and not logged out since</summary>
		public bool IsLoggedIn => LoginReplyReceived;

		/// <summary>Reached through the panel network over another (physically connected) panel</summary>
		public bool IsLogicallyConnected { get; set; }

		/// <summary>The panel asked to end the session (logout command)</summary>
		public bool ToDisConnect { get; set; }

		/// <summary>The panel was in the last node state report of the network</summary>
		public bool NodeStateInfoReceived { get; set; }

		/// <summary>Configuration version the panel reported</summary>
		public CConfigInfoDetails ConfigurationDetails { get; } = new CConfigInfoDetails();
	}
}
