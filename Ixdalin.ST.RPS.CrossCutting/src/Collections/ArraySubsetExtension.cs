/*
 * Array helpers that compare sequences and find contiguous runs of elements inside an array, using
 * the default equality comparer of T. Both index searches share IsSubsetAt, which tests one
 * candidate position.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.ST.RPS.CrossCutting.Collections
{
    public static class ArraySubsetExtension
    {
        public static bool IsEquivalentTo<T>(this IEnumerable<T> self, IEnumerable<T> compareTo)
        {
            var first = self as T[] ?? self.ToArray();
            var second = compareTo as T[] ?? compareTo.ToArray();
            // Except works as a set difference, so element counts matter only through the length
            // check. For example, [1,1,2] and [1,2,2] both have length 3 and leave nothing over,
            // so they count as equivalent.
            return first.Length == second.Length && !first.Except(second).Any();
        }

        /// <summary>
        /// Index of the first occurrence of subset at or after startIndex, or -1.
        /// </summary>
        public static int IndexOfSubset<T>(this T[] self, T[] subset, int startIndex)
        {
            // A negative start index is clamped to 0. The bound stops at the last position where
            // the whole subset still fits, so a subset longer than self skips the loop and gives
            // -1. An empty subset matches at the first position tried.
            for (int i = System.Math.Max(startIndex, 0); i <= self.Length - subset.Length; i++)
            {
                if (IsSubsetAt(self, subset, i))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Index of the last occurrence of subset, or -1.
        /// </summary>
        public static int LastIndexOfSubset<T>(this T[] self, T[] subset)
        {
            // Scans backwards from the last position where the subset fits. For self of length 5
            // and a subset of length 2, the first candidate is index 3.
            for (int i = self.Length - subset.Length; i >= 0; i--)
            {
                if (IsSubsetAt(self, subset, i))
                {
                    return i;
                }
            }

            return -1;
        }

        private static bool IsSubsetAt<T>(T[] self, T[] subset, int index)
        {
            var comparer = EqualityComparer<T>.Default;

            for (int j = 0; j < subset.Length; j++)
            {
                if (!comparer.Equals(self[index + j], subset[j]))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
