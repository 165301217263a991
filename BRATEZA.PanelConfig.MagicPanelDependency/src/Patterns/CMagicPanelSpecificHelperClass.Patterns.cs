using System.Collections;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public partial class CMagicPanelSpecificHelperClass
	{
		/// <summary>
		/// Adds the activation patterns a NAC activation offers to oPatterns, one combo item (stored
		/// value, display text) each, as the pattern property of oVisibleNode defines them; a node
		/// without that property (a NAC group module) offers those of the NAC action definition.
		/// oSelected receives the item of the pattern oNonVisibleNode holds, when it offers it.
		/// </summary>
		public void SetNACPatterns(IConfigurationNode oVisibleNode, IConfigurationNode oNonVisibleNode, ArrayList oPatterns, IEnvironment oEnv, ref object oSelected)
		{
			var oModifier = oVisibleNode?.HasProperty(DevicePropertyName.Pattern) == true
				? oVisibleNode.GetCustomPropertyModifier(DevicePropertyName.Pattern.Name)
				: oEnv?.m_oDefaultNodesTable.TryGetValue("NAC_ACTION", out var oNacAction) == true
					? oNacAction.GetDefaultPropertyModifier(DevicePropertyName.Pattern.Name)
					: null;
			var oItems = CEnumsTranslater.EnumerateEnumDefinition(oModifier?.Enum)
				.Select(oEntry => new ComboBoxExtendedItem(oEntry.Item1, oEntry.Item2))
				.ToArray();
			oPatterns.AddRange(oItems);

			var sCurrent = oNonVisibleNode?.GetPropertyRaw(DevicePropertyName.Pattern);
			oSelected = oItems.FirstOrDefault(oItem => (string)oItem.Value == sCurrent) ?? oSelected;
		}
	}
}
