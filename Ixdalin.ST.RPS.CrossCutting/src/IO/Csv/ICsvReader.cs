/*
 * Reads typed records from CSV given a file path or a StreamReader; the reader form always needs
 * an explicit CultureInfo, while for the path form it is optional.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Ixdalin.ST.RPS.CrossCutting.IO.Csv
{
    public interface ICsvReader
    {
        IEnumerable<T> Read<T>(string filePath) where T : class;

        IEnumerable<T> Read<T>(string filePath, CultureInfo culture) where T : class;

        IEnumerable<T> Read<T>(StreamReader reader, CultureInfo culture) where T : class;
    }
}
