namespace BRATEZA.PanelConfig.MagicPanelConstants
{
	/// <summary>
	/// Summary description for CCountryBasedConstants.
	/// </summary>
	/// 
	public static class CCountryBasedConstants
	{

		/***************************************  Functions *********************************/

		// Return the resource number of a Holiday list for a given country 
		// country names are 2 char codes (eg DE, US, ...)
		public static int GetHoildayListResourceNumber(string countrySaveName)
		{
			// The comparison is exact and case sensitive, so "de" or null fall through to the
			// standard list 91095.
			if ( countrySaveName == "DE")
				return 91142;
			else if ( countrySaveName == "US")
				return 91143;
			else if ( countrySaveName == "GB")
				return 91144;
			else if ( countrySaveName == "CA")
				return 91145;
			else if ( countrySaveName == "FR")
				return 91146;
			else // default to standard Holidays
				return 91095;

		} // CCountryBasedConstants.GetHoildayListResourceNumber(string countrySaveName)

	}
}
