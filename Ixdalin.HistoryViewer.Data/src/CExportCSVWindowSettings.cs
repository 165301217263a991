/*
 * Keeps the CSV export window's last position, target directory, chosen columns, file path and
 * expanded state, and saves them per user. One shared instance lives in the static CSVsettings
 * slot and is created lazily by GetInstance. SaveData writes a given object through
 * DataContractSerializer to an isolated storage file named by CPreference.CSVExportName, replacing
 * any earlier file. GetData reads that file back. On any caught failure or a null result it falls
 * back to the shared instance, so callers get a non-null object unless GetInstance itself throws.
 * It does not store what it reads into CSVsettings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace Ixdalin.HistoryViewer.Data
{
   /// <summary>
   /// This class is used for csv exportation.
   /// </summary>
   [Serializable]
   public class CExportCSVWindowSettings
   {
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
      /// Gets or sets Navigate to Directory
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

      /// <summary>
      /// Starts as an empty list, so a fresh instance has a list to add to; the setter swaps in the
      /// caller's list reference.
      /// </summary>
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

      private String m_sFilePath;
      /// <summary>
      /// Gets or sets File Path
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

      private bool m_bIsExpanded;
      /// <summary>
      /// Gets or sets IsExpanded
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

      /// <summary>
      /// Shared instance behind GetInstance; it stays null until GetInstance runs or a caller
      /// assigns it.
      /// </summary>
      private static CExportCSVWindowSettings s_m_oCSVsettings;
      /// <summary>
      /// Gets or sets CSVsettings
      /// </summary>
      public static CExportCSVWindowSettings CSVsettings
      {
         get
         {
            return s_m_oCSVsettings;
         }
         set
         {
            s_m_oCSVsettings = value;
         }
      }


      /// <summary>
      /// This function is used to get instance
      /// </summary>
      /// <returns>CExportCSVWindowSettings</returns>
      public static CExportCSVWindowSettings GetInstance()
      {
         // Lazily creates the shared instance on first use; later calls return that same object,
         // including one assigned through CSVsettings.
         try
         {
            if(CSVsettings == null)
            {
               CSVsettings = new CExportCSVWindowSettings();
            }
         }
         catch
         {
            // Resetting before rethrowing means a failed construction leaves the slot null, so the
            // next call tries again.
            CSVsettings = null;
            throw;
         }

         return CSVsettings;
      }



      /// <summary>
      /// This function is used to saves data
      /// </summary>
      /// <param name="oData">CExportCSVWindowSettings</param>
      public static void SaveData(CExportCSVWindowSettings oData)
      {
         try
         {
            IsolatedStorageFile oIsolatedStorage = IsolatedStorageFile.GetUserStoreForAssembly();
            // FileMode.Create truncates an existing file, so the store holds only the most
            // recently saved object.
            using(Stream oStream = new IsolatedStorageFileStream(CPreference.CSVExportName, FileMode.Create, oIsolatedStorage))
            {
               // GetData builds the same serializer type, so both sides must change together when
               // fields are added or renamed.
               DataContractSerializer oSerializer = new DataContractSerializer(typeof(CExportCSVWindowSettings));

               oSerializer.WriteObject(oStream, oData);
            }
         }
         catch(IsolatedStorageException IsoStoreExc)
         {
            // Failures are shown to the user and swallowed, so the caller gets no signal that
            // saving failed.
            MessageBox.Show(IsoStoreExc.Message);
         }
         catch(IOException ioExc)
         {
            MessageBox.Show(ioExc.Message);
         }
         catch(SerializationException sExe)
         {
            MessageBox.Show(sExe.Message);
         }
         catch(Exception exc)
         {
            MessageBox.Show(exc.Message);
         }
      }

      /// <summary>
      /// This function is used to get data
      /// </summary>
      /// <returns>CExportCSVWindowSettings</returns>
      public static CExportCSVWindowSettings GetData()
      {
         CExportCSVWindowSettings oSettings = null;
         try
         {
            IsolatedStorageFile oIsolatedStorage = IsolatedStorageFile.GetUserStoreForAssembly();
            using(Stream oStream = new IsolatedStorageFileStream(CPreference.CSVExportName, FileMode.Open, oIsolatedStorage))
            {
               DataContractSerializer oSerializer = new DataContractSerializer(typeof(CExportCSVWindowSettings));

               oSettings = oSerializer.ReadObject(oStream) as CExportCSVWindowSettings;
               // A null root object falls back to the shared instance rather than returning null.
               if(oSettings == null)
                  oSettings = GetInstance();
            }
            return oSettings;
         }
         catch(IsolatedStorageException isoStoreExc)
         {
            MessageBox.Show(isoStoreExc.Message);
            return GetInstance();
         }
         catch(IOException)
         {
            // An IOException falls back silently; the other handlers show the message before
            // falling back.
            return GetInstance();
         }
         catch(SerializationException sExc)
         {
            MessageBox.Show(sExc.Message);
            return GetInstance();
         }
         catch(Exception exc)
         {
            MessageBox.Show(exc.Message);
            return GetInstance();
         }
      }
   }
}
