namespace BRATEZA.PanelConfig.TransferToolMessages
{
	/// <summary>
	/// Numbers of the texts (IEnvironment.GetResource) the transfer tool messages name. The
	/// codebase holds no text catalogue for them; an unknown number shows as the number itself.
	/// </summary>
	public enum EResourceString
	{
		rs_ActivatePanel = 10350
	}
}

namespace BRATEZA.PanelConfig.TransferToolMessages.Resource
{
	/// <summary>
	/// Numbers of the texts of the configuration download (see EResourceString).
	/// </summary>
	public static class CStringResources
	{
		public const int IDS_UPDATE_CONFIGURATION = 10351;
		public const int IDS_UPDATING_UNIT = 10352;
		public const int IDS_DOWNLOAD_MESSAGE = 10353;
	}
}
