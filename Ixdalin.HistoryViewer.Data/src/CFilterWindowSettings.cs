using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Drawing;
using Ixdalin.HistoryViewer.ControlLibrary.Docking;

namespace Ixdalin.HistoryViewer.Data
{
   /// <summary>
   /// This class is used to show filter message
   /// </summary>
   [Serializable]
   public class CFilterWindowSettings
   {
      /// <summary>
      /// this for Filter window settings.
      /// </summary>
      private static CFilterWindowSettings s_m_oFilterWindowSettings;

      /// <summary>
      /// Filled in by Init for new instances. After a load, it can be null if the saved data lacked
      /// it.
      /// </summary>
      private List<int> m_oSelectedColumns;
      /// <summary>
      /// Gets or sets Selected columns
      /// </summary>
      public List<int> SelectedColumns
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

      private List<string> m_oSelectedColsValue;
      /// <summary>
      /// Gets or sets selected columns value
      /// </summary>
      public List<string> SelectedColsValue
      {
         get
         {
            return m_oSelectedColsValue;
         }
         set
         {
            m_oSelectedColsValue = value;
         }
      }

      private bool m_bIsNodeIdFilterEnabled;
      /// <summary>
      /// Gets or sets Is NodeId FilterEnabled
      /// </summary>
      public bool IsNodeIdFilterEnabled
      {
         get
         {
            return m_bIsNodeIdFilterEnabled;
         }
         set
         {
            m_bIsNodeIdFilterEnabled = value;
         }
      }

      /// <summary>
      /// The node ID range reuses CLogicalAddress rather than a separate type.
      /// </summary>
      private CLogicalAddress m_oFromNodeID;
      /// <summary>
      /// Gets or sets From Node Id
      /// </summary>
      public CLogicalAddress FromNodeID
      {
         get
         {
            return m_oFromNodeID;
         }
         set
         {
            m_oFromNodeID = value;
         }
      }

      private CLogicalAddress m_oToNodeID;
      /// <summary>
      /// Gets or sets To Node Id
      /// </summary>
      public CLogicalAddress ToNodeID
      {
         get
         {
            return m_oToNodeID;
         }
         set
         {
            m_oToNodeID = value;
         }
      }

      private bool m_bIsFilterActive;
      /// <summary>
      /// Gets or sets Is Filter
      /// </summary>
      public bool IsFilterActive
      {
         get
         {
            return m_bIsFilterActive;
         }
         set
         {
            m_bIsFilterActive = value;
         }
      }

      private bool m_bIsHighlightActive;
      /// <summary>
      /// Gets or sets Is Highlighten
      /// </summary>
      public bool IsHighlightActive
      {
         get
         {
            return m_bIsHighlightActive;
         }
         set
         {
            m_bIsHighlightActive = value;
         }
      }

      /// <summary>
      /// -1 from Init means that no filter group is expanded.
      /// </summary>
      private int m_iExpandedFilterGroup;
      /// <summary>
      /// Gets or sets Expanded Filter 
      /// </summary>
      public int ExpandedFilterGroup
      {
         get
         {
            return m_iExpandedFilterGroup;
         }
         set
         {
            m_iExpandedFilterGroup = value;
         }
      }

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

      private Size m_oSize;
      /// <summary>
      /// Gets or sets size
      /// </summary>
      public Size Size
      {
         get
         {
            return m_oSize;
         }
         set
         {
            m_oSize = value;
         }
      }

      private State m_oDockingState;
      /// <summary>
      /// Gets or sets Docking State
      /// </summary>
      public State DockingState
      {
         get
         {
            return m_oDockingState;
         }
         set
         {
            m_oDockingState = value;
         }
      }

      private bool m_bIsVisible;
      /// <summary>
      /// Gets or sets View
      /// </summary>
      public bool IsVisible
      {
         get
         {
            return m_bIsVisible;
         }
         set
         {
            m_bIsVisible = value;
         }
      }

