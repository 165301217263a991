using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

namespace Ixdalin.HistoryViewer.Data
{
  /// <summary>
  /// Defines the class CMainWindowSettings
  /// </summary>
  [Serializable]
  public class CMainWindowSettings
  {
    /// <summary>
    /// Variable holding the member for position
    /// </summary>
    private Point m_oPosition;
    /// <summary>
    /// Gets or sets the position
    /// </summary>
    public Point Position
    {
      get { return m_oPosition; }
      set { m_oPosition = value; }
    }

    /// <summary>
    /// Variable holding for the member size
    /// </summary>
    private Size m_oSize;
    /// <summary>
    /// Gets or sets the size
    /// </summary>
    public Size Size
    {
      get { return m_oSize; }
      set { m_oSize = value; }
    }

    /// <summary>
    /// Variable holding the member windowstate
    /// </summary>
    private FormWindowState m_oWindowState = FormWindowState.Maximized;
    /// <summary>
    /// Gets or sets the windowstate
    /// </summary>
    public FormWindowState WindowState
    {
      get { return m_oWindowState; }
      set { m_oWindowState = value; }
    }

    /// <summary>
    /// Variable holding the columnorder
    /// The key is the id of the column and the value is the corresponding order
    /// </summary>
    private Dictionary<int, int> m_oColumnOrder = new Dictionary<int, int>();
    /// <summary>
    /// Gets or sets the columnorder
    /// </summary>
    public Dictionary<int, int> ColumnOrder
    {
      // The setter accepts null, which would make later dictionary access and
      // UpdateColumnSortOrder throw.
      get { return m_oColumnOrder; }
      set { m_oColumnOrder = value; }
    }

    /// <summary>
    /// Variable holding the member columnsize
    /// </summary>
    private Dictionary<int, int> m_oColumnSize = new Dictionary<int, int>();
    /// <summary>
    /// Gets or sets the columnsize
    /// </summary>
    public Dictionary<int, int> ColumnSize
    {
      get { return m_oColumnSize; }
      set { m_oColumnSize = value; }
    }

    /// <summary>
    /// Variable holding the member default columnsize
    /// </summary>
    private Dictionary<int, int> m_oDefaultColumnSize = new Dictionary<int, int>();
    /// <summary>
    /// Gets or sets the default columnsize
    /// </summary>
    public Dictionary<int, int> DefaultColumnSize
    {
      get { return m_oDefaultColumnSize; }
      set { m_oDefaultColumnSize = value; }
    }

    /// <summary>
    /// Variable holding the member columnvisibility
    /// The key is the id of the column and the value if the corresponding column is visible or not
    /// </summary>
    private Dictionary<int, bool> m_oColumnVisibility = new Dictionary<int, bool>();
    /// <summary>
    /// Gets or sets the columnvisibility
    /// </summary>
    public Dictionary<int, bool> ColumnVisibility
    {
      get { return m_oColumnVisibility; }
      set { m_oColumnVisibility = value; }
    }

    /// <summary>
    /// Variable holding the member columnsortorder
    /// The key is the id of the column and the value is the corresponding sortorder
    /// </summary>
    private Dictionary<int, SortOrder> m_oColumnSortOrder = new Dictionary<int, SortOrder>();
    /// <summary>
    /// Gets or sets the columnsortorder
    /// </summary>
    public Dictionary<int, SortOrder> ColumnSortOrder
    {
      get { return m_oColumnSortOrder; }
      set { m_oColumnSortOrder = value; }
    }

    /// <summary>
    /// Variable holding the member isallcolumnsshown
    /// </summary>
    private bool m_oIsallColumnsShown;
    /// <summary>
    /// Gets or sets the IsallColumnsShown
    /// </summary>
    public bool IsAllColumnShown
    {
      get { return m_oIsallColumnsShown; }
      set { m_oIsallColumnsShown = value; }
    }

    /// <summary>
    /// Holds the instance of the mainsettings
    /// </summary>
    private static CMainWindowSettings s_m_oMainsettings;

    /// <summary>
    /// Gets or sets the mainsettings
    /// </summary>
    public static CMainWindowSettings Mainsettings
    {
      // This static instance is not part of the serialized data; only instance fields are written
      // by SaveData.
      get { return CMainWindowSettings.s_m_oMainsettings; }
      set { CMainWindowSettings.s_m_oMainsettings = value; }
    }

    /// <summary>
    /// Variable holding the filter tool bar location
    /// </summary>
    private Point m_oFilterToolBarPosition;
    /// <summary>
    /// Gets or Sets the member to store filter tool bar location
    /// </summary>
    public Point FilterToolBarPosition
    {
      get { return m_oFilterToolBarPosition; }
      set { m_oFilterToolBarPosition = value; }
    }

