namespace Ixdalin.HistoryViewer.Data
{
   /// <summary>
   /// This class is used to add Preferences
   /// </summary>
   public static class CPreference
   {
      /// <summary>
      /// Gets CSV Export Name
      /// </summary>
      public static string CSVExportName
      {
         // Also the file name CExportCSVWindowSettings uses to save and load, so it must stay
         // stable.
         get
         {
            return "CSVExport";
         }
      }

      /// <summary>
      /// Gets pdf Export Name
      /// </summary>
      public static string PDFExportName
      {
         get
         {
            return "PDFExport";
         }
      }
      /// <summary>
      /// Gets Filter Window Name
      /// </summary>
      public static string FilterWindowSettingsName
      {
         // Also the file name CFilterWindowSettings uses to save and load, so it must stay stable.
         get
         {
            return "FilterWindowSettings";
         }
      }

      /// <summary>
      /// Gets Preferences Window Name
      /// </summary>
      public static string PreferencesWindowSettingsName
      {
         get
         {
            return "PreferencesWindowSettings";
         }
      }

      /// <summary>
      /// Gets Main Window Name
      /// </summary>
      public static string MainWindowSettingsName
      {
         get
         {
            return "MainWindowSettings";
         }
      }

      /// <summary>
      /// Gets Find Window Name
      /// </summary>
      public static string FindWindowSettingsName
      {
         get
         {
            return "FindWindowSettings";
         }
      }

      /// <summary>
      /// Gets Panel Overview Name
      /// </summary>
      public static string PanelOverviewSettingsName
      {
         get
         {
            return "PanelOverviewSettings";
         }
      }

      /// <summary>
      /// Gets Apply Filter Name
      /// </summary>
      public static string ApplyFilter
      {
         get
         {
            return "ApplyFilter";
         }
      }

      /// <summary>
      /// Gets ShowMatch Name
      /// </summary>
      public static string ShowMatch
      {
         get
         {
            return "ShowMatch";
         }
      }

      /// <summary>
      /// Gets HighLight Name
      /// </summary>
      public static string HighLight
      {
         get
         {
            return "HighLight";
         }
      }

      /// <summary>
      /// Gets CSV Format
      /// </summary>
      public static string CSVFORMAT
      {
         get
         {
            return "CSVFORMAT";
         }
      }

      /// <summary>
      /// Gets PDF Format
      /// </summary>
      public static string PDFFORMAT
      {
         get
         {
            return "PDFFORMAT";
         }
      }
   }
}
