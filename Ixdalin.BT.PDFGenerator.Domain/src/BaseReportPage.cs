/*
 * Describes one report page: its spacing, optional margins, loose page elements, grid sections and
 * a footer element.
 */
using System.Collections.Generic;


namespace Ixdalin.BT.PDFGenerator.Domain;

public class BaseReportPage
{
    public float HorizontalSpacing { get; set; } = 5;
    public float VerticalSpacing { get; set; } = 5;
    public float? Margin { get; set; }
    public float? TopMargin { get; set; }
    public float? BottomMargin { get; set; }
    public float? LeftMargin { get; set; }
    public float? RightMargin { get; set; }
    public List<PageElements.BasePageElement> PageElements { get; set; }
    public List<BaseReportPageSection> ReportPageSections { get; set; }
    public PageElements.BasePageElement FooterElement { get; set; }

    public BaseReportPage()
    {
        // Only PageElements starts as an empty list; ReportPageSections and FooterElement stay
        // null until set.
        PageElements = [];
    }
}
