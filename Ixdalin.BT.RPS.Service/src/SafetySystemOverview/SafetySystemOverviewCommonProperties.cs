/*
 * Holds shared layout constants, colours, text styles and icon folder paths for building the
 * Safety System Overview PDF with QuestPDF, plus small helpers for paging, row striping and
 * rounded-up division. It also keeps one piece of shared mutable state, AvailableCustomIcons,
 * which SetAvailableCustomIcons fills from the user's custom icon folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixdalin.BT.PDFGenerator.QuestPDF.Configurations;
using QuestPDF.Fluent;
using QuestPDF.Infrastructure;
using RAMV.GlobalSettings;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview
{   
    public static class SafetySystemOverviewCommonProperties
    {
        // Constants
        public const string CoverBackgroundColor = "#BFC0C2";
        public const string GreyBackgroundColor = "#EFEFF0";
        public const string TableBorderColor = "#FFFFFF";
        public const string TableOddRowBackgroundColor = "#DFDFE2";
        public const string TableEvenRowBackgroundColor = "#F0F1F2";
        public const string TableHeaderRowBackgroundColor = "#525F6B";
        public const int SupergraphicHeight = 13;
        public const int PageTopMargin = 0;
        public const int PageBottomMargin = 20;
        public const int PageLeftMargin = 20;
        public const int PageRightMargin = 20;
        public const int PagePadding = 0;
        public const int SectionHorizontalSpacing = 7;
        public const int SectionVerticalSpacing = 15;
        public const int TableHeaderHeight = 17;
        public const int TableRowHeight = 15;
        public const float TableBorderThickness = 0.7f;
        public const int CellLeftPadding = 5;
        public const int ImageWidth = 150;
        public const int InformationPageSectionHeightInPercentage = 30;
        public const int ImagePageSectionHeightInPercentage = 70;
        public const int NumberOfColumnsLeftSide = 4;
        public const int NumberOfColumnsRightSide = 8;
        public const string SupergraphicImage = "Ixdalin-Supergraphic.jpg";
        public const string IxdalinLogoImage = "Logo.png";
        public const string PanelImage = "Panel-FPA.png";
        public const int ParagraphTextSize = 10;
        public const string PnaRsn = "PNA/RSN";
        public const string SafetySystemOverviewTitle = "Safety System Overview";

        /// <summary>
        /// Builds the same path as DefaultIconsPath, but calls GetResourcesFolder again on every
        /// read.
        /// </summary>
        public static string ResourcesPath
        {
            get
            {
                return Path.Combine(CGlobalSettings.GetResourcesFolder(), "SafetySystemOverviewDefaultIcons");
            }
        }

        /// <summary>
        /// Stays null until SetAvailableCustomIcons has run at least once.
        /// </summary>
        internal static string[] AvailableCustomIcons { get; set; }

        // Operations
        internal static bool IsReportFirstPage(int pageNumber)
        {
            // Page numbers are treated as 1-based.
            return pageNumber == 1;
        }

        internal static string GetRowBackgroundColor(int tableRowNumber)
        {
            // Row 1 gets the odd colour and row 2 the even colour, so striping depends on whether
            // callers count from 0 or 1.
            return IsOddNumber(tableRowNumber) ? TableOddRowBackgroundColor : TableEvenRowBackgroundColor;
        }

        internal static bool IsOddNumber(int number)
        {
            // Uses "!= 0" so negative odd numbers also count as odd, since -3 % 2 is -1.
            return number % 2 != 0;
        }

        internal static int DivideUp(this int dividend, int divisor)
        {
            // Integer ceiling division: 10.DivideUp(4) is (10 + 3) / 4 = 3, and 8.DivideUp(4) is
            // 11 / 4 = 2.
            return (dividend + (divisor - 1)) / divisor;
        }

        internal static void SetAvailableCustomIcons()
        {
            // Reset first, so a missing folder leaves an empty array rather than the previous list
            // or null.
            AvailableCustomIcons = Array.Empty<string>();

            if (!Directory.Exists(CustomIconsPath))
            {
                return;
            }

            List<string> extensions = new List<string> { "png", "jpg" };

            // Only the folder's top level is scanned. Extensions are matched without the dot and
            // without regard to case, so "A.PNG" qualifies, and only bare file names are kept, not
            // full paths.
            AvailableCustomIcons = Directory
                .EnumerateFiles(CustomIconsPath, "*.*", SearchOption.TopDirectoryOnly)
                .Where(e => extensions.Contains(Path.GetExtension(e).TrimStart('.').ToLowerInvariant()))
                .Select(Path.GetFileName)
                .ToArray();
        }

        internal static string[] CustomizeIconsStringPattern = new[] { "LSN-Wiring-", "Logo" };
        
        // Attributes
        public static readonly TextStyle TableHeaderTextStyle = TextStyle.Default.FontFamily(IxdalinFontsStyle.IxdalinSubHeaderFont).FontColor("#ffffff").FontSize(10);
        public static readonly TextStyle TableRowTextStyle = TextStyle.Default.FontFamily(IxdalinFontsStyle.IxdalinParagraphFont).FontSize(10);
        public static readonly string DefaultIconsPath = Path.Combine(CGlobalSettings.GetResourcesFolder(), "SafetySystemOverviewDefaultIcons");
        /// <summary>
        /// The user's Personal special folder, not the application's resources folder.
        /// </summary>
        public static readonly string CustomIconsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "SafetySystemOverviewCustomIcons");
    }
}
