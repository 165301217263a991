/*
 * Lists five output states, ordered from Off through three blink speeds to On.
 */
namespace MPTerminal;

internal enum OutPortStatus
{
	Off,
	BlinkingSlow,
	BlinkingMedium,
	BlinkingFast,
	On
}
