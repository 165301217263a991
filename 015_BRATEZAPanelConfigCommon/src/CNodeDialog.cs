namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The dialog that edits the properties of one configuration node (its layout comes from the
	/// node definition's dialog file).
	/// </summary>
	public class CNodeDialog : CGeneralForm
	{
		/// <summary>
		/// The stored and shown values of a checked and an unchecked check box, set by the node control of the panel family.
		/// </summary>
		public static string CheckBoxYesValue { get; set; }

		public static string CheckBoxNoValue { get; set; }

		public static string CheckBoxYesDisplayValue { get; set; }

		public static string CheckBoxNoDisplayValue { get; set; }

		public CNodeDialog(IEnvironment oEnv, IConfigurationNode oConfigurationNode, bool bIsAdvancedDialog) : base(oEnv)
		{
			ConfigurationNode = oConfigurationNode;
			IsAdvancedDialog = bIsAdvancedDialog;
			Text = oConfigurationNode?.m_sDialogCaption ?? string.Empty;
		}

		public IConfigurationNode ConfigurationNode { get; }

		/// <summary>
		/// The advanced variant of the node's dialog is shown.
		/// </summary>
		public bool IsAdvancedDialog { get; }
	}
}
