// Part of the report engine stand-in: draws a title, the column captions and the rows of a table
// on A4 pages with PDFsharp, using the TrueType fonts found on this machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal static class PdfTableWriter
    {
        private static readonly object s_oLock = new object();

        internal static void Write(string sFileName, ReportDocument oReport)
        {
            lock (s_oLock)
            {
                LocalFontResolver.Register();
                bool bLandscape = oReport.Landscape;
                string sTitle = oReport.Title;
                List<string[]> oTable = oReport.PrintedRows();
                string[] oHeaders = oTable[0];

                using (PdfDocument oDocument = new PdfDocument())
                {
                    oDocument.Info.Title = sTitle;
                    XFont oTitleFont = new XFont(LocalFontResolver.Family, 12, XFontStyleEx.Bold);
                    XFont oHeadFont = new XFont(LocalFontResolver.Family, 8, XFontStyleEx.Bold);
                    XFont oFont = new XFont(LocalFontResolver.Family, 7);
                    const double dMargin = 30, dLine = 11;
                    PdfPage oPage = null;
                    XGraphics oGfx = null;
                    double dY = 0, dColWidth = 0;
                    int iRow = 0, iRows = oTable.Count - 1;
                    do
                    {
                        if (oPage == null || dY > oPage.Height.Point - dMargin - dLine)
                        {
                            oGfx?.Dispose();
                            oPage = oDocument.AddPage();
                            oPage.Size = PageSize.A4;
                            oPage.Orientation = bLandscape ? PageOrientation.Landscape : PageOrientation.Portrait;
                            oGfx = XGraphics.FromPdfPage(oPage);
                            dY = dMargin;
                            oGfx.DrawString(sTitle ?? string.Empty, oTitleFont, XBrushes.Black, new XPoint(dMargin, dY + 12));
                            oGfx.DrawString(DateTime.Now.ToString(), oFont, XBrushes.Black, new XPoint(oPage.Width.Point - dMargin - 100, dY + 12));
                            dY += 24;
                            // Every column gets the same width, the printable width shared evenly
                            // (595 points less two 30-point margins over 5 columns gives 107
                            // each); CrystalDecisions places each field where the report layout
                            // puts it.
                            dColWidth = oHeaders.Length == 0 ? 0 : (oPage.Width.Point - 2 * dMargin) / oHeaders.Length;
                            for (int c = 0; c < oHeaders.Length; c++)
                            {
                                DrawCell(oGfx, oHeaders[c], oHeadFont, dMargin + c * dColWidth, dY, dColWidth);
                            }
                            dY += dLine;
                            oGfx.DrawLine(XPens.Black, dMargin, dY, oPage.Width.Point - dMargin, dY);
                            dY += 2;
                        }
                        if (iRow < iRows)
                        {
                            string[] oRow = oTable[iRow + 1];
                            for (int c = 0; c < oRow.Length; c++)
                            {
                                DrawCell(oGfx, oRow[c], oFont, dMargin + c * dColWidth, dY, dColWidth);
                            }
                            dY += dLine;
                        }
                        iRow++;
                    }
                    while (iRow < iRows);
                    oGfx?.Dispose();
                    oDocument.Save(sFileName);
                }
            }
        }

        private static void DrawCell(XGraphics oGfx, string sText, XFont oFont, double dX, double dY, double dWidth)
        {
            sText = sText ?? string.Empty;
            // Cut the text to the cell width.
            while (sText.Length > 1 && oGfx.MeasureString(sText, oFont).Width > dWidth - 2)
            {
                sText = sText.Substring(0, sText.Length - 1);
            }
            oGfx.DrawString(sText, oFont, XBrushes.Black, new XRect(dX + 1, dY, dWidth - 2, 11), XStringFormats.TopLeft);
        }
    }

    /// <summary>Gives PDFsharp a TrueType font of this machine (DejaVu Sans, Liberation Sans or Arial).</summary>
    internal class LocalFontResolver : IFontResolver
    {
        internal const string Family = "Report Sans";
        private static bool s_bRegistered;
        private static readonly string[] s_sRegular = { "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", "/usr/share/fonts/truetype/liberation/LiberationSans-Regular.ttf", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arial.ttf") };
        private static readonly string[] s_sBold = { "/usr/share/fonts/truetype/dejavu/DejaVuSans-Bold.ttf", "/usr/share/fonts/truetype/liberation/LiberationSans-Bold.ttf", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arialbd.ttf") };

        internal static void Register()
        {
            if (!s_bRegistered)
            {
                GlobalFontSettings.FontResolver = new LocalFontResolver();
                s_bRegistered = true;
            }
        }

        /// <summary>
        /// The family name and the italic flag are ignored, so whatever family PDFsharp asks for,
        /// it gets the one regular or bold face that GetFont reads.
        /// </summary>
        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(isBold ? "bold" : "regular");
        }

        public byte[] GetFont(string faceName)
        {
            // A bold face falls back to the first regular file found; if none of the listed files
            // exists, the export ends in FileNotFoundException.
            string sPath = (faceName == "bold" ? s_sBold : s_sRegular).FirstOrDefault(File.Exists)
                ?? s_sRegular.FirstOrDefault(File.Exists);
            if (sPath == null)
            {
                throw new FileNotFoundException("No TrueType font found for the PDF report.");
            }
            return File.ReadAllBytes(sPath);
        }
    }
}
