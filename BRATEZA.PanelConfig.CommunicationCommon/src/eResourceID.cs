namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// Numbers of the texts (IEnvironment.GetResource) the communication dialogs show. The
	/// codebase holds no text catalogue for them; an unknown number shows as the number itself.
	/// </summary>
	public static class eResourceID
	{
		/// <summary>Error type shown for an error reply that carries a status (a warning)</summary>
		public const int RESOURCE_ID_WARNING = 16001;

		/// <summary>Error type shown for a refusal without a known status</summary>
		public const int RESOURCE_ID_NONSPECIFIED_NACK = 16002;
	}
}
