/*
 * Implements ILogger with every method ignoring its level, exception, message and arguments and
 * returning the same instance. It can be passed wherever an ILogger is needed when nothing should
 * be written. Because each call returns this, chained calls such as logger.Info(...).Warn(...)
 * still work and never hit a null.
 */
using System;

namespace Ixdalin.ST.RPS.CrossCutting.Log
{
  public class NullLogger : ILogger
  {
    public ILogger Log(LogLevel level, string message, params object[] args) => this;
    public ILogger Log(LogLevel level, Exception exception, string message, params object[] args) => this;
    public ILogger Trace(string message, params object[] args) => this;
    public ILogger Trace(Exception exception, string message, params object[] args) => this;
    public ILogger Debug(string message, params object[] args) => this;
    public ILogger Debug(Exception exception, string message, params object[] args) => this;
    public ILogger Info(string message, params object[] args) => this;
    public ILogger Info(Exception exception, string message, params object[] args) => this;
    public ILogger Warn(string message, params object[] args) => this;
    public ILogger Warn(Exception exception, string message, params object[] args) => this;
    public ILogger Error(string message, params object[] args) => this;
    public ILogger Error(Exception exception, string message, params object[] args) => this;
    public ILogger Fatal(string message, params object[] args) => this;
    public ILogger Fatal(Exception exception, string message, params object[] args) => this;
  }
}
