/*
 * Builds handler chains: priority handlers are ordered highest Priority first, then each handler
 * is linked to the one after it through SetNext, and the first is returned as the entry point.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.ST.RPS.CrossCutting.Handler
{
    public static class HandlerExtension
    {
        public static IEnumerable<IHandler<T>> Sort<T>(this IEnumerable<IHandlerPriority<T>> handlers)
            where T : class
        {
            // OrderByDescending is stable, so equal priorities keep their input order; a null
            // input becomes an empty sequence.
            IEnumerable<IHandler<T>> sortedHandlers = handlers?.OrderByDescending(handler => handler.Priority);

            return sortedHandlers ?? Enumerable.Empty<IHandler<T>>();
        }

        public static IHandler<T> CreateChain<T>(this IEnumerable<IHandler<T>> handlers) where T : class
        {
            if (handlers == null)
            {
                return null;
            }

            IHandler<T> result = null;
            IHandler<T> head = null;

            foreach (IHandler<T> handler in handlers)
            {
                if (result == null)
                {
                    result = head = handler;

                    continue;
                }

                // Handler<T>.SetNext returns the handler it links, so head tracks the tail; A, B,
                // C gives A to B to C and returns A.
                head = head.SetNext(handler);
            }

            // Null when the sequence was empty.
            return result;
        }

        public static IHandler<T> CreateChain<T>(this IEnumerable<IHandlerPriority<T>> handlers)
            where T : class
        {
            // A null list sorts to empty and so yields null.
            return handlers.Sort().CreateChain();
        }
    }
}
