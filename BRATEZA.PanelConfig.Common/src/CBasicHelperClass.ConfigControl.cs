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
				return new CEnumsTranslater(oNode.m_oDefaultNode.m_oEnv).TranslateEnums(sSaveValue, oModifier.Enum, true);
			}
			return sSaveValue;
		}

		/// <summary>
		/// The saved value of a display text of the property: the enumeration value of an enumerated
		/// property, else the text itself.
		/// </summary>
		public string GetSaveValue(string sPropertyName, IConfigurationNode oNode, string sDisplayValue)
		{
			CPropertyModifiers oModifier = oNode?.m_oDefaultNode?.GetDefaultPropertyModifier(sPropertyName);
			if (oModifier != null && oModifier.EnumSpecified)
			{
				return new CEnumsTranslater(oNode.m_oDefaultNode.m_oEnv).TranslateEnums(sDisplayValue, oModifier.Enum, false);
			}
			return sDisplayValue;
		}
	}
}
