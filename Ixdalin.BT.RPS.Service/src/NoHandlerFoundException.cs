/*
 * A bare exception type that adds no data or behaviour to Exception.
 */
namespace Ixdalin.BT.RPS.Service;

using System;

public class NoHandlerFoundException : Exception
{
}