    /// <summary>
    /// Variable holding the find tool bar location
    /// </summary>
    private Point m_oFindToolBarPosition;
    /// <summary>
    /// Gets or Sets the member to store find tool bar location
    /// </summary>
    public Point FindToolBarPosition
    {
      get { return m_oFindToolBarPosition; }
      set { m_oFindToolBarPosition = value; }
    }

    /// <summary>
    /// Variable holding the standard tool bar location
    /// </summary>
    private Point m_oStandardToolBarPosition;
    /// <summary>
    /// Gets or Sets the member to store standard tool bar location
    /// </summary>
    public Point StandardToolBarPosition
    {
      get { return m_oStandardToolBarPosition; }
      set { m_oStandardToolBarPosition = value; }
    }

    /// <summary>
    /// Variable holding OnProgramStart status
    /// </summary>
    private bool m_oOnProgramStart;
    /// <summary>
    /// Gets or sets whether application is starting
    /// </summary>
    public bool OnProgramStart
    {
      get { return m_oOnProgramStart; }
      set { m_oOnProgramStart = value; }
    }

    /// <summary>
    /// Variable holding the visibility status of tool bars for given index
    /// </summary>
    private Dictionary<int, bool> m_oToolBarVisibility = new Dictionary<int, bool>();
    /// <summary>
    /// Gets or sets the visibility status of tool bars
    /// </summary>
    public Dictionary<int, bool> ToolBarVisibility
    {
      get { return m_oToolBarVisibility; }
      set { m_oToolBarVisibility = value; }
    }

    #region Public functions

    /// <summary>
    ///Returns the instance of the mainsettings
    /// </summary>
    public static CMainWindowSettings GetInstance()
    {
      // Creates the shared instance lazily on first use. There is no locking, so concurrent first
      // calls can each create and assign their own instance.
      try
      {
        if (Mainsettings == null)
        {
          Mainsettings = new CMainWindowSettings();
        }
      }
      catch
      {
        // A failed construction leaves the shared instance null, so callers must handle a null
        // result.
        Mainsettings = null;
      }
      return Mainsettings;
    }

    /// <summary>
    ///Saves the data 
    /// </summary>
    public static void SaveData(CMainWindowSettings oData)
    {
      try
      {
        IsolatedStorageFile oStorageFile = IsolatedStorageFile.GetUserStoreForAssembly();

        // FileMode.Create truncates an existing settings file, so a failure part-way through
        // serialization can leave it incomplete. The stream is closed by the using block before
        // any message box is shown.
        using (Stream oOutputStream = new IsolatedStorageFileStream(CPreference.MainWindowSettingsName,
                                                                    System.IO.FileMode.Create,
                                                                    oStorageFile)
                            )
        {
          // BinaryFormatter writes every instance field, so any field added to this class must be
          // of a serializable type. It matches by type and field name, so renaming either breaks
          // reading files that were already saved.
          IFormatter oFormatter = new BinaryFormatter();
          oFormatter.Serialize(oOutputStream, oData);
        }
      }
      catch (IsolatedStorageException oIsolatedStorageExceptionOutputPortion)
      {
        // No exception leaves this method. Every failure ends in a message box, so callers cannot
        // tell whether the save succeeded. This also means it must run where a UI message box can
        // be shown.
        System.Windows.Forms.MessageBox.Show(oIsolatedStorageExceptionOutputPortion.Message);
      }
      catch (IOException oIoException)
      {
        System.Windows.Forms.MessageBox.Show(oIoException.Message);
      }
      catch (SerializationException oSerializationException)
      {
        System.Windows.Forms.MessageBox.Show(oSerializationException.Message);
      }
      catch (Exception oException2)
      {
        System.Windows.Forms.MessageBox.Show(oException2.Message);
      }
    }

    #endregion

        /// <summary>
        /// Resets every sort entry, then sets one, so at most one column keeps a sort order. The
        /// loop walks keys 0 to Count - 1, so the dictionary's keys are expected to be exactly that
        /// contiguous range. The indexer set in the loop adds any missing key, which raises Count
        /// while the loop is still running.
        /// </summary>
        public void UpdateColumnSortOrder(int iColumnIndex, SortOrder oSortOrder)
        {
            for (int iSortOrderIndex = 0; iSortOrderIndex < m_oColumnSortOrder.Count; ++iSortOrderIndex)
            {
                m_oColumnSortOrder[iSortOrderIndex] = SortOrder.None;
            }
            // Adds the key if it is new, otherwise replaces it. A column index outside the reset
            // range is still stored, and keeps its order on the next call only if it falls inside
            // 0 to Count - 1.
            m_oColumnSortOrder[iColumnIndex] = oSortOrder;
        }
  }
}
