namespace BRATEZA.PanelConfig.Common.Domain
{
	/// <summary>
	/// The transfer-tool messages a context-menu command asks the tree controller to send after it
	/// ran (ContextMenuSelectObserverContext.TransferToolMessagesToSend). StartRadioScan starts the
	/// radio scan of a wireless gateway; its code is ours (the message codes of the panel link are
	/// not in the codebase), above the communication handler's message types.
	/// </summary>
	public enum TransferToolMessageType
	{
		StartRadioScan = 200
	}
}
