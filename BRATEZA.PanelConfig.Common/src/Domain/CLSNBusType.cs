namespace BRATEZA.PanelConfig.Common.Domain
{
    /// <summary>
	/// Used to define the reference for the data bus type;
	/// </summary>
	public static class CLSNBusType
	{
		/// <summary>
		/// Constant for classic bus type.
		/// </summary>
		public const byte CLASSIC=0;

		/// <summary>
		/// Constant for classic 255 bus type.
		/// </summary>
		public const byte CLASSIC255=1;

		/// <summary>
		/// Constant for TTAP bus type.
		/// </summary>
		public const byte TTAP=2;

		/// <summary>
		/// Constant representing unknonw bus type.
		/// </summary>
		public const byte UNKNOWN = 3;
	}
}
