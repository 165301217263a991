/*
 * Two immutable outcome types carry either a successful value or a failure. The constructors are
 * private, so instances come only from the static Successful and Failed factories. The
 * single-argument form fixes the error type to Exception, but its Failed takes no exception, so
 * Error is null there.
 */
using System;

namespace Ixdalin.ST.RPS.CrossCutting
{
  public sealed class Request<TResult> : IRequest<TResult, Exception>
  {
    public bool Success { get; }
    public TResult Result { get; }
    public Exception Error { get; }

    private Request(bool success, TResult result, Exception error = null)
    {
      Success = success;
      Result = result;
      Error = error;
    }

    public static Request<TResult> Successful(TResult result) => new Request<TResult>(true, result);
    public static Request<TResult> Failed() => new Request<TResult>(false, default);
  }

  public sealed class Request<TResult, TException> : IRequest<TResult, TException> where TException : Exception
  {
    public bool Success { get; }
    public TResult Result { get; }
    public TException Error { get; }

    private Request(bool success, TResult result, TException error = default)
    {
      Success = success;
      Result = result;
      Error = error;
    }

    public static Request<TResult, TException> Successful(TResult result) => new(true, result);
    /// <summary>
    /// Result stays default(TResult) on failure, for example 0 for int or null for a reference
    /// type.
    /// </summary>
    public static Request<TResult, TException> Failed(TException error) => new(false, default, error);
  }
}
