namespace BRATEZA.PanelConfig.Common
{
	public partial class CEnumsTranslater
	{
		/// <summary>
		/// The save form (the enumeration value) of a displayed text of the enumeration.
		/// </summary>
		public string TranslateEnums(string sValue, string sEnumDefinition)
		{
			return TranslateEnums(sValue, sEnumDefinition, false);
		}
	}
}
