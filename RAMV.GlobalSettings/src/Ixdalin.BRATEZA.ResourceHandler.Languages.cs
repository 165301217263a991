using Ixdalin.ST.RPS.CrossCutting;
using System.ComponentModel;

namespace BRATEZA
{
	/// <summary>
	/// Enumeration of the languages supported by RAMV
	/// </summary>
	public enum Languages
	{
		/// <summary>
		/// English - Language id=9
		/// </summary>
		[Sortable(4)]
		[Description("R5M_LANGUAGE_2")]
		English = 9,

		/// <summary>
		/// English (USA)
		/// </summary>
		English_USA = 1033,

		/// <summary>
		/// Other spellings of English_USA used by the WPF parts (006, 043).
		/// </summary>
		English_US = English_USA,
		English_UnitedStates = English_USA,

		/// <summary>
		/// Spanish - Language id=1034
		/// </summary>
		[Sortable(13)]
		[Description("R5M_LANGUAGE_3")]
		Spanish = 1034,

		/// <summary>
		/// Swedish - Language id=1053
		/// </summary>
		[Sortable(14)]
		[Description("R5M_LANGUAGE_4")]
		Swedish = 1053,

		/// <summary>
		/// French - Language id=1036
		/// </summary>
		[Sortable(5)]
		[Description("R5M_LANGUAGE_5")]
		French = 1036,

		/// <summary>
		/// German - Language id=1031
		/// </summary>
		[Sortable(6)]
		[Description("R5M_LANGUAGE_6")]
		German = 1031,

		/// <summary>
		/// Italian - Language id=1040
		/// </summary>
		[Sortable(9)]
		[Description("R5M_LANGUAGE_7")]
		Italian = 1040,

		/// <summary>
		/// Greek - Language id=1032
		/// </summary>
		[Sortable(7)]
		[Description("R5M_LANGUAGE_8")]
		Greek = 1032,

		/// <summary>
		/// Polish - Language id=1045
		/// </summary>
		[Sortable(10)]
		[Description("R5M_LANGUAGE_10")]
		Polish = 1045,

		/// <summary>
		/// Portuguese - Language id=1046
		/// </summary>
		[Sortable(11)]
		[Description("R5M_LANGUAGE_11")]
		Portuguese = 1046,

		/// <summary>
		/// Russian - Language id=1049
		/// </summary>
		[Sortable(12)]
		[Description("R5M_LANGUAGE_9")]
		Russian = 1049,

		/// <summary>
		/// Czech - Language id=1029
		/// </summary>
		[Sortable(1)]
		[Description("R5M_LANGUAGE_12")]
		Czech = 1029,

		/// <summary>
		/// Danish - Language id=1030
		/// </summary>
		[Sortable(2)]
		[Description("R5M_LANGUAGE_13")]
		Danish = 1030,

		/// <summary>
		/// Dutch - Language id=1043
		/// </summary>
		[Sortable(3)]
		[Description("R5M_LANGUAGE_15")]
		Dutch = 1043,

		/// <summary>
		/// Hungarian - Language id=1038
		/// </summary>
		[Sortable(8)]
		[Description("R5M_LANGUAGE_14")]
		Hungarian = 1038,

		/// <summary>
		/// Turkish - Language id=1055
		/// </summary>
		[Sortable(15)]
		[Description("R5M_LANGUAGE_16")]
		Turkish = 1055,

		/// <summary>
		/// Romanian - Language id=1048
		/// </summary>
		[Sortable(16)]
		[Description("R5M_LANGUAGE_17")]
		Romanian = 1048
	}
}
