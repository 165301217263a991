namespace BRATEZA.PanelConfig.Common
{
	public partial class CPropertyHolder_AutoIncr
	{
		/// <summary>The definition key of the rule (e.g. Auto_INCR_rr20016); dependency rules ask by it whether they may run.</summary>
		public string Key { get; set; }

		/// <summary>The first value a new node may get.</summary>
		public int StartsWith { get; set; }

		/// <summary>The last value a new node may get.</summary>
		public int EndsWith { get; set; }

		/// <summary>The node name, or with UniqueForNTM the type, whose nodes must not share the value.</summary>
		public string UniqueFor { get; set; }

		/// <summary>The node above the new one within which the value is unique.</summary>
		public string ScopeOfUniqueness { get; set; }

		/// <summary>Set when UniqueFor names a node type (DefaultProperties.NTM) rather than a node name.</summary>
		public bool UniqueForNTM { get; set; }

		/// <summary>Set when the lowest free value is taken instead of the one after the highest.</summary>
		public bool FillUpWithFirstAvailable { get; set; }
	}
}