      private bool m_bIsTimeFilterEnabled;
      /// <summary>
      /// Gets or sets Is time filter enabled
      /// </summary>
      public bool IsTimeFilterEnabled
      {
         get
         {
            return m_bIsTimeFilterEnabled;
         }
         set
         {
            m_bIsTimeFilterEnabled = value;
         }
      }

      /// <summary>
      /// Init sets both ends of the time filter to the current moment, so an enabled time filter
      /// with unchanged defaults covers an empty range.
      /// </summary>
      private DateTime m_oFromTimeFilter;
      /// <summary>
      /// Gets or sets From Time Filter
      /// </summary>
      public DateTime FromTimeFilter
      {
         get
         {
            return m_oFromTimeFilter;
         }
         set
         {
            m_oFromTimeFilter = value;
         }
      }
      /// <summary>
      /// The text form of the start time is kept beside the DateTime. It is empty from Init, and
      /// only the caller keeps the two in step.
      /// </summary>
      private string m_oFromTime = "";
      public string FromTime
      {
         get
         {
            return m_oFromTime;
         }
         set
         {
            m_oFromTime = value;
         }
      }

      private DateTime m_oToTimeFilter;
      /// <summary>
      /// Gets or sets To Time Filter
      /// </summary>
      public DateTime ToTimeFilter
      {
         get
         {
            return m_oToTimeFilter;
         }
         set
         {
            m_oToTimeFilter = value;
         }
      }
      /// <summary>
      /// The text form of the end time, which defaults to empty like FromTime.
      /// </summary>
      private string m_oToTime = "";
      public string ToTime
      {
         get
         {
            return m_oToTime;
         }
         set
         {
            m_oToTime = value;
         }
      }

      private bool m_bIsLogicalAddrFilterEnabled;
      /// <summary>
      /// Gets or sets Is logical Address Filter Enabled
      /// </summary>
      public bool IsLogicalAddrFilterEnabled
      {
         get
         {
            return m_bIsLogicalAddrFilterEnabled;
         }
         set
         {
            m_bIsLogicalAddrFilterEnabled = value;
         }
      }
      private CLogicalAddress m_oFromLogical;
      /// <summary>
      /// Gets or sets From Logical Address
      /// </summary>
      public CLogicalAddress FromLogical
      {
         get
         {
            return m_oFromLogical;
         }
         set
         {
            m_oFromLogical = value;
         }
      }

      private CLogicalAddress m_oToLogical;
      /// <summary>
      /// Gets or sets To logical Address
      /// </summary>
      public CLogicalAddress ToLogical
      {
         get
         {
            return m_oToLogical;
         }
         set
         {
            m_oToLogical = value;
         }
      }

      private bool m_bIsPhysAddrFilterEnabled;
      /// <summary>
      /// Gets or sets Is Physical Address Filter Enabled
      /// </summary>
      public bool IsPhysAddrFilterEnabled
      {
         get
         {
            return m_bIsPhysAddrFilterEnabled;
         }
         set
         {
            m_bIsPhysAddrFilterEnabled = value;
         }
      }

      private CPhysicalAddress m_oFromPhys;
      /// <summary>
      /// Gets or sets From Physical Address
      /// </summary>
      public CPhysicalAddress FromPhys
      {
         get
         {
            return m_oFromPhys;
         }
         set
         {
            m_oFromPhys = value;
         }
      }
      private CPhysicalAddress m_oToPhys;
      /// <summary>
      /// Gets or sets To Physical Address
      /// </summary>
      public CPhysicalAddress ToPhys
      {
         get
         {
            return m_oToPhys;
         }
         set
         {
            m_oToPhys = value;
         }
      }

      private bool m_bIsLabelFilterEnabled;
      /// <summary>
      /// Gets or sets Is Label Filter Enabled
      /// </summary>
      public bool IsLabelFilterEnabled
      {
         get
         {
            return m_bIsLabelFilterEnabled;
         }
         set
         {
            m_bIsLabelFilterEnabled = value;
         }
      }

      private string m_sLabelFilterString;
      /// <summary>
      /// Gets or sets Label Filter String
      /// </summary>
      public string LabelFilterString
      {
         get
         {
            return m_sLabelFilterString;
         }
         set
         {
            m_sLabelFilterString = value;
         }
      }

