namespace BRATEZA.PanelConfig.TransferToolMessages
{
	/// <summary>
	/// Error statuses the transfer tool message processors tell apart.
	/// </summary>
	public static class GD
	{
		/// <summary>An error of the panel application: the reply carries a signed 16-bit parameter and a text</summary>
		public const byte ERRORSTATUS_APPLICATION = (byte)StatusTypeEnums.CMR_LUCA_ERROR;

		/// <summary>An error status without a known meaning</summary>
		public const byte ERRORSTATUS_UNKNOWN = (byte)StatusTypeEnums.CMR_ERROR;
	}
}
