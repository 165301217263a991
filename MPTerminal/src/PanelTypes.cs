/*
 * Stores panel type codes as bytes; UnknownPanel has the value zero, so it is the default.
 */
namespace MPTerminal;

internal enum PanelTypes : byte
{
	UnknownPanel = 0,
    MagicPanel = 1,
	AvenarPanel = 2,
}
