/*
 * Contract for sorting an array of T with a caller-supplied comparison delegate.
 */
using System;

namespace Ixdalin.ST.RPS.CrossCutting.Algorithm
{
    public interface ISortAlgorithm
    {
        T[] Perform<T>(T[] input, Comparison<T> comparer);
    }
}
