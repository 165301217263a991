/*
 * Names two LED states; On has the value zero, so it is the default.
 */
namespace MPTerminal;

public enum LEDStatus
{
	On,
	Off
}
