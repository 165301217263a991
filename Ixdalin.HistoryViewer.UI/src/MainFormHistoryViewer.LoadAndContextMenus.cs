/*
 * Sets up the main form when it loads and handles the right-click menus that show or hide grid
 * columns and toolbars. On load, export, stop and navigation commands start disabled, extra event
 * handlers are attached, and toolbar and menu images are taken from one shared image list by fixed
 * index. Each menu item and button is tagged with a ControlItem or CLanguageId value, and the
 * click handler here passes that Tag's string form to ProcessButtonPress. The context menus keep
 * the grid and toolbars in step with the visibility arrays in m_oMainWindSetting, indexed by menu
 * item position. CloseAllFiles empties the grid, the observer's tables and the find state, and
 * turns the same commands back off.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using Ixdalin.HistoryViewer.ControlLibrary;
using Ixdalin.HistoryViewer.ControlLibrary.CustomEditControl;
using Ixdalin.HistoryViewer.ControlLibrary.Docking;

using Ixdalin.HistoryViewer.Data;
using Ixdalin.HistoryViewer.Operations;
using System.Linq;
using System.Windows.Forms.VisualStyles;

namespace Ixdalin.HistoryViewer.UI
{
    /// <summary>
    /// CMainFormHistoryViewer
    /// Main form
    /// </summary>
    public partial class MainFormHistoryViewer : Form
    {
        /// <summary>
        /// Handles the Load event of the MainFormHistoryViewer control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        ///  </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        private void MainFormHistoryViewer_Load(object sender, EventArgs e)
        {
            // If any step throws, the rest of the setup is skipped, the wait cursor is turned off,
            // and the error is logged and shown. The exception does not leave the handler, so the
            // form still opens.
            try
            {
                //SHIFT + F2 
                m_oShowPrevious.ShortcutKeys = Keys.F2 | Keys.Shift;
                //F2
                m_oShowNext.ShortcutKeys = Keys.F2;

                // The language menu items are enabled or disabled for the current language here,
                // before they get their Tags and resource texts further down.
                EnableDisableLanguageMenuItem(m_oObsr.CurrentLanguage);

                // These export and stop commands start disabled; CloseAllFiles disables the same
                // export items again when files are closed.
                m_oExportToPDFToolStripButton.Enabled = false;
                m_oPortableDocumentFormatPDF.Enabled = false;
                m_oExportToCSVToolStripButton.Enabled = false;
                m_oCommaSeperatedValuesExcelCVS.Enabled = false;
                m_oStopOperation.Enabled = false;
                m_oStopOperationToolStripButton.Enabled = false;
                oMgrFind.HideAllContents();
                oMgrPanelOverview.HideAllContents();
                this.m_oDataGridView.MouseUp += new MouseEventHandler(m_oDataGridView_MouseUp);
                this.m_oStopOperationToolStripButton.Click += new EventHandler(m_oStopOperationToolStripButton_Click);
                // MainFormHistoryViewer_KeyDown also receives keys pressed while a child control
                // has focus, because KeyPreview is set to true further down.
                this.KeyDown += new KeyEventHandler(MainFormHistoryViewer_KeyDown);
                statusStrip1.MouseMove += new MouseEventHandler(statusStrip1_MouseMove);
                toolStripProgressBar1.Visible = false;
                //redundancy flag not available case - disable the FindPrevious and FindNext buttons
                m_oFindToolStrip.Items[2].Enabled = false;
                // Like the line above, these reach Find toolstrip items by position, so adding or
                // reordering items on that strip changes which ones start disabled.
                m_oFindToolStrip.Items[4].Enabled = false;
                m_oFindToolStrip.Items[5].Enabled = false;

                // All three toolstrips share one image list, so every ImageIndex below is a
                // position in m_oHistoryImageList; positions 15 and 16 go to imgReportAdmin and
                // imgAdmin, and 17 and 18 go to the paging buttons.
                m_oStandardToolStrip.ImageList = m_oHistoryImageList;
                m_oFilterToolStrip.ImageList = m_oHistoryImageList;
                m_oFindToolStrip.ImageList = m_oHistoryImageList;

                //Setting image index for standard toolstrip buttons
                m_oOpenConfiDirectoryToolStripButton.ImageIndex = 0;
                m_oOpenXMLHistoryToolStripButton.ImageIndex = 1;
                m_oExportToPDFToolStripButton.ImageIndex = 2;
                m_oExportToCSVToolStripButton.ImageIndex = 3;
                m_oPanelOverviewToolStripButton.ImageIndex = 4;
                m_oPreferencesToolStripButton.ImageIndex = 5;
                m_oStopOperationToolStripButton.ImageIndex = 6;

                //Setting image index for Filter toolstrip buttons
                m_oFilterToolStripButton.ImageIndex = 7;
                m_oToggleToolStripButton.ImageIndex = 8;
                m_oPreviousHighlightedToolStripButton.ImageIndex = 9;
                m_oShowNextHighlightedToolStripButton.ImageIndex = 10;

                //Setting image index for Find toolstrip buttons
                m_oFindToolStripButton.ImageIndex = 11;
                m_oToggleSearchResultToolStripButton.ImageIndex = 12;
                m_oFindPreviousToolStripButton.ImageIndex = 13;
                m_oFindNextToolStripButton.ImageIndex = 14;

                //Setting image for Menubar items
                this.m_oOpenConfigurationDirectory.Image = m_oHistoryImageList.Images[0];
                this.m_oOpenXMLHistory.Image = m_oHistoryImageList.Images[1];
                this.m_oPortableDocumentFormatPDF.Image = m_oHistoryImageList.Images[2];
                this.m_oCommaSeperatedValuesExcelCVS.Image = m_oHistoryImageList.Images[3];
                // Each menu item uses the same image position as its toolbar counterpart, e.g.
                // Find 11, Filter 7, ShowNext 10 and ShowPrevious 9, so the menu and toolbar show
                // the same picture.
                this.m_oFind.Image = m_oHistoryImageList.Images[11];
                this.m_oFilter.Image = m_oHistoryImageList.Images[7];
                this.m_oShowNext.Image = m_oHistoryImageList.Images[10];
                this.m_oShowPrevious.Image = m_oHistoryImageList.Images[9];
                this.m_oStopOperation.Image = m_oHistoryImageList.Images[6];
                this.m_oPanelOverview.Image = m_oHistoryImageList.Images[4];
                this.m_oPreferences.Image = m_oHistoryImageList.Images[5];


                // The list must hold at least 19 images; the image collection's indexer throws for
                // a missing position, and the catch block then reports it.
                m_obtnPagingNext.Image= m_oHistoryImageList.Images[17];
                m_obtnPagingPrevious.Image = m_oHistoryImageList.Images[18];
                //Setting the visibile property for all the paging controls
                m_obtnPagingNext.Visible = false;
                // The paging buttons and page box start hidden; groupBox1 is shown or hidden below
                // according to PagingMode.
                m_obtnPagingPrevious.Visible = false;
                m_otxtbPagingCurrentPage.Visible = false;
                //ShowHighlightedControls

                this.m_oToggleToolStripButton.Enabled = false;
                // The highlight navigation commands on the Filter toolstrip and the menu start
                // disabled; CloseAllFiles disables these same five items again.
                this.m_oPreviousHighlightedToolStripButton.Enabled = false;
                this.m_oShowNextHighlightedToolStripButton.Enabled = false;
                this.m_oShowPrevious.Enabled = false;
                this.m_oShowNext.Enabled = false;

                //Find
                this.m_oToggleSearchResultToolStripButton.Enabled = false;
                this.m_oFindPreviousToolStripButton.Enabled = false;
                this.m_oFindNextToolStripButton.Enabled = false;

                //MAINMENU
                m_oOpenConfigurationDirectory.Tag = ControlItem.OpenConfiDirectory;
                // A menu item and a toolbar button that share a Tag, such as ExportToPDF here and
                // on m_oExportToPDFToolStripButton, lead to the same ProcessButtonPress call when
                // routed through m_oOpenConfigurationDirectory_Click.
                m_oOpenXMLHistory.Tag = ControlItem.OpenXMLHistoryData;
                m_oClose.Tag = ControlItem.Close;
                m_oPortableDocumentFormatPDF.Tag = ControlItem.ExportToPDF;
                m_oCommaSeperatedValuesExcelCVS.Tag = ControlItem.ExportToCSV;
                m_oExit.Tag = ControlItem.Exit;

                m_oFind.Tag = ControlItem.Find;
                m_oFilter.Tag = ControlItem.Filter;
                m_oShowNext.Tag = ControlItem.ShowNextHightlight;
                m_oShowPrevious.Tag = ControlItem.ShowPreviousHightlight;
                m_oStopOperation.Tag = ControlItem.StopOperation;

                m_oPanelOverview.Tag = ControlItem.PanelOverview;

                m_oExportAs.Tag = ControlItem.ExportAs;
                m_oLanguages.Tag = ControlItem.Languages;
                // The language items carry CLanguageId values rather than ControlItem values;
                // their display texts are filled in from resources after MainGUIUpdate.
                m_oCzech.Tag = CLanguageId.CS;
                m_oRomania.Tag = CLanguageId.RO;
                m_oDutch.Tag = CLanguageId.NL;
                m_oEnglish.Tag = CLanguageId.EN_US;
                m_oFrench.Tag = CLanguageId.FR;
                m_oDeutsch.Tag = CLanguageId.DE;
                m_oGreek.Tag = CLanguageId.EL;
                m_oHungarian.Tag = CLanguageId.HU;
                m_oItalian.Tag = CLanguageId.IT;
                m_oPolish.Tag = CLanguageId.PL;
                m_oPortuguese.Tag = CLanguageId.PT;
                m_oRussian.Tag = CLanguageId.RU;
                m_oSpanish.Tag = CLanguageId.ES;
                m_oTurkish.Tag = CLanguageId.TR;


                m_oPreferences.Tag = ControlItem.Perferences;
                m_oContentHelp.Tag = ControlItem.ContentHelp;
                m_oAbout.Tag = ControlItem.About;

                //TopStrip
                m_oOpenConfiDirectoryToolStripButton.Tag = ControlItem.OpenConfiDirectory;
                m_oOpenXMLHistoryToolStripButton.Tag = ControlItem.OpenXMLHistoryData;
                m_oExportToPDFToolStripButton.Tag = ControlItem.ExportToPDF;
                m_oExportToCSVToolStripButton.Tag = ControlItem.ExportToCSV;
                m_oPanelOverviewToolStripButton.Tag = ControlItem.PanelOverview;
                m_oPreferencesToolStripButton.Tag = ControlItem.Perferences;
                m_oStopOperationToolStripButton.Tag = ControlItem.StopOperation;
                //FilterTopstrip
                m_oFilterToolStripButton.Tag = ControlItem.Filter;
                // ToggleFilter, and below it ToggleSearchResult, FindPrevious, FindNext and
                // SearchPattern, are tagged only on the toolbars; no menu item set up here carries
                // them.
                m_oToggleToolStripButton.Tag = ControlItem.ToggleFilter;
                m_oShowNextHighlightedToolStripButton.Tag = ControlItem.ShowNextHightlight;
                m_oPreviousHighlightedToolStripButton.Tag = ControlItem.ShowPreviousHightlight;
                //FindTopstrip
                m_oFindToolStripButton.Tag = ControlItem.Find;
                m_oToggleSearchResultToolStripButton.Tag = ControlItem.ToggleSearchResult;
                m_oFindPreviousToolStripButton.Tag = ControlItem.FindPrevious;
                m_oFindNextToolStripButton.Tag = ControlItem.FindNext;
                // The combo box is neither a ToolStripMenuItem nor a ToolStripButton, so
                // m_oOpenConfigurationDirectory_Click would not route its Tag.
                m_oSearchPatternComboBox.Tag = ControlItem.SearchPattern;

                // The highlight style uses the system highlight colors when that preference is
                // set, and otherwise a fixed RGB background with black text.
                if (m_oPrefSettings.UseSystemColors)
                {
                    m_oStyle.BackColor = SystemColors.Highlight;
                    m_oStyle.ForeColor = SystemColors.HighlightText;
                }
                else
                {
                    m_oStyle.BackColor = Color.FromArgb(210, 228, 112);
                    m_oStyle.ForeColor = Color.FromArgb(0, 0, 0);
                }
                //initialize
                m_oObsr.IsApplyFilter = false;
                m_oObsr.IsHighLightFilter = false;

                // Setting the Key event for the Main Form for Shortcut Keys event handling
                KeyPreview = true;

                // These two images from positions 15 and 16 are kept in fields for use outside
                // this method.
                imgReportAdmin = m_oHistoryImageList.Images[15];
                imgAdmin = m_oHistoryImageList.Images[16];

                // The language item texts below are assigned after this call, each from its own
                // resource id.
                MainGUIUpdate();
                m_oCzech.Text = m_oObsr.GetResource(10219);
                m_oRomania.Text = m_oObsr.GetResource(10220);
                m_oDutch.Text = m_oObsr.GetResource(10222);
                m_oEnglish.Text = m_oObsr.GetResource(10018);
                m_oFrench.Text = m_oObsr.GetResource(10225);
                m_oDeutsch.Text = m_oObsr.GetResource(10019);
                m_oGreek.Text = m_oObsr.GetResource(10227);
                m_oHungarian.Text = m_oObsr.GetResource(10221);
                m_oItalian.Text = m_oObsr.GetResource(10226);
                m_oPolish.Text = m_oObsr.GetResource(10230);
                m_oPortuguese.Text = m_oObsr.GetResource(10229);
                m_oRussian.Text = m_oObsr.GetResource(10228);
                m_oSpanish.Text = m_oObsr.GetResource(10224);
                m_oTurkish.Text = m_oObsr.GetResource(10223);

                // The window position comes from the saved main window settings.
                Location = m_oMainWindSetting.Position;

                // In RPS mode, loading starts as soon as the form loads. Operation is set to Load,
                // while the worker receives OpenHistory's string form as its argument.
                if (m_oObsr.RPSMode == true)
                {
                    m_oObsr.Operation = CurrentOperations.Load;

                    // RunWorkerAsync throws if the worker is already running, so the start is
                    // skipped in that case; the status text below is set either way.
                    if (backgroundWorker1.IsBusy != true)
                    {
                        if (this.oFilter.Visible == true)
                        {
                            // The filter and find panels are hidden through oMgrFind while the
                            // worker runs, and whether each was visible is remembered in
                            // m_bShowFilter and m_bShowFind.
                            oMgrFind.HideContent(oFilter);
                            m_bShowFilter = true;
                        }
                        else
                        {
                            m_bShowFilter = false;
                        }
                        if (this.oFind.Visible == true)
                        {
                            oMgrFind.HideContent(oFind);
                            m_bShowFind = true;
                        }
                        else
                        {
                            m_bShowFind = false;
                        }

                        // The wait cursor and the disabled menus and buttons follow the start of
                        // the background load.
                        backgroundWorker1.RunWorkerAsync(CurrentOperations.OpenHistory.ToString());
                        Application.UseWaitCursor = true;
                        this.m_oEnableDisableMenuAndToolStripButtons(false);
                    }

                    // This reads the first entry of sFileNames, so that collection must not be
                    // empty when RPS mode is on.
                    m_oObsr.MainStatusSrip.Items[0].Text = m_oObsr.GetResource(10179) + " " + sFileNames[0];
                }
                if (m_oObsr.PagingMode == true)
                {
                    groupBox1.Visible = true;
                }
                else
                {
                    groupBox1.Visible = false;
                }

                // Close is allowed only when the grid has rows; CloseAllFiles also disables it at
                // its end.
                if (m_oDataGridView.Rows.Count <= 0)
                    m_oClose.Enabled = false;

                m_oExportAs.ToolTipText = "";
                m_oExit.ToolTipText = "";
                m_oAbout.ToolTipText = "";
                m_oClose.ToolTipText = "";
                m_oContentHelp.ToolTipText = "";
                m_oLanguages.ToolTipText = "";
                m_oEnglish.ToolTipText = "";
                m_oDeutsch.ToolTipText = "";
                m_oCzech.ToolTipText = "";
                m_oFrench.ToolTipText = "";
                m_oRomania.ToolTipText = "";
                m_oDutch.ToolTipText = "";
                m_oItalian.ToolTipText = "";
                m_oGreek.ToolTipText = "";
                m_oHungarian.ToolTipText = "";
                m_oPolish.ToolTipText = "";
                m_oPortuguese.ToolTipText = "";
                m_oRussian.ToolTipText = "";
                m_oSpanish.ToolTipText = "";
                m_oTurkish.ToolTipText = "";
            }
            catch (Exception oEx)
            {
                // The wait cursor is reset here because the RPS branch may already have set it
                // before the failure.
                Application.UseWaitCursor = false;
                m_oObsr.LogFile(oEx.Message + oEx.Source + oEx.StackTrace);
                MessageBox.Show(this, m_oObsr.GetResource(10063) + " - " + oEx.Message, m_oObsr.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles the MouseUp event of the m_oDataGridView control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.
        /// </param>
        private void m_oDataGridView_MouseUp(object sender, MouseEventArgs e)
        {
            // With columns present, only a right-click on a column header opens the column menu.
            // With no columns, any right-click instead hides that menu and shows a message.
            if (m_oDataGridView.ColumnCount > 0)
            {
                DataGridView.HitTestInfo hit = m_oDataGridView.HitTest(e.X, e.Y);

                if ((e.Button == MouseButtons.Right) && (hit.Type == DataGridViewHitTestType.ColumnHeader))
                {
                    this.m_oGridviewContextMenu.Show(m_oDataGridView, new Point(e.X, e.Y));
                }

            }
            else
            {
                if (e.Button == MouseButtons.Right)
                {
                    this.m_oGridviewContextMenu.Visible = false;
                    MessageBox.Show(this, m_oObsr.GetResource(10239), m_oObsr.GetResource(10240));
                }
            }
        }

        /// <summary>
        /// Handles the ItemClicked event of the m_oGridviewContextMenu control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.Windows.Forms.ToolStripItemClickedEventArgs"/> instance containing the event data.
        /// </param>
        private void m_oGridviewContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The code treats a checked item as a visible column and hides it, and an unchecked
            // item as a hidden column and shows it.
            if (m_oDataGridView.ColumnCount > 0)
            {
                //all indices of file loaded in the history correlates with the number position
                //in the file compare result
                ToolStripMenuItem item = e.ClickedItem as ToolStripMenuItem;

                if (item != null)
                {
                    // The item's position in the context menu is used directly as the grid column
                    // index and as the slot in ColumnVisibility, so the menu must list one item
                    // per column in column order.
                    int index = this.m_oGridviewContextMenu.Items.IndexOf(item);
                    if (item.Checked)
                    {
                        this.m_oDataGridView.Columns[index].Visible = false;
                        this.m_oMainWindSetting.ColumnVisibility[index] = false;
                        // The find dialog is told the column index in both branches, after the
                        // visibility has changed.
                        this.oFindDlg.m_oListViewItemsColor(index);
                    }
                    else
                    {
                        m_oDataGridView.Columns[index].Visible = true;
                        this.m_oMainWindSetting.ColumnVisibility[index] = true;
                        this.oFindDlg.m_oListViewItemsColor(index);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the ItemClicked event of the m_oToolBarContextMenu control.
        /// </summary>
        /// <param name="sender"> 
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.Windows.Forms.ToolStripItemClickedEventArgs"/> instance containing the event data.
        /// </param>
        private void m_oToolBarContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Menu positions 0, 1 and 2 stand for the Standard, Filter and Find toolstrips; items
            // at any other position change nothing.
            ToolStripMenuItem item = e.ClickedItem as ToolStripMenuItem;

            if (item != null)
            {
                //all indices of file loaded in the history correlates with the number position
                //in the file compare result

                int index = this.m_oToolBarContextMenu.Items.IndexOf(item);

                #region Highlight or unhighlight Toolstrips
                if (item.Checked)
                {
                    if (index == 0)
                    {
                        // The strip's location is saved before it is hidden so that showing it
                        // again puts it back in the same place; e.g. hiding the Filter strip
                        // stores its Location in FilterToolBarPosition.
                        m_oMainWindSetting.StandardToolBarPosition = this.m_oStandardToolStrip.Location;
                        this.m_oStandardToolStrip.Visible = false;
                        this.m_oMainWindSetting.ToolBarVisibility[index] = false;
                    }
                    else if (index == 1)
                    {
                        m_oMainWindSetting.FilterToolBarPosition = this.m_oFilterToolStrip.Location;
                        this.m_oFilterToolStrip.Visible = false;
                        this.m_oMainWindSetting.ToolBarVisibility[index] = false;
                    }
                    else if (index == 2)
                    {
                        m_oMainWindSetting.FindToolBarPosition = this.m_oFindToolStrip.Location;
                        this.m_oFindToolStrip.Visible = false;
                        this.m_oMainWindSetting.ToolBarVisibility[index] = false;
                    }
                }
                else if (!item.Checked)
                {
                    if (index == 0)
                    {
                        // The strip is made visible first, then moved to the position stored when
                        // it was last hidden, and its visibility slot is set to true.
                        this.m_oStandardToolStrip.Visible = true;
                        this.m_oStandardToolStrip.Location = m_oMainWindSetting.StandardToolBarPosition;
                        this.m_oMainWindSetting.ToolBarVisibility[index] = true;
                    }
                    else if (index == 1)
                    {
                        this.m_oFilterToolStrip.Visible = true;
                        this.m_oFilterToolStrip.Location = m_oMainWindSetting.FilterToolBarPosition;
                        this.m_oMainWindSetting.ToolBarVisibility[index] = true;
                    }
                    else if (index == 2)
                    {
                        this.m_oFindToolStrip.Visible = true;
                        this.m_oFindToolStrip.Location = m_oMainWindSetting.FindToolBarPosition;
                        this.m_oMainWindSetting.ToolBarVisibility[index] = true;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Handles the Opening event of the m_oToolBarContextMenu control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.
        /// </param>
        private void m_oToolBarContextMenu_Opening(object sender, CancelEventArgs e)
        {
            //Checking the toolstrip visibility initially
            for (int index = 0; index < m_oToolBarContextMenu.Items.Count; ++index)
            {
                (m_oToolBarContextMenu.Items[index] as ToolStripMenuItem).Checked = m_oMainWindSetting.ToolBarVisibility[index];
            }
        }

        /// <summary>
        /// Handles the Click event of the m_oOpenConfigurationDirectory control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        private void m_oOpenConfigurationDirectory_Click(object sender, EventArgs e)
        {
            // Menu items and toolbar buttons share this handler. The string form of the Tag set on
            // load selects the action in ProcessButtonPress. A null Tag, or any other sender type,
            // does nothing.
            if (sender is ToolStripMenuItem)
            {
                if ((sender as ToolStripMenuItem).Tag != null)
                    this.ProcessButtonPress((sender as ToolStripMenuItem).Tag.ToString());
            }
            else if (sender is ToolStripButton)
            {
                if ((sender as ToolStripButton).Tag != null)
                    this.ProcessButtonPress((sender as ToolStripButton).Tag.ToString());
            }
        }

        /// <summary>
        /// Closes all files.
        /// </summary>
        /// <param name="bClearFiles">
        /// clear files after close all
        /// </param>
        private void CloseAllFiles(bool bClearFiles)
        {
            //datasource references datatable, so sethe datasource to null  
            m_oDataGridView.DataSource = null;

            //clear all filenames
            if (bClearFiles == true)
                sFileNames.Clear();

            //Removing all the columns
            m_oDataGridView.Columns.Clear();

            // When bClearFiles is false, sFileNames keeps its entries while everything from here
            // on is still cleared. The grid's DataSource and columns have already been removed
            // before these collections are emptied.
            m_oPanelOvwSettings.FileLoadMapping.Clear();
            //and also the meta info
            m_oPanelOvwSettings.MetaInfo.Clear();
            // The rows are removed from the table behind the main data view, and then the
            // observer's table lists are emptied.
            m_oObsr.MainDataView.Table.Rows.Clear();
            m_oObsr.MainTables.Clear();
            m_oObsr.SerializeTables.Clear();
            //removing the title of the window

            m_oObsr.MainFormTitle.Clear();

            //disable export
            m_oExportToPDFToolStripButton.Enabled = false;
            // The export commands go back to the disabled state they had when the form loaded.
            m_oPortableDocumentFormatPDF.Enabled = false;

            m_oExportToCSVToolStripButton.Enabled = false;
            m_oCommaSeperatedValuesExcelCVS.Enabled = false;

            //clear panel overview filename 
            (oPanelOverView.Control as CPanelOverviewDlg).PanelList.Items.Clear();
            (oPanelOverView.Control as CPanelOverviewDlg).Filecount = 0;

            // Only the panels that are currently visible are hidden, both through oMgrFind.
            if (oFilter.Visible)
            {
                oMgrFind.HideContent(oFilter);
            }
            if (oFind.Visible)
            {
                oMgrFind.HideContent(oFind);
            }

            // These are the same five highlight navigation items that Load disables.
            this.m_oToggleToolStripButton.Enabled = false;
            this.m_oShowNextHighlightedToolStripButton.Enabled = false;
            this.m_oPreviousHighlightedToolStripButton.Enabled = false;
            this.m_oShowPrevious.Enabled = false;
            this.m_oShowNext.Enabled = false;
            //Removing the tooltip
            for (int iTool = 0; iTool < this.m_oObsr.MainCustomToolTip.Items.Count; ++iTool)
                m_oObsr.MainCustomToolTip.Items[iTool].Text = "";

            //when the window is closed, remove the previous margin highlighting position
            m_oObsr.FindPreResultCell = new Point(-1, -1);
            // The point (-1, -1) is the cleared value for both find result cells and for the
            // search position in the find window settings.
            m_oObsr.FindResultCell = new Point(-1, -1);
            m_oFindWindowSetting.PositionSearch = new Point(-1, -1);

            // The status strip items are set to a single space, and the window title falls back to
            // the same resource that Load uses as its error box caption.
            m_oObsr.MainStatusSrip.Items[0].Text = " ";
            m_oObsr.MainStatusSrip.Items[1].Text = " ";
            this.Text = m_oObsr.GetResource(10052);
            // Highlight and matching are switched off, and the three find navigation buttons are
            // disabled, as they are in Load.
            m_oFindWindowSetting.IsHighlightActive = false;
            m_oFindWindowSetting.IsMatchingActive = false;
            m_oToggleSearchResultToolStripButton.Enabled = false;
            m_oFindNextToolStripButton.Enabled = false;
            m_oFindPreviousToolStripButton.Enabled = false;
            // The previous operation list and the color sequence are emptied, Close is disabled
            // again, and the panel overview load flag is reset.
            m_oObsr.PreviousOperation.Clear();
            m_oObsr.ColorSequence.Clear();
            m_oClose.Enabled = false;
            m_oObsr.IsFromPanelOviewLoad = false;
        }
    }
}