      private bool m_bIsOperatorFilterEnabled;
      /// <summary>
      /// Gets or sets Is Operator Filter Enabled
      /// </summary>
      public bool IsOperatorFilterEnabled
      {
         get
         {
            return m_bIsOperatorFilterEnabled;
         }
         set
         {
            m_bIsOperatorFilterEnabled = value;
         }
      }

      /// <summary>
      /// Operator selection keyed by int. The meaning of the key and value is set by the callers
      /// that fill the dictionary.
      /// </summary>
      private Dictionary<int, string> m_oSelectedOperators;
      /// <summary>
      /// Gets or sets Selected Operators
      /// </summary>
      public Dictionary<int, string> SelectedOperators
      {
         get
         {
            return m_oSelectedOperators;
         }
         set
         {
            m_oSelectedOperators = value;
         }
      }

      private bool m_bIsDeviceTypeFilterEnabled;
      /// <summary>
      /// Gets or sets Is device type Filter Enabled
      /// </summary>
      public bool IsDeviceTypeFilterEnabled
      {
         get
         {
            return m_bIsDeviceTypeFilterEnabled;
         }
         set
         {
            m_bIsDeviceTypeFilterEnabled = value;
         }
      }

      private Dictionary<int, string> m_oSelectedDeviceTypes;
      /// <summary>
      /// Gets or sets Selected device types
      /// </summary>
      public Dictionary<int, string> SelectedDeviceTypes
      {
         get
         {
            return m_oSelectedDeviceTypes;
         }
         set
         {
            m_oSelectedDeviceTypes = value;
         }
      }

      private bool m_bIsTypeFilterEnabled;
      /// <summary>
      /// Gets or sets Is Type Filter Enabled
      /// </summary>
      public bool IsTypeFilterEnabled
      {
         get
         {
            return m_bIsTypeFilterEnabled;
         }
         set
         {
            m_bIsTypeFilterEnabled = value;
         }
      }

      /// <summary>
      /// A plain int selection, which Init leaves at 0.
      /// </summary>
      private int m_iSelectedType;
      /// <summary>
      /// Gets or sets Selected Type
      /// </summary>
      public int SelectedType
      {
         get
         {
            return m_iSelectedType;
         }
         set
         {
            m_iSelectedType = value;
         }
      }

      private Dictionary<int, string> m_oSelectedEventTypes;
      /// <summary>
      /// Gets or sets Selected Event Types
      /// </summary>
      public Dictionary<int, string> SelectedEventTypes
      {
         get
         {
            return m_oSelectedEventTypes;
         }
         set
         {
            m_oSelectedEventTypes = value;
         }
      }

      private Dictionary<int, string> m_oSelectedAdminTypes;
      /// <summary>
      /// Gets or sets Selected Admin Types
      /// </summary>
      public Dictionary<int, string> SelectedAdminTypes
      {
         get
         {
            return m_oSelectedAdminTypes;
         }
         set
         {
            m_oSelectedAdminTypes = value;
         }
      }
      private Dictionary<int, string> m_oSelectedReportAdminTypes;
      /// <summary>
      /// Gets or sets Selected Report Admin Types
      /// </summary>
      public Dictionary<int, string> SelectedReportAdminTypes
      {
         get
         {
            return m_oSelectedReportAdminTypes;
         }
         set
         {
            m_oSelectedReportAdminTypes = value;
         }
      }

