using System;

namespace RAMV.GlobalSettings
{
	/// <summary>
	/// Small helpers shared by the classic parts (GUIDs, date texts, time-window dates, names).
	/// </summary>
	public class CUtility
	{
		/// <summary>
		/// A new GUID in braces, upper case, as the database keys are written.
		/// </summary>
		public static string GetGUID()
		{
			return Guid.NewGuid().ToString("B").ToUpper();
		}

		/// <summary>
		/// The date in the given format, or "" for an unset date (DateTime.MinValue).
		/// </summary>
		public static string ValidateDateTime(DateTime dtValue, string sFormat)
		{
			if (dtValue == DateTime.MinValue)
			{
				return "";
			}
			return dtValue.ToString(sFormat);
		}

		/// <summary>
		/// The start and stop date-times of a time window on the day of dtNow; a window whose
		/// stop time is not after its start time ends on the next day.
		/// </summary>
		public static void CalculateStartStop(DateTime dtNow, TimeSpan tsStart, TimeSpan tsStop, ref DateTime dtStart, ref DateTime dtStop)
		{
			dtStart = dtNow.Date + tsStart;
			dtStop = dtNow.Date + tsStop;
			if (dtStop <= dtStart)
			{
				dtStop = dtStop.AddDays(1);
			}
		}

		/// <summary>
		/// The next day after dtFrom on which a time window runs: type 0 runs daily; any other
		/// type runs on the days set in the iDayOfWeek bit mask (bit 0 = Sunday ... bit 6 = Saturday).
		/// </summary>
		public static void CalculateNextProcessDate(int iType, DateTime dtFrom, int iDayOfWeek, ref DateTime dtProcessDate)
		{
			DateTime dtNext = dtFrom.AddDays(1);
			if (iType != 0 && (iDayOfWeek & 0x7F) != 0)
			{
				while ((iDayOfWeek & (1 << (int)dtNext.DayOfWeek)) == 0)
				{
					dtNext = dtNext.AddDays(1);
				}
			}
			dtProcessDate = dtNext;
		}

		/// <summary>
		/// The current culture's short time pattern (hours and minutes).
		/// </summary>
		public static string GetTimeFormatWithoutSec()
		{
			return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
		}

		/// <summary>
		/// The current culture's short date and short time patterns.
		/// </summary>
		public static string GetDateTimeFormatWithoutSec()
		{
			System.Globalization.DateTimeFormatInfo oFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
			return oFormat.ShortDatePattern + " " + oFormat.ShortTimePattern;
		}

		/// <summary>
		/// Removes control characters (tabs, line breaks) from a name typed by the user.
		/// </summary>
		public static string ConvertSpecialChars(string sText)
		{
			if (sText == null)
			{
				return sText;
			}
			System.Text.StringBuilder oBuilder = new System.Text.StringBuilder(sText.Length);
			foreach (char c in sText)
			{
				if (!char.IsControl(c))
				{
					oBuilder.Append(c);
				}
			}
			return oBuilder.ToString();
		}
	}
}
