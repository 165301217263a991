/*
 * Holds the payloads raised with the terminal's events. Each class takes its values in the
 * constructor and exposes them through get-only properties, so a handler cannot reassign what
 * other handlers of the same event receive.
 */
using System;

namespace MPTerminal;

/// <summary>
/// Event arguments of the handlers declared in Events.cs; each carries the value its event name reports.
/// </summary>
internal class InputPermittedEventArgs : EventArgs
{
	public InputPermittedEventArgs(bool permitted) { Permitted = permitted; }

	public bool Permitted { get; }
}

internal class KeypadClickEventArgs : EventArgs
{
	public KeypadClickEventArgs(Keypadcode key) { Key = key; }

	public Keypadcode Key { get; }
}

/// <summary>
/// Unlike the other argument classes here, this one is public, so code outside this assembly can
/// use it.
/// </summary>
public class LogEntryEventArgs : EventArgs
{
	public LogEntryEventArgs(string text) { Text = text; }

	public string Text { get; }
}

internal class RTActivityEventArgs : EventArgs
{
	public RTActivityEventArgs(bool active) { Active = active; }

	public bool Active { get; }
}

internal class RTConDataEventArgs : EventArgs
{
	/// <summary>
	/// The array is stored as passed, not copied, so later changes the sender makes to it are
	/// visible to handlers.
	/// </summary>
	public RTConDataEventArgs(byte[] data) { Data = data; }

	public byte[] Data { get; }
}

internal class RTConStateEventArgs : EventArgs
{
	public RTConStateEventArgs(ConnectionState state) { State = state; }

	public ConnectionState State { get; }
}

internal class RTErrorEventArgs : EventArgs
{
	public RTErrorEventArgs(string message) { Message = message; }

	public string Message { get; }
}

internal class RTPanelPropertiesEventArgs : EventArgs
{
	/// <summary>
	/// Panel type and controller type arrive together in one event, unlike
	/// PanelTypeChangedEventArgs, which carries the panel type alone.
	/// </summary>
	public RTPanelPropertiesEventArgs(PanelTypes panelType, PanelControllerType controllerType)
	{
		PanelType = panelType;
		ControllerType = controllerType;
	}

	public PanelTypes PanelType { get; }

	public PanelControllerType ControllerType { get; }
}

internal class PanelTypeChangedEventArgs : EventArgs
{
	public PanelTypeChangedEventArgs(PanelTypes panelType) { PanelType = panelType; }

	public PanelTypes PanelType { get; }
}

internal class ReceiveEventArgs : EventArgs
{
	public ReceiveEventArgs(MessageTypes messageType, byte[] data)
	{
		MessageType = messageType;
		Data = data;
	}

	public MessageTypes MessageType { get; }

	public byte[] Data { get; }
}

internal class UpdateLEDEventArgs : EventArgs
{
	/// <summary>
	/// Index, color and status come in one event, so a handler gets all three values at once.
	/// </summary>
	public UpdateLEDEventArgs(int index, LEDColor color, LEDStatus status)
	{
		Index = index;
		Color = color;
		Status = status;
	}

	public int Index { get; }

	public LEDColor Color { get; }

	public LEDStatus Status { get; }
}
