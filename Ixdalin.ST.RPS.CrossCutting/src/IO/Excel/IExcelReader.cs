/*
 * Reads records from an Excel file into a type with a parameterless constructor, following a
 * reader configuration.
 */
using System.Collections.Generic;

namespace Ixdalin.ST.RPS.CrossCutting.IO.Excel
{
    public interface IExcelReader
    {
        IEnumerable<T> Read<T>(string filePath, ExcelReaderConfiguration excelReaderConfiguration) where T : class, new();
    }
}
