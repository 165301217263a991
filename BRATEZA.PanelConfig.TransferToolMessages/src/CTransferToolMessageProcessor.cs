namespace BRATEZA.PanelConfig.TransferToolMessages
{
	using System.Collections.Generic;
	using BRATEZA.PanelConfig.CMSIntegration;
	using BRATEZA.PanelConfig.Common;
	using BRATEZA.PanelConfig.CommunicationCommon;
	using BRATEZA.PanelConfig.MagicPanelDataObjects;
	using BRATEZA.PanelConfig.MagicPanelDependency;

	/// <summary>
	/// Base of the transfer tool (PC to panel) message processors: the CMS link that status
	/// reports go to, the start of the data in a reply and the panel node a panel/network number
	/// pair names.
	/// </summary>
	public class CTransferToolMessageProcessor : CMessageProcessor
	{
		/// <summary>Look-ups over the panels and network nodes of the configuration</summary>
		protected CNetworkChecks m_oNetworkChecks;

		public CTransferToolMessageProcessor(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
			: base(oConnectionTypeProcessor, oMessageType, oEnv)
		{
			m_oNetworkChecks = new CNetworkChecks(oEnv);
		}

		/// <summary>
		/// The CMS communication handler while the tool runs for a CMS, else null.
		/// </summary>
		public CMagicPanelCMSHandler CMSManager
		{
			get { return m_oEnv.GetObject(CMagicPanelCMSHandler.MagicPanelCMSCommHandler) as CMagicPanelCMSHandler; }
		}

		/// <summary>
		/// Start of the data of a reply. A reply with the LUCA error status carries the error
		/// (a signed 16-bit parameter and a text) in front of its data.
		/// </summary>
		protected int ReplyDataOffsetAfterLucaError(CMessageRules oMessageRules)
		{
			int iOffset = ReplyDataOffset();
			if (oMessageRules.MessageObject.StatusType == (byte)StatusTypeEnums.CMR_LUCA_ERROR)
			{
				short iErrorParameter = 0;
				string sErrorText = "";
				iOffset = oMessageRules.GetSignedShort(ref iErrorParameter, iOffset);
				iOffset = oMessageRules.GetString(ref sErrorText, iOffset);
			}
			return iOffset;
		}

		/// <summary>
		/// A refusal of the panel is shown (the base's error dialog) with the name of its status.
		/// </summary>
		public override bool GetErrorString(ref string sErrorString, ref bool bShowError, byte iStatus)
		{
			sErrorString = ((StatusTypeEnums)iStatus).ToString();
			bShowError = true;
			return true;
		}

		/// <summary>
		/// The panel of the configuration with this panel and network number, null for none.
		/// </summary>
		protected CTreeNodePanel GetPanel(byte iPanel, byte iNetwork)
		{
			List<IConfigurationNode> oPanels = new List<IConfigurationNode>();
			m_oNetworkChecks.GetAllPanelNodes(oPanels, m_oEnv.m_oSubNodes[0]);
			foreach (IConfigurationNode oNode in oPanels)
			{
				CTreeNodePanel oPanel = oNode as CTreeNodePanel;
				if (oPanel != null && oPanel.ConnectionPanelNo == iPanel && oPanel.ConnectionNetworkNo == iNetwork)
				{
					return oPanel;
				}
			}
			return null;
		}
	}
}
