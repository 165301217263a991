namespace BRATEZA.PanelConfig.Common.Extension
{
	/// <summary>
	/// A property value read as a number (CBasicHelperClass.ConvertToInt: 0 when it is none).
	/// </summary>
	public static class StringConvertExtension
	{
		public static int ConvertToInt(this string value)
		{
			return CBasicHelperClass.ConvertToInt(value);
		}
	}
}
