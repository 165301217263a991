using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.ST.RPS.CrossCutting.Collections
{
    public static class ArraySubsetExtension
    {
        /// <summary>
        /// Same length and every element of this sequence appears in the other; duplicate counts
        /// are not compared, so {1,1,2} matches {1,2,2}.
        /// </summary>
        public static bool IsEquivalentTo<T>(this IEnumerable<T> self, IEnumerable<T> compareTo)
        {
            // Arrays are reused as they are; other sequences are enumerated only once.
            var first = self as T[] ?? self.ToArray();
            var second = compareTo as T[] ?? compareTo.ToArray();
            return first.Length == second.Length && !first.Except(second).Any();
        }
    }
}
