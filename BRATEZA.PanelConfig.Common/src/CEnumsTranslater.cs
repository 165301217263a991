using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Translates stored enumeration values of node properties to their display texts (and back).
	/// An enumeration definition lists its entries separated by ';'; an entry is "value=text", or
	/// just "value" when the value is shown as it is.
	/// </summary>
	public partial class CEnumsTranslater
	{
		protected readonly IEnvironment m_oEnv;

		public CEnumsTranslater(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		/// <summary>
		/// The entries of the definition as (stored value, display text).
		/// </summary>
		public static (string, string)[] EnumerateEnumDefinition(string sEnumDefinition)
		{
			if (string.IsNullOrEmpty(sEnumDefinition))
			{
				return new (string, string)[0];
			}
			return sEnumDefinition.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(sEntry =>
				{
					var iSeparator = sEntry.IndexOf('=');
					return iSeparator < 0
						? (sEntry.Trim(), sEntry.Trim())
						: (sEntry.Substring(0, iSeparator).Trim(), sEntry.Substring(iSeparator + 1).Trim());
				})
				.ToArray();
		}

		/// <summary>
		/// The display text of a stored value, or with bTextToValue the stored value of a display
		/// text. A value the definition does not hold is given back as it is.
		/// </summary>
		public static string TranslateEnumeration(string sValue, string sEnumDefinition, bool bTextToValue)
		{
			foreach (var oEntry in EnumerateEnumDefinition(sEnumDefinition))
			{
				if (bTextToValue ? oEntry.Item2 == sValue : oEntry.Item1 == sValue)
				{
					return bTextToValue ? oEntry.Item1 : oEntry.Item2;
				}
			}
			return sValue;
		}

		/// <summary>
		/// The display text of a stored value, or without bValueToText the stored value of a
		/// display text (the other way round from TranslateEnumeration, as the callers use it).
		/// </summary>
		public string TranslateEnums(string sValue, string sEnumDefinition, bool bValueToText)
		{
			return TranslateEnumeration(sValue, sEnumDefinition, !bValueToText);
		}

		/// <summary>
		/// Fills the combo box with the entries of the definition, as PopulateComboBox, keeping the
		/// selected text where the new list still holds it.
		/// </summary>
		public void ReplaceComboBoxItems(ComboBox oComboBox, string sEnumDefinition, bool bSorted)
		{
			if (oComboBox == null)
			{
				return;
			}
			var sSelected = oComboBox.Text;
			PopulateComboBox(oComboBox, sEnumDefinition, bSorted);
			var iIndex = oComboBox.Items.IndexOf(sSelected);
			oComboBox.SelectedIndex = iIndex >= 0 ? iIndex : (oComboBox.Items.Count > 0 ? 0 : -1);
		}

		/// <summary>
		/// Fills the combo box with the entries of the definition (stored value, display text), each
		/// found by its display text too (ComboBoxExtendedItem.Equals).
		/// </summary>
		public void PopulateComboBox(ComboBox oComboBox, string sEnumDefinition, bool bSorted)
		{
			IEnumerable<(string, string)> oEntries = EnumerateEnumDefinition(sEnumDefinition);
			if (bSorted)
			{
				oEntries = oEntries.OrderBy(oEntry => oEntry.Item2, StringComparer.CurrentCulture);
			}
			oComboBox.BeginUpdate();
			oComboBox.Items.Clear();
			oComboBox.Items.AddRange(oEntries.Select(oEntry => (object)new UI.Dialog.Control.ComboBoxExtendedItem(oEntry.Item1, oEntry.Item2)).ToArray());
			oComboBox.EndUpdate();
		}
	}
}
