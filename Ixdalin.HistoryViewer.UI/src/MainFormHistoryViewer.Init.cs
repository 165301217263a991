/*
 * Builds the main window's startup state from settings kept in the shared observer m_oObsr. For
 * the main window, preferences, find, panel overview and filter, it reads the settings object by
 * name with GetData, or creates defaults and registers them with AttachData. It then applies them
 * to the form, its tool strips and three docked panes. Order matters: the main window settings
 * must exist before the preferences block sets OnProgramStart on them, and the filter operation is
 * built from the main and find settings. The form then publishes its grid, worker, status strip
 * and tool strips to the observer for other dialogs, and any exception is logged and shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Ixdalin.HistoryViewer.Data;
using Ixdalin.HistoryViewer.Operations;
using Ixdalin.HistoryViewer.ControlLibrary;
using Ixdalin.HistoryViewer.ControlLibrary.Docking;
using System.Security.AccessControl;

namespace Ixdalin.HistoryViewer.UI
{
	/// <summary>
	/// Main Window Form
	/// </summary>
	/// <remarks>
	/// All new resources should be append after the last resource.
	/// Dont insert in the middle to avoid mismatch.
	/// </remarks>
	public partial class MainFormHistoryViewer : System.Windows.Forms.Form
	{
        # region Init

        /// <summary>
        /// All setup runs inside one try block, so an exception stops at the failing step and every
        /// later step, including the handlers attached near the end, is skipped.
        /// </summary>
        private void InitMainForm()
		{
			
			try{

                // Starts as a new empty list on every call.
                sFileNames = new List<string>();

				m_oMenuStrip.Location = new System.Drawing.Point(0,0);
				// The three tool strips sit side by side in the row at y=24 under the menu strip;
				// each X is the previous strip's Right edge, so these lines must run in this order
				// (a standard strip at x=3 and 200 wide puts the filter strip at 203).
				m_oStandardToolStrip.Location = new System.Drawing.Point(3,24);
				m_oFilterToolStrip.Location = new System.Drawing.Point(m_oStandardToolStrip.Right,24);
				m_oFindToolStrip.Location = new System.Drawing.Point(m_oFilterToolStrip.Right,24);

				// changing datagrid fonts
				m_oDataGridView.Font = new Font(m_oDataGridView.Font.FontFamily,7);
				// With a handler attached, grid formatting and parsing errors go to
				// m_oDataGridView_DataError instead of the grid's default error dialog.
				m_oDataGridView.DataError += new DataGridViewDataErrorEventHandler(m_oDataGridView_DataError);

	
				// support report and cancellation in background worker
				backgroundWorker1.WorkerReportsProgress = true;
				// Both flags must be true, or ReportProgress and CancelAsync on this worker throw
				// InvalidOperationException.
				backgroundWorker1.WorkerSupportsCancellation = true;

			
				/* a 5 way process started here
				 * 1. create all instances and attach it with observer, so that it is specific to this instance of application.
				 * 2. load setting instances from observer. If not found create them, create new storage in configuration file.
				 * 3. load settings instacnes into controls to maintain application state.
				 * 4. un initialized instances are created in next stage
				 * 5. dynamically create bind helper functions to all objects
				 */
				m_oObsr.MainForm = this;
				this.m_oHelper = new CHelper();
				// Illegel cross thread calls
				Control.CheckForIllegalCrossThreadCalls = false;
				// Main Window serialization settings
				m_oMainWindSetting = m_oObsr.GetData(CPreference.MainWindowSettingsName) as CMainWindowSettings ;

			

				// No stored main window settings, so defaults are built for nine grid columns
				// indexed 0 to 8 and attached; every later section relies on m_oMainWindSetting
				// being non-null from here on.
				if (m_oMainWindSetting == null)
				{
					m_oMainWindSetting = CMainWindowSettings.GetInstance();
					// Widths per column index, 875 in total; Dictionary.Add throws
					// ArgumentException if the returned instance already holds a key, which would
					// land in the catch below.
					m_oMainWindSetting.ColumnSize.Add(0,130);
					m_oMainWindSetting.ColumnSize.Add(1,60);
					m_oMainWindSetting.ColumnSize.Add(2,75);
					m_oMainWindSetting.ColumnSize.Add(3,75);
					m_oMainWindSetting.ColumnSize.Add(4,100);
					m_oMainWindSetting.ColumnSize.Add(5,100);
					m_oMainWindSetting.ColumnSize.Add(6,100);
					m_oMainWindSetting.ColumnSize.Add(7,60);
					m_oMainWindSetting.ColumnSize.Add(8,175);

					m_oMainWindSetting.ColumnVisibility.Add(0,true);
					m_oMainWindSetting.ColumnVisibility.Add(1,true);
					m_oMainWindSetting.ColumnVisibility.Add(2,true);
					m_oMainWindSetting.ColumnVisibility.Add(3,true);
					m_oMainWindSetting.ColumnVisibility.Add(4,true);
					m_oMainWindSetting.ColumnVisibility.Add(5,true);
					m_oMainWindSetting.ColumnVisibility.Add(6,true);
					m_oMainWindSetting.ColumnVisibility.Add(7,true);
					m_oMainWindSetting.ColumnVisibility.Add(8,true);

					// Identity mapping: each column is displayed at the position equal to its
					// index.
					m_oMainWindSetting.ColumnOrder.Add(0,0);
					m_oMainWindSetting.ColumnOrder.Add(1,1);
					m_oMainWindSetting.ColumnOrder.Add(2,2);
					m_oMainWindSetting.ColumnOrder.Add(3,3);
					m_oMainWindSetting.ColumnOrder.Add(4,4);
					m_oMainWindSetting.ColumnOrder.Add(5,5);
					m_oMainWindSetting.ColumnOrder.Add(6,6);
					m_oMainWindSetting.ColumnOrder.Add(7,7);
					m_oMainWindSetting.ColumnOrder.Add(8,8);

					// Only column 0 starts sorted, descending; the other eight are unsorted.
					m_oMainWindSetting.ColumnSortOrder.Add(0,SortOrder.Descending);
					m_oMainWindSetting.ColumnSortOrder.Add(1,SortOrder.None);
					m_oMainWindSetting.ColumnSortOrder.Add(2,SortOrder.None);
					m_oMainWindSetting.ColumnSortOrder.Add(3,SortOrder.None);
					m_oMainWindSetting.ColumnSortOrder.Add(4,SortOrder.None);
					m_oMainWindSetting.ColumnSortOrder.Add(5,SortOrder.None);
					m_oMainWindSetting.ColumnSortOrder.Add(6,SortOrder.None);
					m_oMainWindSetting.ColumnSortOrder.Add(7,SortOrder.None);
					m_oMainWindSetting.ColumnSortOrder.Add(8,SortOrder.None);

					// Copies the widths into a separate dictionary, so later resizing through
					// ColumnSize leaves these defaults intact.
					m_oMainWindSetting.DefaultColumnSize =  new Dictionary<int,int>(m_oMainWindSetting.ColumnSize);
				
					// Uses the primary screen's working area, which excludes the taskbar.
					m_oMainWindSetting.Size =  new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
					m_oStandardToolStrip.Visible = true;
					m_oFilterToolStrip.Visible = true;
					m_oFindToolStrip.Visible = true;

					m_oMainWindSetting.ToolBarVisibility.Add(0, true);
					m_oMainWindSetting.ToolBarVisibility.Add(1, true);
					m_oMainWindSetting.ToolBarVisibility.Add(2, true);

					m_oMainWindSetting.StandardToolBarPosition = new System.Drawing.Point(6,24);
					m_oMainWindSetting.FilterToolBarPosition = new System.Drawing.Point(m_oStandardToolStrip.Right,24);
					m_oMainWindSetting.FindToolBarPosition  = new System.Drawing.Point(m_oFilterToolStrip.Right,24);
					

					// Registered under the same name used by GetData, so later reads return this
					// instance.
					m_oObsr.AttachData(CPreference.MainWindowSettingsName,m_oMainWindSetting);
				}

				// Preferences settings
				m_oPrefSettings = m_oObsr.GetData(CPreference.PreferencesWindowSettingsName) as CPreferencesWindowSettings;
				// Missing preferences also set OnProgramStart on the main window settings, which
				// triggers the appearance reset at 143 and the first-open flags at 406.
				if (m_oPrefSettings == null)
				{		
					m_oPrefSettings = CPreferencesWindowSettings.GetInstance();
					m_oPrefSettings.ISFirstTimeOpen = true;
					m_oMainWindSetting.OnProgramStart = true;
		
					// The preferences window position is obtained from the observer.
					m_oPrefSettings.Position = m_oObsr.GetChildControlLocation(497, 484);

					m_oObsr.AttachData(CPreference.PreferencesWindowSettingsName,m_oPrefSettings);
				}

				// Main Window Settings
				if (m_oPrefSettings.LoadWindowAppearance)
				{
					// On program start the stored appearance is replaced by a maximized window
					// filling the working area, with all strips visible, before it is applied to
					// the form.
					if(m_oMainWindSetting.OnProgramStart == true)
					{
						m_oMainWindSetting.Position = new System.Drawing.Point(0,0);
						m_oMainWindSetting.Size		= new Size(Screen.PrimaryScreen.WorkingArea.Width,Screen.PrimaryScreen.WorkingArea.Height);
						m_oMainWindSetting.WindowState = FormWindowState.Maximized;
						m_oMainWindSetting.ToolBarVisibility[0] = true;
						m_oMainWindSetting.ToolBarVisibility[1] = true;
						m_oMainWindSetting.ToolBarVisibility[2] = true;
						m_oMainWindSetting.StandardToolBarPosition = new System.Drawing.Point(6,24);
						m_oMainWindSetting.FilterToolBarPosition = new System.Drawing.Point(m_oStandardToolStrip.Right,24);
						m_oMainWindSetting.FindToolBarPosition  = new System.Drawing.Point(m_oFilterToolStrip.Right,24);
					}
					// Copies the stored position, size and window state onto the form itself.
					this.Location = m_oMainWindSetting.Position;
					this.Size =	m_oMainWindSetting.Size;
					this.WindowState = m_oMainWindSetting.WindowState;
	
					// Relies on keys 0 to 2 being present, as they are when defaults are built
					// above; a stored object lacking them throws KeyNotFoundException, which the
					// catch handles.
					m_oStandardToolStrip.Visible = m_oMainWindSetting.ToolBarVisibility[0];
					m_oFilterToolStrip.Visible = m_oMainWindSetting.ToolBarVisibility[1];
					m_oFindToolStrip.Visible = m_oMainWindSetting.ToolBarVisibility[2];
					m_oStandardToolStrip.Location = m_oMainWindSetting.StandardToolBarPosition;
					m_oFilterToolStrip.Location = m_oMainWindSetting.FilterToolBarPosition;
					m_oFindToolStrip.Location = m_oMainWindSetting.FindToolBarPosition;
				}
				else
				{
					// When appearance is not loaded, stored window values are overwritten with
					// defaults on every start, so saved positions and sizes have no effect.
					m_oPrefSettings.ISFirstTimeOpen = true;
					m_oMainWindSetting.ToolBarVisibility[0] = true;
					m_oMainWindSetting.ToolBarVisibility[1] = true;
					m_oMainWindSetting.ToolBarVisibility[2] = true;
					m_oStandardToolStrip.Visible = m_oMainWindSetting.ToolBarVisibility[0];
					m_oFilterToolStrip.Visible = m_oMainWindSetting.ToolBarVisibility[1];
					m_oFindToolStrip.Visible = m_oMainWindSetting.ToolBarVisibility[2];
					m_oMainWindSetting.StandardToolBarPosition = new System.Drawing.Point(6,24);
					// Derived after visibility is applied at 172 to 174; Right equals Left plus
					// Width of each strip.
					m_oMainWindSetting.FilterToolBarPosition = new System.Drawing.Point(m_oStandardToolStrip.Right,24);
					m_oMainWindSetting.FindToolBarPosition  = new System.Drawing.Point(m_oFilterToolStrip.Right,24);

					m_oMainWindSetting.Position = new System.Drawing.Point(0,0);
					m_oMainWindSetting.Size		= new Size(Screen.PrimaryScreen.WorkingArea.Width,Screen.PrimaryScreen.WorkingArea.Height);
					m_oMainWindSetting.WindowState = FormWindowState.Maximized;
					this.Location = m_oMainWindSetting.Position;
					this.Size =	m_oMainWindSetting.Size;
					this.WindowState = m_oMainWindSetting.WindowState;
				}

				// Find Window settings
				m_oFindWindowSetting = m_oObsr.GetData(CPreference.FindWindowSettingsName) as CFindWindowSettings;
				// Find settings default to a 744 by 358 window that is marked as opened for the
				// first time.
				if (m_oFindWindowSetting == null)
				{
					m_oFindWindowSetting = CFindWindowSettings.GetInstance();
					m_oFindWindowSetting.ISFirstTimeOpen = true;
					m_oFindWindowSetting.OnProgramStart = false;
					m_oFindWindowSetting.Position =  m_oObsr.GetChildControlLocation(744,358);
					m_oFindWindowSetting.Size = new Size(744,358);
					m_oObsr.AttachData(CPreference.FindWindowSettingsName,m_oFindWindowSetting);
				}

                // PanelOverview Window settings
                m_oPanelOvwSettings = m_oObsr.GetData(CPreference.PanelOverviewSettingsName) as CPanelOverviewWindowSettings;
                // Same defaults as the find window: 744 by 358 and first-time open.
                if (m_oPanelOvwSettings == null)
                {
                    m_oPanelOvwSettings = CPanelOverviewWindowSettings.GetInstance();
                    m_oPanelOvwSettings.ISFirstTimeOpen = true;
                    m_oPanelOvwSettings.Position = m_oObsr.GetChildControlLocation(744, 358);
                    m_oPanelOvwSettings.Size = new Size(744, 358);
                    m_oObsr.AttachData(CPreference.PanelOverviewSettingsName, m_oPanelOvwSettings);
                }

                // Filter Settings
                // changes to field settings should be done after filter operations refer to column.
				m_oFilterSettings = m_oObsr.GetData(CPreference.FilterWindowSettingsName) as CFilterWindowSettings;
				// Built before the null check; it takes the main window and find settings, both
				// guaranteed non-null by the blocks above.
				m_oFilterOperation = new CFilterOperation(m_oObsr, m_oMainWindSetting, m_oFindWindowSetting);
				// New filter settings get a position but no explicit size here.
				if (m_oFilterSettings == null)
				{
					m_oFilterSettings = CFilterWindowSettings.GetInstance();
					m_oFilterSettings.ISFirstTimeOpen = true;
					m_oFilterSettings.OnProgramStart = false;
					m_oFilterSettings.Position = m_oObsr.GetChildControlLocation(744, 358);

					m_oObsr.AttachData(CPreference.FilterWindowSettingsName,m_oFilterSettings);
				}
				
				//If filtersettings is not selected or on program start then default values is set for filter.
				if(m_oPrefSettings.LoadFilterSettings == false || m_oFilterSettings.OnProgramStart == true )
				{
					// All filter criteria are switched off: the time range is set to now for both
					// ends, logical and node addresses are set to new objects, selections become
					// empty dictionaries, and SelectedType and ExpandedFilterGroup become -1.
					m_oFilterSettings.IsFilterActive = false;
					m_oFilterSettings.IsHighlightActive = false;
					m_oFilterSettings.ExpandedFilterGroup = -1;
					m_oFilterSettings.IsTimeFilterEnabled = false;
					m_oFilterSettings.FromTimeFilter = DateTime.Now;
					m_oFilterSettings.ToTimeFilter = DateTime.Now;
					m_oFilterSettings.IsLogicalAddrFilterEnabled = false;
					m_oFilterSettings.FromLogical = new CLogicalAddress();
					m_oFilterSettings.ToLogical = new CLogicalAddress();
					m_oFilterSettings.IsPhysAddrFilterEnabled = false;
					// Physical addresses are reset in place with SetString using '.' as separator,
					// so FromPhys and ToPhys must already be non-null objects.
					m_oFilterSettings.FromPhys.SetString("00.00.00.00",'.'); 
					m_oFilterSettings.ToPhys.SetString("00.00.00.00",'.');
					m_oFilterSettings.IsNodeIdFilterEnabled = false;
					m_oFilterSettings.FromNodeID = new CLogicalAddress();
					m_oFilterSettings.ToNodeID = new CLogicalAddress();
					m_oFilterSettings.IsLabelFilterEnabled = false;
					m_oFilterSettings.LabelFilterString = string.Empty;
					m_oFilterSettings.IsOperatorFilterEnabled = false;
					m_oFilterSettings.SelectedOperators = new Dictionary<int, string>();
					m_oFilterSettings.IsDeviceTypeFilterEnabled = false;
					m_oFilterSettings.SelectedDeviceTypes = new Dictionary<int, string>();
					m_oFilterSettings.IsTypeFilterEnabled = false;
					m_oFilterSettings.SelectedType = -1;
					m_oFilterSettings.SelectedEventTypes = new Dictionary<int, string>();
					m_oFilterSettings.SelectedAdminTypes = new Dictionary<int, string>();
					m_oFilterSettings.SelectedReportAdminTypes = new Dictionary<int, string>();
					m_oFilterSettings.FilterPrevOperation = "";
					// Cleared in place rather than replaced, so SelectedColumns must be non-null.
					m_oFilterSettings.SelectedColumns.Clear();
                    // Cleared so the reset is not triggered again by this flag on the next start.
                    m_oFilterSettings.OnProgramStart = false;
				}

				// The panel and search operations share the same observer as every other
				// component.
				m_oPanelOperations = new PanelOverviewOperations(m_oObsr);
				m_oSearchOperation = new CSearchOperation(m_oObsr);
				// One IDE-style docking manager hosts the find, filter and panel overview panes.
				oMgrFind = new DockingManager(this,VisualStyle.IDE); //creating new docking manager for find dialog

                //Series of steps to be follow in order to avoid crash.
                //Note: InnerControl has to be set before OuterControl
                this.Controls.Remove(this.statusStrip1);
                // Removing and re-adding statusStrip1 moves it to the end of the form's Controls
                // collection; InnerControl must then be assigned before OuterControl, as the note
                // above requires.
                oMgrFind.InnerControl = this.m_oDataGridView;
                this.Controls.Add(this.statusStrip1);
		        oMgrFind.OuterControl = this.statusStrip1;

				// SearchPatternChanged on the find dialog is routed to
				// oFindDlg_SearchPatternChanged.
				oFindDlg = new CFindDialog(m_oObsr);// Creating instance of find dialog
				// event triggered when filterchanged
				oFindDlg.SearchPatternChanged += new CFindDialog.mainfrmComboBox(oFindDlg_SearchPatternChanged);
				// find dialog behavior
                oFind = oMgrFind.Contents.Add(oFindDlg, m_oObsr.GetResource(10026), m_oHistoryImageList, 11);
				// With appearance loading on, the pane's auto-hide, docked and floating sizes all
				// take the stored size and location.
				if (m_oPrefSettings.LoadWindowAppearance)
				{
					oFind.AutoHideSize = m_oFindWindowSetting.Size;
					oFind.DisplaySize = m_oFindWindowSetting.Size;
					oFind.FloatingSize = m_oFindWindowSetting.Size;
					oFind.DisplayLocation = m_oFindWindowSetting.Position;
				}
				else
				{
					// Otherwise the pane is reset to 744 by 358, docked at the top, and marked
					// first-open.
					m_oFindWindowSetting.ISFirstTimeOpen = true;
					m_oFindWindowSetting.Size = new Size(744,358);
					m_oFindWindowSetting.DockState = State.DockTopMdi;
					oFind.AutoHideSize = m_oFindWindowSetting.Size;
					oFind.DisplaySize = m_oFindWindowSetting.Size;
					oFind.FloatingSize = m_oFindWindowSetting.Size;
				}
				// Publishing the grid lets other dialogs reach it through the observer.
				m_oObsr.MainDatagrid = m_oDataGridView; // set in obs to access in other dialogs
				// Attach Event handlers for Preferences context menu
				m_oCzech.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
				// All fourteen language menu items share one click handler, which receives the
				// clicked item as sender.
				m_oRomania.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
				m_oDutch.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
				m_oEnglish.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
				m_oFrench.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
				m_oDeutsch.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
				m_oGreek.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
				m_oHungarian.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
				m_oItalian.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
				m_oPolish.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
				m_oPortuguese.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
				m_oRussian.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
				m_oSpanish.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);
				m_oTurkish.Click += new System.EventHandler(this.m_oOpenConfigurationDirectory_Click);

				// The manager is published before the find pane is added with its stored dock
				// state.
				m_oObsr.DockingMgr = oMgrFind;
				// Added May 8 2005, Making docking problem gets resolved.
				oMgrFind.AddContentWithState(oFind,m_oFindWindowSetting.DockState);

				// filter dialog behavior
				oFilterDlg = new CFilterSettingsDlg(m_oObsr, m_oDataGridView);// Creating instance of Filter settings dialog
                // Filter pane titled by resource 10200, with image 7 from the history image list.
                oFilter = oMgrFind.Contents.Add(oFilterDlg, m_oObsr.GetResource(10200), m_oHistoryImageList, 7);
				if (m_oPrefSettings.LoadWindowAppearance)
				{
					oFilter.AutoHideSize = m_oFilterSettings.Size;
					oFilter.DisplaySize = m_oFilterSettings.Size;
					oFilter.FloatingSize = m_oFilterSettings.Size;
					oFilter.DisplayLocation = m_oFilterSettings.Position;
				}
				else
				{
					// Same reset as the find pane, using DockingState on the filter settings.
					m_oFilterSettings.ISFirstTimeOpen = true;
					m_oFilterSettings.Size = new Size(744,358);
					m_oFilterSettings.DockingState = State.DockTopMdi;
					oFilter.AutoHideSize = m_oFilterSettings.Size;
					oFilter.DisplaySize = m_oFilterSettings.Size;
					oFilter.FloatingSize = m_oFilterSettings.Size;
				}
				// Publishes the same manager again before adding the filter pane.
				m_oObsr.DockingMgr = oMgrFind;
				oMgrFind.AddContentWithState(oFilter,m_oFilterSettings.DockingState);

				//Highlighting setting
				m_oStyle = new DataGridViewCellStyle();
				// Bold and regular styles built from the grid's default font family and size, with
				// the regular one using the system window colours.
				m_oStyle.Font = new Font(m_oDataGridView.DefaultCellStyle.Font.FontFamily, m_oDataGridView.DefaultCellStyle.Font.Size, FontStyle.Bold);
				m_oStyle1 = new DataGridViewCellStyle();
				m_oStyle1.BackColor = SystemColors.Window;
				m_oStyle1.ForeColor = SystemColors.WindowText;
				m_oStyle1.Font = new Font(m_oDataGridView.DefaultCellStyle.Font.FontFamily, m_oDataGridView.DefaultCellStyle.Font.Size, FontStyle.Regular);
				
				// panelvierw visual window
				oMgrPanelOverview = new DockingManager(this,VisualStyle.IDE); //creating new docking manager for find dialog
				// The panel dialog needs the filter dialog and filter operation created above; its
				// pane is added to oMgrFind, so all three panes share that manager.
				oPanelDlg = new CPanelOverviewDlg(m_oObsr, oFilterDlg, m_oFilterOperation);// Creating instance of Panel Overview dialog
                oPanelOverView = oMgrFind.Contents.Add(oPanelDlg, m_oObsr.GetResource(10212), m_oHistoryImageList, 4);
				if (m_oPrefSettings.LoadWindowAppearance)
				{
					oPanelOverView.AutoHideSize = m_oPanelOvwSettings.Size;
					oPanelOverView.DisplaySize = m_oPanelOvwSettings.Size;
					oPanelOverView.FloatingSize = m_oPanelOvwSettings.Size;
					oPanelOverView.DisplayLocation = m_oPanelOvwSettings.Position;
				}
				else
				{
					m_oPanelOvwSettings.ISFirstTimeOpen = true;
					m_oPanelOvwSettings.Size = new Size(744,358);
					m_oPanelOvwSettings.DockState = State.DockTopMdi;
					oPanelOverView.AutoHideSize = m_oPanelOvwSettings.Size;
					oPanelOverView.DisplaySize = m_oPanelOvwSettings.Size;
					oPanelOverView.FloatingSize = m_oPanelOvwSettings.Size;
				}
                // The panel overview is always docked at the top, whatever DockState its settings
                // hold.
                oMgrFind.AddContentWithState(oPanelOverView, State.DockTopMdi);


                // Use the folder browser to access the database folder.
                m_oFolderBrowser.SelectedPath = m_oObsr.DatabasePath;

                //Display openfile dialog
                m_oOpenFileDialog.InitialDirectory = m_oObsr.DatabasePath;
                // Filter strings take the form description|pattern; only .xml files are listed,
                // and Multiselect lets several be chosen at once.
                m_oOpenFileDialog.Filter = "XML Files *.xml|*.xml";
				m_oOpenFileDialog.Multiselect = true;

                //Attach event handlers after all other routines
                m_oDataGridView.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.m_oDataGridView_ColumnHeaderMouseClick);

				// Called methods to create instances of execution engine and panel overview
        
				oPanelDlg.FilterContentObject(oFilter);
				// These cross-links need both the filter pane and the filter dialog to exist, so
				// they come after all three panes are created.
				oFindDlg.FilterDialogObj(oFilterDlg);
        
				// These references let other dialogs use the shared worker, status strip, tooltip,
				// strips and menus.
				m_oObsr.MainBackgroundWorker = backgroundWorker1;
				m_oObsr.MainStatusSrip = statusStrip1;// Attaching Statusstrip to observer, so that all dialogs have an achive script strip.
				m_oObsr.MainCustomToolTip = m_oCustomToolTip;
				m_oObsr.MainToolStrip = m_oFilterToolStrip;
				m_oObsr.MainStandardToolStrip = m_oStandardToolStrip;
				m_oObsr.MainFindToolStrip = m_oFindToolStrip;
				m_oObsr.MainMenuStrip = this.m_oMenuStrip;
				m_oObsr.MainMenuEditToolStrip = m_oEdit;

				//Search options
				if(m_oPrefSettings.LoadSearchOptions == false || m_oFindWindowSetting.OnProgramStart == true)
				{
					// SelectedColumns gets a new list and then null, so it ends up null; the
					// pattern history starts empty.
					m_oFindWindowSetting.PatternHistory = new List<string>();
					m_oFindWindowSetting.SelectedColumns = new List<string>();
					m_oFindWindowSetting.SelectedColumns = null;
					m_oFindWindowSetting.MatchCase = false;
					m_oFindWindowSetting.MatchWholeWord = false;
					m_oFindWindowSetting.SearchUp = false;
					m_oFindWindowSetting.SearchHidden = false;
					m_oFindWindowSetting.ContinueWithNext = false;
					m_oFindWindowSetting.FindPrevOperation = "";

					// Cleared so the search options are not reset again because of this flag.
					m_oFindWindowSetting.OnProgramStart = false;
				
				}
			
				if(m_oMainWindSetting.OnProgramStart == true)
				{
					m_oFilterSettings.ISFirstTimeOpen = true;
					m_oFindWindowSetting.ISFirstTimeOpen = true;
					m_oPanelOvwSettings.ISFirstTimeOpen = true;
					m_oPrefSettings.ISFirstTimeOpen = true;
					m_oMainWindSetting.OnProgramStart = false;
				}
      
				// Attached last, so it is skipped if any earlier step throws.
				m_oToolBarContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.m_oToolBarContextMenu_Opening);
			}
			catch (Exception ex)
			{
				// The wait cursor is cleared, and the message, source and stack trace are logged
				// before resource 10063 and the message are shown under caption 10052.
				System.Windows.Forms.Application.UseWaitCursor = false;
				m_oObsr.LogFile(ex.Message + " " + ex.Source + " " + ex.StackTrace);
				MessageBox.Show(this,m_oObsr.GetResource(10063) + " - " + ex.Message,m_oObsr.GetResource(10052),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
        # endregion
	}
}
