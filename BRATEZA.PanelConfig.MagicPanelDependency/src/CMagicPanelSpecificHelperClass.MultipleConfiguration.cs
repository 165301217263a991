using System.Collections;
using System.Linq;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The helpers of the grid that edits a property of several nodes at once (017's CMultipleConfiguration).
	/// </summary>
	public partial class CMagicPanelSpecificHelperClass
	{
		/// <summary>
		/// What a grid cell shows for a node that does not have the property of its column.
		/// </summary>
		public string NoSelection => "---";

		/// <summary>
		/// Adds the entries of the enumeration of the node's property sPropertyName to oValues: their
		/// display texts, or with bSaveValues their stored values. Nothing when the property has none.
		/// </summary>
		public void FillUpEnumValues(IConfigurationNode oNode, ArrayList oValues, string sPropertyName, bool bSaveValues)
		{
			var oModifier = oNode?.m_oDefaultNode?.GetDefaultPropertyModifier(sPropertyName);
			if (oModifier != null && oModifier.EnumSpecified)
			{
				oValues.AddRange(CEnumsTranslater.EnumerateEnumDefinition(oModifier.Enum).Select(oEntry => bSaveValues ? oEntry.Item1 : oEntry.Item2).ToArray());
			}
		}
	}
}
