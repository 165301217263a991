/*
 * Lists four connection states; Disconnected comes first, so it has the value zero and is the
 * enum's default.
 */
namespace MPTerminal;

internal enum ConnectionState
{
	Disconnected,
	Connecting,
	Connected,
	Disconnecting
}
