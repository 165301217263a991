namespace BRATEZA.PanelConfig.Common.Domain
{
	/// <summary>
	/// The transfer-tool messages a context-menu command asks the tree controller to send after it
	/// ran (ContextMenuSelectObserverContext.TransferToolMessagesToSend). StartRadioScan starts the
	/// radio scan of a wireless gateway; its code lies above the communication handler's message types.
	/// </summary>
	public enum TransferToolMessageType
	{
		StartRadioScan = 200
	}
}
