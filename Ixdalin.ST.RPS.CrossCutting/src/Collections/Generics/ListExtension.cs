/*
 * Adds items only when Contains reports them absent. The sequence overload checks each item in
 * turn, so duplicates within the input are added once.
 */
using System.Collections.Generic;

namespace Ixdalin.ST.RPS.CrossCutting.Collections.Generics
{
    public static class ListExtension
    {
        public static void AddIfNotExists<T>(this IList<T> list, T item)
        {
            if (!list.Contains(item))
            {
                list.Add(item);
            }
        }

        public static void AddIfNotExists<T>(this IList<T> list, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                list.AddIfNotExists(item);
            }
        }
    }
}
