using System;
using System.Collections.Generic;

namespace Ixdalin.ST.RPS.CrossCutting
{
    public static class EnumerableExtension
    {
        /// <summary>
        /// Runs the action on every item, in order.
        /// </summary>
        public static void ApplyAll<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }
}
