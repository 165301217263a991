/*
 * Builds a boolean over one value: the constructor evaluates the first condition, and each
 * AndCondition evaluates its condition even when already false and ANDs it into this instance.
 */
namespace Ixdalin.ST.RPS.CrossCutting
{
	using System;

	public class QueryExpressionBoolean<T>
	{
		private readonly T _source;

		private bool _currentValue;

		public QueryExpressionBoolean(T source, Func<T, bool> condition)
		{
			_source = source;
			_currentValue = condition(source);
		}

		public static implicit operator bool(QueryExpressionBoolean<T> source)
		{
			return source._currentValue;
		}

		public QueryExpressionBoolean<T> AndCondition(Func<T, bool> condition)
		{
			_currentValue &= condition(_source);
			return this;
		}
	}
}
