namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// The node names and types the tree controller compares with, and its own message text for a
	/// command that needs the panel link when no panel answers.
	/// </summary>
	public static class CStringDef
	{
		public const string NETWORK = "NETWORK";
		public const string PANEL = "PANEL";
		public const string LSNMODULES = "LSNMODULES";
		public const string PANELMODULES = "PANELMODULES";
		public const string NoPanelConnected = "No panel is connected.";
	}

	/// <summary>
	/// The resource ids (IEnvironment.GetResource) of the property names the configuration reader/
	/// writer uses by name. The numbers are assigned here (the text tables are not shipped; 023's resource-id
	/// classes keep the 991000-999999 range for such ids): a lookup gives the caller's default.
	/// </summary>
	public static class StringEnum
	{
		/// <summary>The panel's language (its save value picks the file's encoding).</summary>
		public const int LanguageInUse = 996901;

		/// <summary>The comparison of a condition-elapse node.</summary>
		public const int IntElse = 996902;

		/// <summary>The network node's "panel ID on CAN" flag.</summary>
		public const int PanelIDCAN = 996903;
	}
}