      /// <summary>
      /// The min/max ID and number pairs are not set by Init and start at 0. Only the Min/Max*()
      /// format methods below read them in this class.
      /// </summary>
      private int m_MaxNetID;
      /// <summary>
      /// Gets or sets Max Net Id
      /// </summary>
      public int MaxNetID
      {
         get
         {
            return m_MaxNetID;
         }
         set
         {
            m_MaxNetID = value;
         }
      }
      private int m_MaxPanelID;
      /// <summary>
      /// Gets or sets Max PanelId
      /// </summary>
      public int MaxPanelID
      {
         get
         {
            return m_MaxPanelID;
         }
         set
         {
            m_MaxPanelID = value;
         }
      }
      private int m_MinNetID;
      /// <summary>
      /// Gets or sets Min Net Id 
      /// </summary>
      public int MinNetID
      {
         get
         {
            return m_MinNetID;
         }
         set
         {
            m_MinNetID = value;
         }
      }
      private int m_MinPanelID;
      /// <summary>
      /// Gets or sets Min PanelId
      /// </summary>
      public int MinPanelID
      {
         get
         {
            return m_MinPanelID;
         }
         set
         {
            m_MinPanelID = value;
         }
      }
      private int m_MaxSINumber;
      /// <summary>
      /// Gets or sets Max SINumber
      /// </summary>
      public int MaxSINumber
      {
         get
         {
            return m_MaxSINumber;
         }
         set
         {
            m_MaxSINumber = value;
         }
      }
      private int m_MinSINumber;
      /// <summary>
      /// Gets or sets Min SINumber
      /// </summary>
      public int MinSINumber
      {
         get
         {
            return m_MinSINumber;
         }
         set
         {
            m_MinSINumber = value;
         }
      }
      private int m_MaxSubNumber;
      /// <summary>
      /// Gets or sets Max Subnumber
      /// </summary>
      public int MaxSubNumber
      {
         get
         {
            return m_MaxSubNumber;
         }
         set
         {
            m_MaxSubNumber = value;
         }
      }
      private int m_MinSubNumber;
      /// <summary>
      /// Gets or sets Min Subnumber
      /// </summary>
      public int MinSubNumber
      {
         get
         {
            return m_MinSubNumber;
         }
         set
         {
            m_MinSubNumber = value;
         }
      }
      private int m_MaxModuleNumber;
      /// <summary>
      /// Gets or sets Max Module Number
      /// </summary>
      public int MaxModuleNumber
      {
         get
         {
            return m_MaxModuleNumber;
         }
         set
         {
            m_MaxModuleNumber = value;
         }
      }
      private int m_MaxLoopNumber;
      /// <summary>
      /// Gets or sets Max Loop Number
      /// </summary>
      public int MaxLoopNumber
      {
         get
         {
            return m_MaxLoopNumber;
         }
         set
         {
            m_MaxLoopNumber = value;
         }
      }
      private int m_MaxDeviceNumber;
      /// <summary>
      /// Gets or sets Max Device Number
      /// </summary>
      public int MaxDeviceNumber
      {
         get
         {
            return m_MaxDeviceNumber;
         }
         set
         {
            m_MaxDeviceNumber = value;
         }
      }
      private int m_MaxPortNumber;
      /// <summary>
      /// Gets or sets maximum port number
      /// </summary>
      public int MaxPortNumber
      {
         get
         {
            return m_MaxPortNumber;
         }
         set
         {
            m_MaxPortNumber = value;
         }
      }
      private int m_MinModuleNumber;
      /// <summary>
      /// Gets or sets Min module 
      /// </summary>
      public int MinModuleNumber
      {
         get
         {
            return m_MinModuleNumber;
         }
         set
         {
            m_MinModuleNumber = value;
         }
      }
      private int m_MinLoopNumber;
      /// <summary>
      /// Gets or sets Min Loop Number
      /// </summary>
      public int MinLoopNumber
      {
         get
         {
            return m_MinLoopNumber;
         }
         set
         {
            m_MinLoopNumber = value;
         }
      }
      private int m_MinDeviceNumber;
      /// <summary>
      /// Gets or sets MinDeviceNumber
      /// </summary>
      public int MinDeviceNumber
      {
         get
         {
            return m_MinDeviceNumber;
         }
         set
         {
            m_MinDeviceNumber = value;
         }
      }
      private int m_MinPortNumber;
      /// <summary>
      /// Gets or sets Port Number
      /// </summary>
      public int MinPortNumber
      {
         get
         {
            return m_MinPortNumber;
         }
         set
         {
            m_MinPortNumber = value;
         }
      }

