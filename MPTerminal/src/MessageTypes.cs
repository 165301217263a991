/*
 * Stores message type codes as bytes; the first five take 0 to 4, and the rest have explicit
 * values.
 */
namespace MPTerminal;

internal enum MessageTypes : byte
{
	Init,
	Connect,
	Disconnect,
	Login,
	Logout,
	RequestRTData = 19,
	RTData = 20,
	ConnectV2 = 37,
	InitV2 = 53,
	ConnectV3 = 54,
	LoginV2 = 55
}
