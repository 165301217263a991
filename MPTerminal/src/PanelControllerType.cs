/*
 * Lists panel controller kinds with explicit codes; None has the value zero, so it is the default.
 */
namespace MPTerminal;

internal enum PanelControllerType
{
	None,
	PanelController2 = 11,
	PanelController3 = 12,
	PanelController4 = 18
}
