/*
 * Tries each map handler in order: one that throws NotSupportedException is skipped, the first
 * value any other returns is used, even null, and any other exception propagates. A null list
 * counts as empty, and when no handler accepts, NoSuitableHandlerFoundException is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace Ixdalin.BT.RPS.Service.Mapper
{
    /// <summary>
    /// Hands the object to the first handler that supports the pair of types.
    /// </summary>
    [RegisterAs(typeof(IMapper))]
    internal sealed class Mapper : IMapper
    {
        private readonly IMapHandler[] _handlers;

        public Mapper(IEnumerable<IMapHandler> handlers)
        {
            _handlers = handlers?.ToArray() ?? Array.Empty<IMapHandler>();
        }

        public TDestination Map<TSource, TDestination>(TSource data)
        {
            foreach (var handler in _handlers)
            {
                try
                {
                    return handler.Map<TSource, TDestination>(data);
                }
                catch (NotSupportedException)
                {
                }
            }

            throw new NoSuitableHandlerFoundException();
        }
    }
}
