/*
 * Root of a report, holding its pages, header, footer and metadata.
 */
using System.Collections.Generic;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;

namespace Ixdalin.BT.PDFGenerator.Domain;

public class Report
{
    public List<BaseReportPage> Pages { get; set; }
    public BasePageElement Header { get; set; }
    public BasePageElement Footer { get; set; }
    public PdfMetadata Metadata { get; set; }

    public Report()
    {
        // Pages starts empty; Header, Footer and Metadata stay null until set.
        Pages = new List<BaseReportPage>();
    }
}
