/*
 * Assigns each keypad key a byte code; the digits 0 to 9 run from 12 to 21, so a digit's code is
 * 12 plus the digit.
 */
namespace MPTerminal;

internal enum Keypadcode : byte
{
	KEY_0 = 12,
	KEY_1 = 13,
	KEY_2 = 14,
	KEY_3 = 15,
	KEY_4 = 16,
	KEY_5 = 17,
	KEY_6 = 18,
	KEY_7 = 19,
	KEY_8 = 20,
	KEY_9 = 21,
	KEY_ARROW_LEFT = 29,
	KEY_ARROW_RIGHT = 37,
	KEY_BACK = 31,
	KEY_CODE = 35,
	KEY_ASTERIX = 38,
	KEY_HASH = 39,
	KEY_HOME = 40,
	KEY_ENTER = 42,
	KEY_EVAC = 43,
	KEY_SELECT_PANEL = 44,
	KEY_DOUBLE_ARROW = 45,
	KEY_SUPPORT = 46,
	KEY_BUZZER_OFF = 47,
	/// <summary>
	/// Holds 255, which is above every other key code here.
	/// </summary>
	KEY_INVALID = byte.MaxValue
}
