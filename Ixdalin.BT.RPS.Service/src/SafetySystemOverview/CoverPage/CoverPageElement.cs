/*
 * Holds the images and text that CoverPageComponent draws on the cover page; the component reads
 * each property without null checks.
 */
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using System;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.CoverPage
{
    /// <summary>
    /// Represents the cover page element.
    /// </summary>
    public class CoverPageElement : BasePageElement
    {
        /// <summary>
        /// null! only silences nullable warnings; these properties stay null until the caller
        /// assigns them.
        /// </summary>
        public byte[] SuperGraphicImage { get; set; } = null!;
        public byte[] IxdalinLogoImage { get; set; } = null!;
        public byte[] PanelImage { get; set; } = null!;
        public string CustomerName { get; set; } = null!;
        public string AuthorName { get; set; } = null!;
        public string SystemName { get; set; } = null!;
        public DateTime ReportDate { get; set; }
        }
}
