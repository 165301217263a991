using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The display texts of the enumeration values (SI types, yes/no, modes ...) the rules compare
	/// with, as the environment holds them under CEnvironmentClassKeys.SiTypes: the texts the
	/// enumerations of the node definitions give their values ("value=text;..."); a value no
	/// enumeration names is its own text.
	/// </summary>
	public class CSiTypes : ISiTypeTranslator
	{
		private readonly IEnvironment m_oEnv;
		private Dictionary<string, string> m_oTexts;

		public CSiTypes(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		/// <summary>The display text of every value the enumerations name.</summary>
		public IReadOnlyDictionary<string, string> SiTypes
		{
			get
			{
				GetDisplayValue(string.Empty);
				return m_oTexts;
			}
		}

		public string GetDisplayValue(string value)
		{
			if (value == null)
			{
				return string.Empty;
			}
			if (m_oTexts == null)
			{
				m_oTexts = new Dictionary<string, string>();
				foreach (var oDefault in m_oEnv.m_oDefaultNodesTable.Values)
				{
					foreach (var sProperty in oDefault.m_oPropertyNames)
					{
						foreach (var oEntry in CEnumsTranslater.EnumerateEnumDefinition(oDefault.GetDefaultPropertyModifier(sProperty)?.Enum))
						{
							if (!m_oTexts.ContainsKey(oEntry.Item1))
							{
								m_oTexts[oEntry.Item1] = oEntry.Item2;
							}
						}
					}
				}
			}
			return m_oTexts.TryGetValue(value, out var sText) ? sText : value;
		}

		/// <summary>
		/// The value whose display text the text is ("NOT_FOUND" when no enumeration names it).
		/// </summary>
		public string GetSiType(string sDisplayValue)
		{
			return SiTypes.FirstOrDefault(oEntry => oEntry.Value == sDisplayValue).Key ?? "NOT_FOUND";
		}
	}
}
