namespace BRATEZA.PanelConfig.Common
{
	public partial class CBasicHelperClass
	{
		/// <summary>
		/// The DateTime format string of a format the tool shows dates in (the CMS message log
		/// writes "hh:mm AM/PM dd/MM/yyyy"). General and ForConfiguration use the culture's own
		/// general format.
		/// </summary>
		public static string DateTimeFormat(DateTimeFormatsToBeUsed eFormat)
		{
			switch(eFormat)
			{
				case DateTimeFormatsToBeUsed.HourColonMinute_AMPM_DateSlashMonthSlashYear:
					return "hh:mm tt dd/MM/yyyy";
				default:
					return "G";
			}
		}
	}
}
