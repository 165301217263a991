using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.IsolatedStorage;

namespace Ixdalin.HistoryViewer.Data
{
   /// <summary>
   /// This class is used for PDF export settings.
   /// </summary>
   [Serializable]
   public sealed class CExportPDFWindowSettings
   {
      /// <summary>
      /// The instance is created when the type is initialised, so GetInstance returns it without
      /// needing the null check except after the field is cleared.
      /// </summary>
      private static CExportPDFWindowSettings m_oSelfPointer = new CExportPDFWindowSettings();

      private Point m_oPosition;
      /// <summary>
      /// Gets or sets Position
      /// </summary>
      public Point Position
      {
         get
         {
            return m_oPosition;
         }
         set
         {
            m_oPosition = value;
         }
      }

      private String m_sDirectory;
      /// <summary>
      /// Gets or sets Document path
      /// </summary>
      public String Directory
      {
         get
         {
            return m_sDirectory;
         }
         set
         {
            m_sDirectory = value;
         }
      }

      private List<string> m_oSelectedColumns = new List<string>();
      /// <summary>
      /// Gets or sets selected columns
      /// </summary>
      public List<string> SelectedColumns
      {
         get
         {
            return m_oSelectedColumns;
         }
         set
         {
            m_oSelectedColumns = value;
         }
      }
      
      private bool m_bIsExpanded;
      /// <summary>
      /// Gets or sets Expand
      /// </summary>
      public bool IsExpanded
      {
         get
         {
            return m_bIsExpanded;
         }
         set
         {
            m_bIsExpanded = value;
         }
      }

      private String m_sFilePath;
      /// <summary>
      /// Gets or sets Place to save file
      /// </summary>
      public String FilePath
      {
         get
         {
            return m_sFilePath;
         }
         set
         {
            m_sFilePath = value;
         }
      }

      private PDFTemplate m_sTemplate;
      /// <summary>
      /// Gets or sets Template
      /// </summary>
      public PDFTemplate Template
      {
         get
         {
            return m_sTemplate;
         }
         set
         {
            m_sTemplate = value;
         }
      }

      /// <summary>
      /// this function is used to get instance for exporting pdf.
      /// </summary>
      /// <returns>CExportPDFWindowSettings</returns>
      public static CExportPDFWindowSettings GetInstance()
      {
         // Creates the instance lazily only if it is null. This is not thread-safe, so it is meant
         // for the UI thread.
         if(m_oSelfPointer == null)
         {
            m_oSelfPointer = new CExportPDFWindowSettings();
         }
         return m_oSelfPointer;
      }   

   }
}
