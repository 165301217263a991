/*
 * Names four LED colours; Gray has the value zero, so it is the default.
 */
namespace MPTerminal;

public enum LEDColor
{
	Gray,
	Green,
	Red,
	Yellow
}
