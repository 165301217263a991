namespace BRATEZA.PanelConfig.Common.Domain
{
	/// <summary>
	/// Sounders and strobes: the signalling devices of a signalling group (their node names end
	/// with _SOUNDER / _STROBE, e.g. FNX425U_SOUNDER and FNX425U_STROBE).
	/// </summary>
	public static class SignalDeviceExtension
	{
		public static bool IsSounder(this IConfigurationNode node)
		{
			return node?.GetNodeName()?.EndsWith("_SOUNDER") == true;
		}

		public static bool IsStrobe(this IConfigurationNode node)
		{
			return node?.GetNodeName()?.EndsWith("_STROBE") == true;
		}
	}
}
