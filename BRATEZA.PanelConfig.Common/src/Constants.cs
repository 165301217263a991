/*
 * Groups fixed values: several enums of integer codes, a progress delegate type with the standard
 * event signature, and string markers.
 */
using System;

namespace BRATEZA.PanelConfig.Common {
	public enum DateTimeFormatsToBeUsed {
		General = 0,
		ForConfiguration = 1,
		HourColonMinute_AMPM_DateSlashMonthSlashYear = 2
	}

	public enum Delegates {
		OnExitDelegate = 100,
		ViewHistoryDelegate = 101,
		SelectionDelegate = 102
	}

	public delegate void DisplayProgressDelegate (object sender, EventArgs e);

	public enum ErrorType {
		Severe = 1,
		Moderate = 2,
		/// <summary>
		/// A severe error after which the caller abandons its step (the set-security dialogs close).
		/// </summary>
		TerminateApplication = 3,
		/// <summary>
		/// ERROR and Error are aliases of Severe with value 1, so calling ToString on ErrorType 1
		/// may return any one of the three names.
		/// </summary>
		ERROR = Severe,
		Error = Severe
	}

	public enum GUIRelated {
		MaxDetailsInContextMenu = 5,
		ActionPosition = 0,
		ActionOnStart = 1,
		ToShowProgressBarFor = 5
	}

	public static class General {
		/// <summary>
		/// Both not-found markers hold the same text, so comparing a value against either constant
		/// matches both.
		/// </summary>
		public const string DefaultPropertyNotFound = "NOT_FOUND";
		public const string PropertyNotFound = "NOT_FOUND";
		public const string ReadOnlyMode = "(Read only mode)";
		public const string ModifyMode = "(Modify mode)";
	}

	public enum GeneralEnums {
		LengthOfPP = 2,
		LengthOfRR = 3,
		LengthOfSimpleRR = 2,
		LengthOfQuote = 2,
		PositionAfterPP = 2,
		PositionAfterRR = 3,
		PositionAfterQuote = 1,
		/// <summary>
		/// NoRestriction and Error share int.MinValue, so a value of that number cannot tell the
		/// two cases apart.
		/// </summary>
		NoRestriction = int.MinValue,
		Error = int.MinValue,
		NotFound = -1
	}
}
