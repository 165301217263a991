/*
 * Writes a sequence of records to a Stream as Excel content.
 */
using System.Collections.Generic;
using System.IO;

namespace Ixdalin.ST.RPS.CrossCutting.IO.Excel
{
    public interface IExcelWriter
    {
        void Write<T>(IEnumerable<T> collection, Stream stream);
    }
}