      /// <summary>
      /// Constructor for CFilterWindowSettings
      /// </summary>
      private CFilterWindowSettings()
      {
         Init();
      }

      private string m_oFilterPrevOperation;
      /// <summary>
      /// Gets or sets Filter operation
      /// </summary>
      public string FilterPrevOperation
      {
         get
         {
            return m_oFilterPrevOperation;
         }
         set
         {
            m_oFilterPrevOperation = value;
         }
      }

      private bool m_oISFirstTimeOpen;
      /// <summary>
      /// Gets or sets first time open
      /// </summary>
      public bool ISFirstTimeOpen
      {
         get
         {
            return m_oISFirstTimeOpen;
         }
         set
         {
            m_oISFirstTimeOpen = value;
         }
      }

      /// <summary>
      /// Init does not reset OnProgramStart, so its value survives a call to Init.
      /// </summary>
      private bool m_oOnProgramStart;
      /// <summary>
      /// Gets or sets On program start
      /// </summary>
      public bool OnProgramStart
      {
         get
         {
            return m_oOnProgramStart;
         }
         set
         {
            m_oOnProgramStart = value;
         }
      }

      /// <summary>
      /// This function is used to initialization for Filter window settings.
      /// </summary>
      public void Init()
      {
         m_iExpandedFilterGroup = -1;

         m_oDockingState = State.Undocked;

         m_oFromLogical = new CLogicalAddress();

         m_oFromPhys = new CPhysicalAddress();

         // DateTime.Now is local time with Kind Local. DataContractSerializer keeps the offset in
         // the saved file.
         m_oFromTimeFilter = DateTime.Now;

         // Default position and size for the window when it is first shown or floated.
         m_oPosition = new Point(271, 187);

         m_oSelectedAdminTypes = new Dictionary<int, string>();

         m_oSelectedDeviceTypes = new Dictionary<int, string>();

         m_oSelectedEventTypes = new Dictionary<int, string>();

         m_oSelectedOperators = new Dictionary<int, string>();

         m_oSelectedReportAdminTypes = new Dictionary<int, string>();

         m_oSize = new Size(744, 358);

         m_oToLogical = new CLogicalAddress();

         m_oToPhys = new CPhysicalAddress();

         m_oToTimeFilter = DateTime.Now;

         m_sLabelFilterString = "";

         m_oFromNodeID = new CLogicalAddress();

         m_oToNodeID = new CLogicalAddress();

         m_bIsDeviceTypeFilterEnabled = false;

         m_bIsFilterActive = false;

         m_bIsHighlightActive = false;

         m_bIsLabelFilterEnabled = false;

         m_bIsLogicalAddrFilterEnabled = false;

         m_bIsNodeIdFilterEnabled = false;

         m_bIsOperatorFilterEnabled = false;

         m_bIsPhysAddrFilterEnabled = false;

         m_bIsTimeFilterEnabled = false;

         m_bIsTypeFilterEnabled = false;

         m_oSelectedColumns = new List<int>();

         m_oSelectedColsValue = new List<string>();

         m_oFilterPrevOperation = "";

         m_oISFirstTimeOpen = false;
      }

      /// <summary>
      /// Gets or sets Filter Window Settings
      /// </summary>
      public static CFilterWindowSettings FilterWindowSettings
      {
         get
         {
            return s_m_oFilterWindowSettings;
         }
         set
         {
            s_m_oFilterWindowSettings = value;
         }
      }

      /// <summary>
      /// This function is used to get instance for filter settings.
      /// </summary>
      /// <returns>CFilterWindowSettings</returns>
      public static CFilterWindowSettings GetInstance()
      {
         // Lazy shared instance. This is not thread-safe, so it is meant for the UI thread.
         if(FilterWindowSettings == null)
         {
            FilterWindowSettings = new CFilterWindowSettings();
         }

         return FilterWindowSettings;
      }

      /// <summary>
      /// This function is used to return string for max node id for filter
      /// </summary>
      /// <returns>string</returns>
      public string MaxNodeId()
      {
         // The result looks like "3 - 12" for MaxNetID 3 and MaxPanelID 12. The same "a - b"
         // pattern is used by the node and logical address helpers.
         return string.Format("{0} - {1}", MaxNetID, MaxPanelID);
      }

