/*
 * Declares the delegate types for this program's events, each taking the sender and its own
 * argument object named after the delegate.
 */
namespace MPTerminal;

internal delegate void InputPermittedEventHandler(object sender, InputPermittedEventArgs eventArg);

internal delegate void KeypadClickEventHandler(object sender, KeypadClickEventArgs eventArg);

/// <summary>
/// This is the only public delegate here, so handlers outside the assembly can subscribe to log
/// entries.
/// </summary>
public delegate void LogEntryEventHandler(object sender, LogEntryEventArgs eventArg);

internal delegate void RTActivityEventHandler(object sender, RTActivityEventArgs eventArg);

internal delegate void RTConDataEventHandler(object sender, RTConDataEventArgs eventArg);

internal delegate void RTConStateEventHandler(object sender, RTConStateEventArgs eventArg);

internal delegate void RTErrorEventHandler(object sender, RTErrorEventArgs eventArg);

internal delegate void RTPanelPropertiesEventHandler(object sender, RTPanelPropertiesEventArgs eventArg);

internal delegate void PanelTypeChangedEventHandler(object sender, PanelTypeChangedEventArgs eventArg);

internal delegate void ReceiveEventHandler(object sender, ReceiveEventArgs eventArg);

internal delegate void UpdateLEDEventHandler(object sender, UpdateLEDEventArgs eventArg);
