using System;

namespace Ixdalin.ST.RPS.CrossCutting.Algorithm
{
    /// <summary>
    /// BubbleSort is the simplest and easiest understandable sorting algorithm.
    /// <para>
    /// How does the algorithm work:
    /// <para>
    ///     Starting from element 0 it iterates to the last element of the collection. <br />
    ///     With every iteration it compares the current element with the next element. <br />
    ///     If the current element is bigger it swaps the two elements. <br />
    ///     The algorithm will end if in one iteration no elements were swapped. <br />
    /// </para>
    /// <para> This implementation will sort elements inplace and returns the sorted collection. </para>
    /// </para>
    /// <para> You can find further information on Wikipedia: https://en.wikipedia.org/wiki/Bubble_sort </para>
    /// <para> Averace complexity: O(n^2)</para>
    /// <para> Space complexity: O(1)</para>
    /// </summary>
    public sealed class BubbleSort : ISortAlgorithm
    {
        public static ISortAlgorithm Instance { get; } = new BubbleSort();

        private BubbleSort()
        {
        }

        /// <summary>
        /// Performs Bubblesort on the input collection
        /// </summary>
        /// <typeparam name="T">Type of the collection</typeparam>
        /// <param name="input">Input collection which gets sorted</param>
        /// <param name="comparer">Comparer which gets used to count for sorting</param>
        /// <returns>Sorted collection</returns>
        public T[] Perform<T>(T[] input, Comparison<T> comparer)
        {
            // Null, single-element or comparer-less input is returned unsorted.
            if (input == null || input.Length < 2 || comparer == null)
            {
                return input;
            }

            bool loop;
            do
            {
                // The flag means "no swap happened"; the outer loop repeats until a full pass
                // makes no swap.
                loop = true;
                var max = input.Length - 1;

                for (var i = 0; i <= max; i++)
                {
                    // The last index has no neighbor to compare, so it is skipped.
                    var hasNext = i != max;

                    if (!hasNext)
                    {
                        continue;
                    }

                    if (comparer(input[i], input[i + 1]) > 0)
                    {
                        // A swap means another pass is needed.
                        loop = false;
                        var temp = input[i];
                        input[i] = input[i + 1];
                        input[i + 1] = temp;
                    }
                }

            } while (!loop);

            return input;
        }
    }
}
