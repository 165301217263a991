using System.Collections;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	/// <summary>
	/// Detection of the devices of a panel over the panel link (the progress window is 031's
	/// CAutodetectionProgressDlg). It holds the members the tree controller uses.
	/// </summary>
	public class CAutoDetection : TransferToolMessages.CAutodetection
	{
		private readonly IConfigurationNode m_oPanel;
		private readonly bool m_bStartPanelAndConfig;
		private readonly bool m_bStartPanel;
		private readonly bool m_bWholeLsn;
		private readonly bool m_bRedundantLsn;
		private IConfigurationNode m_oModule;
		private IConfigurationNode m_oLsn;
		private ArrayList m_oNodes;

		/// <summary>Show WaringToDisplay before the detection starts</summary>
		public bool DisplayAutoDetectionWarning { get; set; }

		public string WaringToDisplay { get; set; }

		public bool SpecialModulePassportHandling { get; set; }

		public CAutoDetection(IEnvironment oEnv, IConfigurationNode oPanel, bool bStartPanelAndConfig, bool bStartPanel, bool bWholeLsn, bool bRedundantLsn)
			: base(oEnv)
		{
			m_oPanel = oPanel;
			m_bStartPanelAndConfig = bStartPanelAndConfig;
			m_bStartPanel = bStartPanel;
			m_bWholeLsn = bWholeLsn;
			m_bRedundantLsn = bRedundantLsn;
		}

		/// <summary>
		/// Continue after a slot conflict: the run ends accepted.
		/// </summary>
		public override void CompleteAutodetection()
		{
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Cancel: the run ends without taking anything over.
		/// </summary>
		public override void CancelAutodetection()
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

		/// <summary>The module, its LSN and the nodes to detect</summary>
		public void SetNodes(IConfigurationNode oModule, IConfigurationNode oLsn, ArrayList oNodes)
		{
			m_oModule = oModule;
			m_oLsn = oLsn;
			m_oNodes = oNodes;
		}
	}
}
