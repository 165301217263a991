namespace Ixdalin.BT.RPS.Service;

using System;

/// <summary>
/// An empty exception type; it carries nothing beyond what Exception itself provides.
/// </summary>
public class NoSuitableHandlerFoundException : Exception
{
}
