namespace Ixdalin.ST.RPS.CrossCutting.Units
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// ElectricCurrentLinqExtensions extensions for LINQ to support <see cref="IEnumerable{T}" /> of <see cref="ElectricCurrent" />
	/// </summary>
	public static class ElectricCurrentLinqExtensions
	{
		/// <summary>
		/// Calculates the Sum of a <see cref="IEnumerable{ElectricCurrent}" />.
		/// </summary>
		/// <param name="source"><see cref="IEnumerable{ElectricCurrent}" />.</param>
		/// <returns>The <see cref="ElectricCurrent" /> sum</returns>
		public static ElectricCurrent Sum(this IEnumerable<ElectricCurrent> source)
		{
			// Seeding with ElectricCurrent.Zero() makes an empty sequence sum to zero instead of
			// throwing.
			return source.Aggregate(ElectricCurrent.Zero(), (x, y) => x + y);
		}

		/// <summary>
		/// Calculates the Sum of a <see cref="IEnumerable{ElectricCurrent}" />, using the given projection method to select the <see cref="ElectricCurrent" /> from the collection to calculate the sum.
		/// </summary>
		/// <typeparam name="T">Origin type</typeparam>
		/// <param name="source"><see cref="IEnumerable{ElectricCurrent}" />.</param>
		/// <param name="selector">The projection method to select the <see cref="ElectricCurrent" /> from the collection to calculate the sum.</param>
		/// <returns>The <see cref="ElectricCurrent" /> sum</returns>
		public static ElectricCurrent Sum<T>(this IEnumerable<T> source, Func<T, ElectricCurrent> selector)
		{
			// The selector runs once per element, in order, and the results are added left to
			// right with ElectricCurrent's + operator. An empty source yields zero.
			return source.Select(selector).Aggregate(ElectricCurrent.Zero(), (x, y) => x + y);
		}
	}
}
