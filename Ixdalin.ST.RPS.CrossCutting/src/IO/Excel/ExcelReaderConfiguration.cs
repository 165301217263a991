namespace Ixdalin.ST.RPS.CrossCutting.IO.Excel
{
    /// <summary>
    /// The class ExcelReaderConfiguration is used to configure the ExcelReader class.
    /// Currently, it supports configuring where the reader should start reading from the excel file (i.e. after some initial meta data rows)
    /// </summary>
    public class ExcelReaderConfiguration
    {
        /// <summary>
        /// Gets or sets the start index from where the excel reader is suppose to read the cell values inside a excel file.
        /// </summary>
        public int StartRow { get; set; }
    }
}
