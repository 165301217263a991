namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The special messages (CDisplayMessages.DisplaySpecialMessage) of the tasks the editor runs.
	/// </summary>
	public static class CLanguageTranslations
	{
		/// <summary>The report of a table is being made.</summary>
		public const int Task_cTabularDisplay = 2;
	}
}
