using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.TransferToolMessages;
using BRATEZA.PanelConfig.TransferToolMessages.Contract;

namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	/// <summary>
	/// Locate LEDs of the devices of a panel: switches a device's LED on or off over the panel
	/// link (ActivateSiLocateLedMessageProcessor). The tree's context menu uses it directly.
	/// </summary>
	public class CDetectorLEDBlinkCtrlDlg : CGeneralForm
	{
		private readonly CTreeNodePanel m_oPanel;

		public CDetectorLEDBlinkCtrlDlg(IEnvironment oEnv, CTreeNodePanel oPanel)
			: base(oEnv)
		{
			m_oPanel = oPanel;
		}

		/// <summary>
		/// Switches the locate LED of the device on or off; false when there is no panel link.
		/// </summary>
		public bool ContextMenu_ActivateLEDBlink(bool bActivate, IConfigurationNode oNode)
		{
			CMagicPanelCommunicationHandler oHandler = m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject) as CMagicPanelCommunicationHandler;
			ActivateSiLocateLedMessageProcessor oProcessor = oHandler?.GetConnectionTypeProcessor(MessageHandlerTypes.TransferTool)
				?.GetMessageProcessor(((byte)MessageTypes.ActivateSiLocateLed).ToString()) as ActivateSiLocateLedMessageProcessor;
			if (oProcessor == null)
			{
				return false;
			}
			// The panel's answer sets the device's LED state, which the tree's menu offers to switch.
			oProcessor.OnSuccessDelegate = (oSender, oData) => m_oPanel.ActivateLedNodes[oNode] = new CTreeNodePanel.ActivateLedContext
			{
				CurrentState = bActivate ? CTreeNodePanel.ActivateLedState.Active : CTreeNodePanel.ActivateLedState.Inactive
			};
			oProcessor.SendActivateLed(m_oPanel, bActivate, new List<ActivateLedItem> { oNode.ToActivateLedItem() });
			return true;
		}
	}
}
