namespace BRATEZA.PanelConfig.TransferToolMessages
{
	/// <summary>
	/// Message codes of the transfer tool link and the panel commands of the tree's context menus
	/// (their names are the menu items' modifiers, so every member has its own value). The code
	/// names the numbers of Disconnect (2), LogOut (4), the configuration information
	/// (CMessageType.GETPANELINFO, 8) and, by the menu items that send them by number,
	/// RESET_TO_NON_MASTER and the EXPORT_BD messages (15 to 18); the other numbers are
	/// assigned here, and stubs/TransferToolPanel uses the same ones.
	/// </summary>
	public enum MessageTypes : byte
	{
		Disconnect = 2,
		Login = 3,
		LogOut = 4,
		/// <summary>Configuration to the panel (CDownloadConfig)</summary>
		Notify = 5,
		/// <summary>Configuration from the panel (CUploadConfig)</summary>
		GetConfig = 6,
		/// <summary>Reboot (CRebootMessage)</summary>
		Reset = 7,
		/// <summary>History entries into a file (CGetHistoryInformation)</summary>
		ParameterAndModules = 9,
		/// <summary>Number of history entries (CGetNoOfHistoryEntries)</summary>
		HistoryCount = 10,
		/// <summary>Device locate LEDs on or off (ActivateSiLocateLedMessageProcessor)</summary>
		ActivateSiLocateLed = 11,
		SwitchToConfig = 12,
		SwitchToFW = 13,
		ActivateMessage = 14,
		RESET_TO_NON_MASTER = 15,
		EXPORT_BD = 16,
		EXPORT_BD_SE = 17,
		EXPORT_BD_PE = 18,
		Activate_CM = 19,
		AuthenticateCM = 20,
		UploadSerialNo = 21,
		Abort = 22,
		SwitchImage = 23,
		ReportNodeStateChanges = 24,

		// Commands of the context menus that no single message answers
		Connect = 100,
		Panel_ModulelistRemote,
		GetConfigEx,
		UploadFW,
		DownloadFW,
		RemortTerminal,
		SetTime,
		CollectSerialNo,
		StopSerialNo,
		StopAndReadForNetwork,
		DetectionCompleted,
		AutoDetectionAndConfigurationTransfer,
		ModuleListDetection,
		NETWORK_KNOTEN_RESET,
		NETWORK_KNOTEN_LOGIN,
		NETWORK_KNOTEN_LOGIN_EX,
		NETWORK_KNOTEN_COMPARE_CONFIGURATION,
		NETWORK_KNOTEN_LOGOUT,
		NETWORK_KNOTEN_BEG_TASK,
		NETWORK_KNOTEN_UPLOAD,
		NETWORK_KNOTEN_STATUS,
		NETWORK_KNOTEN_SYNCHRONIZE,
		NETWORK_KNOTEN_FIRMWARE_VERSIONS,
		NETWORK_KNOTEN_HARDWARE_VERSIONS,
		NETWORK_KNOTEN_SOFTWARE_VERSIONS,
		NETWORK_KNOTEN_HISTORY,
		NETWORK_KNOTEN_COMPACT_IO_DEVICE,
		NETWORK_KNOTEN_BOOTLOADER,
		VALIDATE_CONFIG,
		SERVERNODE_RESTART_ALL_PANELS,
		TRANSFER_TOOL_DOWNLOAD_HISTORYLOG,
		TRANSFER_TOOL_TRANSFER_HISTORYLOG,
		TRANSFER_TOOL_UPLOAD_HISTORYLOG
	}
}
