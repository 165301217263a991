/*
 * Builds the dataset the short report is filled from. The three tables are created by property
 * initializers, which run before the constructor body, so the constructor can add them to Tables
 * in the order Appearance, Header, Body. Rows go in through each table's Add...Row helper, whose
 * parameters follow the column order. Header and Body share a MainIndex column, and both carry a
 * StyleName column like Appearance, but no relation between them is declared in code.
 */
using System.Data;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
    /// <summary>
    /// Data of the short report, read from its template: the text styles (Appearance), the block headers (Header)
    /// and the numbered body lines of each block (Body). The column names are set here (no schema ships).
    /// </summary>
    public class ShortReport1DataTables : DataSet
    {
        public ShortReport1DataTables()
        {
            DataSetName = "ShortReport1DataTables";
            Tables.Add(Appearance);
            Tables.Add(Header);
            Tables.Add(Body);
        }

        public AppearanceDataTable Appearance { get; } = new AppearanceDataTable();

        public HeaderDataTable Header { get; } = new HeaderDataTable();

        public BodyDataTable Body { get; } = new BodyDataTable();

        public class AppearanceDataTable : DataTable
        {
            public AppearanceDataTable() : base("Appearance")
            {
                Columns.Add("StyleName", typeof(string));
                Columns.Add("FontName", typeof(string));
                Columns.Add("FontStyle", typeof(string));
                Columns.Add("FontSize", typeof(string));
                Columns.Add("FontColor", typeof(int));
            }

            public DataRow AddAppearanceRow(string sStyleName, string sFontName, string sFontStyle, string sFontSize, int iFontColor) =>
                Rows.Add(sStyleName, sFontName, sFontStyle, sFontSize, iFontColor);
        }

        public class HeaderDataTable : DataTable
        {
            public HeaderDataTable() : base("Header")
            {
                // MainIndex is a uint, so AddHeaderRow takes a uint and a negative block number
                // can't be passed; the Body rows of a block carry the same MainIndex.
                Columns.Add("MainIndex", typeof(uint));
                Columns.Add("Text", typeof(string));
                Columns.Add("StyleName", typeof(string));
            }

            public DataRow AddHeaderRow(uint iMainIndex, string sText, string sStyleName) => Rows.Add(iMainIndex, sText, sStyleName);
        }

        public class BodyDataTable : DataTable
        {
            public BodyDataTable() : base("Body")
            {
                Columns.Add("MainIndex", typeof(uint));
                // Index is text, not a number, so it keeps whatever line numbering it is given,
                // and sorting on it is textual ("10" comes before "2").
                Columns.Add("Index", typeof(string));
                Columns.Add("Text", typeof(string));
                Columns.Add("StyleName", typeof(string));
            }

            public DataRow AddBodyRow(uint iMainIndex, string sIndex, string sText, string sStyleName) => Rows.Add(iMainIndex, sIndex, sText, sStyleName);
        }
    }
}
