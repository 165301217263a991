/*
 * Outcome of a request: a success flag, a result, and an error typed as an Exception subclass.
 */
using System;

namespace Ixdalin.ST.RPS.CrossCutting
{
    public interface IRequest<out TResult, out TException> where TException : Exception
    {
        bool Success { get; }

        TResult Result { get; }

        TException Error { get; }
    }
}
