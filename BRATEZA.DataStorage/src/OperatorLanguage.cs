namespace BRATEZA.DataStorage
{
	/// <summary>
	/// An operator's language as stored in Operator.LangID: the index of the language in the
	/// operator dialog's list (the R5M_LANGUAGE_n text key minus 2).
	/// </summary>
	public enum OperatorLanguage
	{
		English = 0,
		Spanish,
		Swedish,
		French,
		German,
		Italian,
		Greek,
		Russian,
		Polish,
		Portuguese,
		Czech,
		Danish,
		Hungarian,
		Dutch,
		Turkish,
		Romanian
	}
}