      /// <summary>
      /// This function is used to return string for min node id for filter
      /// </summary>
      /// <returns>string</returns>
      public string MinNodeId()
      {
         return string.Format("{0} - {1}", MinNetID, MinPanelID);
      }

      /// <summary>
      /// This function is used to return string for max logical address for filter 
      /// </summary>
      /// <returns>string</returns>
      public string MaxLogicalAddress()
      {
         return string.Format("{0} - {1}", MaxSINumber, MaxSubNumber);
      }

      /// <summary>
      /// This function is used to return string for min logical Address for filter.
      /// </summary>
      /// <returns>string</returns>
      public string MinLogicalAddress()
      {
         return string.Format("{0} - {1}", MinSINumber, MinSubNumber);
      }

      /// <summary>
      /// This function is used to return string for max physical address for filter
      /// </summary>
      /// <returns>string</returns>
      public string MaxPhysicallAddress()
      {
         // Joins four parts. For example, module 1, loop 2, device 30 and port 0 give "1 - 2 - 30
         // - 0".
         return string.Format("{0} - {1} - {2} - {3}", MaxModuleNumber, MaxLoopNumber, MaxDeviceNumber, MaxPortNumber);
      }

      /// <summary>
      /// This function is used to return string for min physical address for filter.
      /// </summary>
      /// <returns>string</returns>
      public string MinPhysicallAddress()
      {
         return string.Format("{0} - {1} - {2} - {3}", MinModuleNumber, MinLoopNumber, MinDeviceNumber, MinPortNumber);
      }

      /// <summary>
      /// This function is used to save filter settings.
      /// </summary>
      /// <param name="oSettings">CFilterWindowSettings</param>
      public static void SaveData(CFilterWindowSettings oSettings)
      {
         try
         {
            IsolatedStorageFile oIsolatedStorage = IsolatedStorageFile.GetUserStoreForAssembly();
            // FileMode.Create replaces any earlier file, so the whole settings object is written
            // each time.
            using(Stream oStream = new IsolatedStorageFileStream(CPreference.FilterWindowSettingsName, FileMode.Create, oIsolatedStorage))
            {
               DataContractSerializer oSerializer = new DataContractSerializer(typeof(CFilterWindowSettings));

               oSerializer.WriteObject(oStream, oSettings);
            }
         }
         catch(IsolatedStorageException)
         {

         }
         catch(IOException)
         {

         }
         catch(SerializationException)
         {

         }
         catch(Exception exc)
         {
            MessageBox.Show(exc.Message);
         }
      }

      /// <summary>
      /// This function is used to get Filter setting data
      /// </summary>
      /// <returns>CFilterWindowSettings</returns>
      public static CFilterWindowSettings GetData()
      {
         CFilterWindowSettings oSettings = null;
         try
         {
            IsolatedStorageFile isolatedStorage = IsolatedStorageFile.GetUserStoreForAssembly();
            // FileMode.Open throws on the first run, when no file exists yet, and that is handled
            // below by using defaults.
            using(Stream oStream = new IsolatedStorageFileStream(CPreference.FilterWindowSettingsName, FileMode.Open, isolatedStorage))
            {
               DataContractSerializer oSerializer = new DataContractSerializer(typeof(CFilterWindowSettings));

               // A loaded object is returned as it is and is not stored in FilterWindowSettings,
               // so GetInstance still returns the default object unless the caller assigns the
               // result.
               oSettings = oSerializer.ReadObject(oStream) as CFilterWindowSettings;
            }

            if(oSettings == null)
            {
               oSettings = GetInstance();
            }
         }
         catch(IsolatedStorageException)
         {
            oSettings = GetInstance();
         }
         catch(IOException)
         {
            oSettings = GetInstance();
         }
         catch(SerializationException)
         {
            oSettings = GetInstance();
         }
         catch
         {
            oSettings = GetInstance();
         }

         return oSettings;
      }
   }
}
