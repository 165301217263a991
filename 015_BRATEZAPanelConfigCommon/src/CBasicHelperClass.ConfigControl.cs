namespace BRATEZA.PanelConfig.Common
{
	public partial class CBasicHelperClass
	{
		/// <summary>
		/// The text shown for a saved value of the property: the display text of an enumerated
		/// property, else the value itself.
		/// </summary>
		public string GetDispValue(string sPropertyName, IConfigurationNode oNode, string sSaveValue)
		{
			CPropertyModifiers oModifier = oNode?.m_oDefaultNode?.GetDefaultPropertyModifier(sPropertyName);
			if (oModifier != null && oModifier.EnumSpecified)
			{
				return new CEnumsTranslater(oNode.m_oDefaultNode.m_oEnv).TranslateEnums(sSaveValue, oModifier.Enum, false);
			}
			return sSaveValue;
		}
	}
}
