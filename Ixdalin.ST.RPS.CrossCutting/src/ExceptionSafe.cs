/*
 * Runs an action, catches any exception it throws, and hands that exception with the logger to its
 * WithLog extension.
 */
using System;
using Ixdalin.ST.RPS.CrossCutting.Log;

namespace Ixdalin.ST.RPS.CrossCutting
{
  public static class ExceptionSafe
  {
    public static void WithLog(Action closure, ILogger logger)
    {
      try
      {
        closure();
      }
      catch (Exception exception)
      {
        exception.WithLog(logger);
      }
    }
  }
}
