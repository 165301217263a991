namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The modifiers a node definition gives one property (the attributes of the property in the
	/// definition: default value, enumeration, read-only, ...; see CXMLReadWriteKeys).
	/// </summary>
	public class CPropertyModifiers
	{
		public string PropertyName { get; set; }

		/// <summary>
		/// Default value as it is shown.
		/// </summary>
		public string DefaultValue { get; set; }

		/// <summary>
		/// Default value as it is stored ("null" stands for an empty value).
		/// </summary>
		public string DefaultRawValue { get; set; }

		/// <summary>
		/// The enumeration of allowed values, separated by ';'.
		/// </summary>
		public string Enum { get; set; }

		public bool EnumSpecified => !string.IsNullOrEmpty(Enum);

		public int EnumResourceNumber { get; set; }

		public int PropertyResourceNumber { get; set; }

		public bool ReadOnly { get; set; }

		public bool Disabled { get; set; }

		public bool AlwaysEnabled { get; set; }

		public bool SortedComboBox { get; set; }

		public bool ResetToDefault { get; set; }

		/// <summary>
		/// The property holds several values (attribute multiple).
		/// </summary>
		public bool Multiple { get; set; }

		/// <summary>
		/// The property is written even when it is disabled (attribute alwaysSave).
		/// </summary>
		public bool AlwaysSave { get; set; }

		/// <summary>
		/// The property is never written to the configuration file (attribute neverSave).
		/// </summary>
		public bool NeverSave { get; set; }

		/// <summary>
		/// The resource number of the display name of the property (attribute displayName), 0 when it has none.
		/// </summary>
		public int DisplayNameResource { get; set; }

		public bool HasDisplayName => DisplayNameResource != 0;
	}
}
