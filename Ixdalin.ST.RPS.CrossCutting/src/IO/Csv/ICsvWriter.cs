/*
 * Writes a sequence of records as CSV to a file path, with an overload that takes an explicit
 * CultureInfo.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Ixdalin.ST.RPS.CrossCutting.IO.Csv
{
    public interface ICsvWriter
    {
        void Write<T>(IEnumerable<T> collection, string filePath);

        void Write<T>(IEnumerable<T> collection, string filePath, CultureInfo culture);
    }
}
