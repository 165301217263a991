using System.Collections;
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	/// <summary>
	/// Starts the radio scan of a wireless gateway on the panel (sent by the tree
	/// controller's StartRadioScan): the message carries the
	/// panel and network numbers and the gateway's logical address (gateway, bus, device, each a
	/// byte); its sequence number identifies the scan the panel answers to. Errors are reported to
	/// the user unless ShowErrors is off.
	/// </summary>
	public sealed class StartRadioScanTransferToolMessageProcessor : CTransferToolMessageProcessor
	{
		public StartRadioScanTransferToolMessageProcessor(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
			: base(oConnectionTypeProcessor, oMessageType, oEnv)
		{
		}

		public bool ShowErrors { get; set; } = true;

		protected override byte ProcessERROR(CMessageRules oMessageRules)
		{
			if (ShowErrors)
			{
				OnErrorDelegate?.Invoke(this, oMessageRules.MessageObject.StatusType, oMessageRules);
			}
			return base.ProcessERROR(oMessageRules);
		}

		public int SendStartRadioScan(CTreeNodePanel panelNode, List<string> logicalAddress)
		{
			var oArray = new ArrayList();
			byte sequenceNumber = 0;
			m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref sequenceNumber);
			oArray.Add(panelNode?.ConnectionPanelNo ?? m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
			oArray.Add(panelNode?.ConnectionNetworkNo ?? m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
			foreach (var sPart in logicalAddress)
			{
				oArray.Add(System.Convert.ToByte(sPart));
			}
			m_oConnectionTypeProcessor.NodeMsgMap.AddEntry(sequenceNumber, panelNode);
			SendMessage(oArray, false, sequenceNumber);
			return sequenceNumber;
		}
	}
}
