/*
 * Gives the record classes one way to read a column: each helper returns its fallback when the
 * table lacks the column or the cell holds DBNull, and otherwise converts the cell, with Number
 * and Flag built on Text.
 */
using System;
using System.Data;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// Reads a column of a row for the records below; a missing column or DBNull gives the
	/// fallback value.
	/// </summary>
	internal static class CRowValue
	{
		internal static string Text(DataRow oRow, string sColumn, string sDefault)
		{
			if (!oRow.Table.Columns.Contains(sColumn) || oRow[sColumn] == DBNull.Value)
			{
				return sDefault;
			}
			return oRow[sColumn].ToString();
		}

		internal static int Number(DataRow oRow, string sColumn, int iDefault)
		{
			// Passing null as fallback lets a missing or DBNull cell be told apart from real text.
			string sValue = Text(oRow, sColumn, null);
			if (sValue == null)
			{
				return iDefault;
			}
			bool bValue;
			if (bool.TryParse(sValue, out bValue))
			{
				return bValue ? 1 : 0;
			}
			// Text goes through decimal so "3.0" gives 3; halves round to even, so "2.5" gives 2,
			// and non-numeric text throws.
			return Convert.ToInt32(Convert.ToDecimal(sValue.Trim(), System.Globalization.CultureInfo.InvariantCulture));
		}

		internal static bool Flag(DataRow oRow, string sColumn)
		{
			return Number(oRow, sColumn, 0) != 0;
		}

		internal static DateTime Date(DataRow oRow, string sColumn, DateTime dtDefault)
		{
			if (!oRow.Table.Columns.Contains(sColumn) || oRow[sColumn] == DBNull.Value)
			{
				return dtDefault;
			}
			if (oRow[sColumn] is DateTime)
			{
				return (DateTime)oRow[sColumn];
			}
			return DateTime.Parse(oRow[sColumn].ToString().Trim(), System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
