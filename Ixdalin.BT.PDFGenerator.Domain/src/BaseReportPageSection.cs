/*
 * Describes a section of a page that holds its own elements, with a column count, a height share,
 * a grid position and content alignment defaults.
 */
using System.Collections.Generic;

namespace Ixdalin.BT.PDFGenerator.Domain;

public class BaseReportPageSection
{
    public int NumberOfColumns { get; set; } = 12;
    /// <summary>
    /// Defaults to 100; as an int, shares can only be whole percents.
    /// </summary>
    public int HeightOfUsageInPercentage { get; set; } = 100;
    public int ColumnGroupNr { get; set; }
    public int RowNumber { get; set; }
    public Structures.HorizontalAlignment ContentHorizontalAlignment { get; set; } = Structures.HorizontalAlignment.Left;
    public Structures.VerticalAlignment ContentVerticalAlignment { get; set; } = Structures.VerticalAlignment.Top;
    public List<Domain.PageElements.BasePageElement> PageElements { get; set; }

    public BaseReportPageSection()
    {
        // PageElements starts empty so callers can add to it without a null check.
        PageElements = [];
    }
}
