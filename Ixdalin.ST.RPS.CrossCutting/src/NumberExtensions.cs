/*
 * Adds increment while the condition holds and returns the first failing value: 3.IncrementWhile(n
 * => n < 5) returns 5.
 */
namespace Ixdalin.ST.RPS.CrossCutting
{
	using System;

	public static class NumberExtensions
	{
		public static int IncrementWhile(this int number, Func<int, bool> condition, int increment = 1)
		{
			for (; condition(number); number += increment)
			{ /*body intentionally left behind*/ }

			return number;
		}
	}
}
