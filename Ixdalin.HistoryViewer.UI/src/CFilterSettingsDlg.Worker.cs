/*
 * Runs the filter dialog's four data operations (apply filter, remove filter, highlight and clear
 * highlighting) on a BackgroundWorker, and keeps the main form's buttons, menu, toolbar, status
 * strip and progress bar in step with them. DoWork tests the four request flags in a fixed order.
 * It runs each requested operation unless cancellation is pending, and sends every control change
 * to the main grid's thread with Invoke, reporting progress 10 before and 100 after each
 * operation. ProgressChanged shows those values on the status strip's progress bar.
 * RunWorkerCompleted re-enables the dialog, picks which main-form controls stay usable from the
 * grid's row and column counts, and on cancellation undoes any active filter or highlight and
 * resets every flag.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ixdalin.HistoryViewer.ControlLibrary.Docking;
using Ixdalin.HistoryViewer.Data;
using Ixdalin.HistoryViewer.Operations;

namespace Ixdalin.HistoryViewer.UI
{
    public partial class CFilterSettingsDlg : UserControl
    {
        #region Background_Worker

        /// <summary>
        /// Each request flag is tested in its own if, so when several are set, one run performs
        /// them in the order apply, remove, highlight, clear, and each block clears its own flag.
        /// Any exception is logged and swallowed below, so RunWorkerCompleted never receives it as
        /// e.Error.
        /// </summary>
        private void m_oBackGroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            
            {
                // Caches the second main-menu entry as oTSMI. Its drop-down items 3 and 4 are
                // switched in the blocks below and in RunWorkerCompleted, which relies on this
                // assignment having been made first.
                oTSMI = m_oObs.MainMenuStrip.Items[1] as ToolStripMenuItem;
                m_oObs.EnableDisableMainFrmControls(false);
            
                if (IsApplyFilter)
                {
                    m_oObs.LogFile("START - Apply Filter Operation");
                    
                    
                    List<int> lstLines = new List<int>();
                    // The panel, the cursor, the status strip and the tool and menu items are the UI
                    // thread's: they are set there, and this worker waits for it.
                    m_oObs.MainDatagrid.Invoke((MethodInvoker)delegate
                    {
                        // The dialog stays disabled from here until RunWorkerCompleted sets
                        // Enabled back to true, whichever branch runs.
                        this.Enabled = false;
                        m_oBackGroundWorker.ReportProgress(10);
                    
                        Application.UseWaitCursor = true;
                        m_oObs.MainStatusSrip.Items[0].Text = m_oObs.GetResource(10191);
                    });
                    if (!m_oBackGroundWorker.CancellationPending)
                    {
                        
                        // Only the Count of the returned list is used below: it picks the status
                        // text and decides whether toolbar and menu items 3 and 4 are enabled.
                        lstLines = m_oFilterOperation.ApplyFilterInDataSet(m_oFilterSettings);
                    }
                    else
                    {
                        // Because lstLines stays empty when the filter call is skipped, a
                        // cancelled apply takes the zero-line paths below and marks the filter
                        // inactive.
                        e.Cancel = true;
                    }
                    m_oObs.MainDatagrid.Invoke((MethodInvoker)delegate
                    {
                        // The status text is resource 10247 with %x replaced by the grid's row
                        // count and %y by the table's row count. For example, 40 grid rows out of
                        // 500 table rows gives "40" and "500", followed by suffixes chosen by the
                        // active find mode. This branch counts rows from oDataView's table, not
                        // MainDataView's.
                        if (m_oFindSettings.IsMatchingActive && lstLines.Count > 0 && m_oObs.ShowMatchingActive)
                        {                        
                            String sMsg1 = m_oObs.GetResource(10247);
                            sMsg1 = sMsg1.Replace("%x", m_oGridView.Rows.Count.ToString());
                            sMsg1 = sMsg1.Replace("%y", oDataView.Table.Rows.Count.ToString());
                            m_oObs.MainStatusSrip.Items[1].Text = string.Format("{0} {1}, {2}.", sMsg1, m_oObs.GetResource(10087), m_oObs.GetResource(10093));
                        }
                        else if (m_oFindSettings.IsHighlightActive && lstLines.Count > 0)
                        {                      
                            String sMsg = m_oObs.GetResource(10247);
                            sMsg = sMsg.Replace("%x", m_oGridView.Rows.Count.ToString());
                            sMsg = sMsg.Replace("%y", m_oObs.MainDataView.Table.Rows.Count.ToString());
                            m_oObs.MainStatusSrip.Items[1].Text = string.Format("{0} {1}. {2} ({3}).",sMsg,m_oObs.GetResource(10087), m_oObs.GetResource(10070), m_oObs.SearchResultKeyList.Count);
                        }
                        else if (lstLines.Count <= 0)
                        {
                            if (m_oFindSettings.IsMatchingActive)
                            {
                                String sMsg = m_oObs.GetResource(10247);
                                sMsg = sMsg.Replace("%x", m_oGridView.Rows.Count.ToString());
                                sMsg = sMsg.Replace("%y", oDataView.Table.Rows.Count.ToString());
                                m_oObs.MainStatusSrip.Items[1].Text = string.Format("{0} {1}, {2}.", sMsg, m_oObs.GetResource(10087), m_oObs.GetResource(10093));

                                m_oObs.MainCustomToolTip.Items[0].Text = string.Format("{0} {1}.", sMsg, m_oObs.GetResource(10087));
                            }
                            else if (m_oFindSettings.IsHighlightActive)
                            {

                                String sMsg = m_oObs.GetResource(10247);
                                sMsg = sMsg.Replace("%x", m_oGridView.Rows.Count.ToString());
                                sMsg = sMsg.Replace("%y", m_oObs.MainDataView.Table.Rows.Count.ToString());
                                // The key count is written as a literal 0 here, since nothing
                                // matched.
                                m_oObs.MainStatusSrip.Items[1].Text = string.Format("{0} {1}. {2} ({3}).", sMsg, m_oObs.GetResource(10087), m_oObs.GetResource(10070), 0);
                                m_oObs.MainCustomToolTip.Items[0].Text = string.Format("{0} {1}.", sMsg, m_oObs.GetResource(10087));
                            }
                            else
                            {
                                String sMsg = m_oObs.GetResource(10247);
                            
                                sMsg = sMsg.Replace("%x", m_oGridView.Rows.Count.ToString());
                                sMsg = sMsg.Replace("%y", m_oObs.MainDataView.Table.Rows.Count.ToString());
                            
                                m_oObs.MainStatusSrip.Items[1].Text = string.Format("{0} {1}.", sMsg, m_oObs.GetResource(10087));
                                m_oObs.MainCustomToolTip.Items[0].Text = string.Format("{0} {1}.", sMsg, m_oObs.GetResource(10087));
                            }

                            if (m_oObs.PreviousOperation.ContainsKey("FILTER"))
                            {
                                m_oObs.PreviousOperation.Remove("FILTER");
                            }
                        
                            m_oObs.ColorSequence.Clear();
                            m_oFilterSettings.IsFilterActive = false;
                        }
                        else
                        {
                       
                            // Reached when lines matched but neither find branch applied, for
                            // example matching active with ShowMatchingActive false and
                            // highlighting off.
                            String sMsg = m_oObs.GetResource(10247);
                       
                            sMsg = sMsg.Replace("%x", m_oGridView.Rows.Count.ToString());
                            sMsg = sMsg.Replace("%y", m_oObs.MainDataView.Table.Rows.Count.ToString());
                        
                            m_oObs.MainStatusSrip.Items[1].Text = string.Format("{0} {1}.", sMsg, m_oObs.GetResource(10087));
                        }
                        m_oObs.MainStatusSrip.Items[0].Text = m_oObs.GetResource(10051);

                        // In both cases Remove stays enabled while Apply and Highlight are
                        // disabled. Toolbar items 3 and 4 and menu items 3 and 4 are enabled only
                        // when at least one line matched.
                        if (lstLines.Count <= 0)
                        {
                            m_obtn_Remove.Enabled = true;
                            m_obtn_Apply.Enabled = false;
                            m_obtn_Highlight.Enabled = false;
                            m_oObs.MainToolStrip.Items[3].Enabled = false;
                            m_oObs.MainToolStrip.Items[4].Enabled = false;
                            oTSMI.DropDownItems[3].Enabled = false;
                            oTSMI.DropDownItems[4].Enabled = false;
                        }
                        else
                        {
                            m_obtn_Remove.Enabled = true;
                            m_obtn_Apply.Enabled = false;
                            m_obtn_Highlight.Enabled = false;
                            m_oObs.MainToolStrip.Items[3].Enabled = true;
                            m_oObs.MainToolStrip.Items[4].Enabled = true;
                            oTSMI.DropDownItems[3].Enabled = true;
                            oTSMI.DropDownItems[4].Enabled = true;
                        }

                        IsApplyFilter = false;
                        // Recorded as the last filter operation even when cancellation skipped the
                        // filter call.
                        m_oFilterSettings.FilterPrevOperation = CPreference.ApplyFilter;
                        Application.UseWaitCursor = false;
                    });
                    
                    m_oObs.LogFile("END - Apply Filter Operation");
                    m_oBackGroundWorker.ReportProgress(100);
                }
                if (IsRemoveFilter)
                {
                    m_oObs.LogFile("START - Remove Filter Operation");
                    m_oObs.MainDatagrid.Invoke((MethodInvoker)delegate
                    {
                        this.Enabled = false;
                        m_oBackGroundWorker.ReportProgress(10);
                    
                        Application.UseWaitCursor = true;                    
                    });
                    // Cancellation is only checked between steps; once an operation call starts,
                    // it runs to its end.
                    if (!m_oBackGroundWorker.CancellationPending)
                    {                       
                        RemoveDataSet();
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                    // Unlike the other blocks, this flag reset and the PreviousOperation and
                    // ColorSequence cleanup below run on the worker thread rather than inside
                    // Invoke.
                    IsRemoveFilter = false;
                    m_oObs.MainDatagrid.Invoke((MethodInvoker)delegate { Application.UseWaitCursor = false; });

                    if (m_oObs.PreviousOperation.ContainsKey("FILTER"))
                    {
                        m_oObs.PreviousOperation.Remove("FILTER");
                    }
                    // Removing the filter drops the saved "FILTER" entry and the color sequence,
                    // as the zero-match path of apply does.
                    m_oObs.ColorSequence.Clear();

                    m_oObs.LogFile("END - Remove Filter Operation");
                    m_oBackGroundWorker.ReportProgress(100);
                }
                if (IsHighLightFilter)
                {
                    m_oObs.LogFile("START - Highlight Filter Operation");
                    m_oObs.MainDatagrid.Invoke((MethodInvoker)delegate
                    {
                        this.Enabled = false;
                        m_oBackGroundWorker.ReportProgress(10);
                    
                        Application.UseWaitCursor = true;
                    });
                    if (!m_oBackGroundWorker.CancellationPending)
                    {                        
                        HighLightFilterDataSet();
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                    m_oObs.MainDatagrid.Invoke((MethodInvoker)delegate
                    {
                        // While highlighting is active, Highlight and Apply are disabled and Clear
                        // Highlighting is enabled. Items 3 and 4 are enabled only if
                        // FilterHighLight holds entries after HighLightFilterDataSet. When
                        // highlighting is not active, the buttons keep their earlier state.
                        if (m_oFilterSettings.IsHighlightActive)
                        {
                            if (m_oObs.FilterHighLight.Count > 0)
                            {
                                m_obtn_Highlight.Enabled = false;
                                m_obtn_Apply.Enabled = false;
                                m_obtn_ClearHighlighting.Enabled = true;
                                m_oObs.MainToolStrip.Items[3].Enabled = true;
                                m_oObs.MainToolStrip.Items[4].Enabled = true;
                                oTSMI.DropDownItems[3].Enabled = true;
                                oTSMI.DropDownItems[4].Enabled = true;
                            }
                            else
                            {
                                m_obtn_Highlight.Enabled = false;
                                m_obtn_Apply.Enabled = false;
                                m_obtn_ClearHighlighting.Enabled = true;
                                m_oObs.MainToolStrip.Items[3].Enabled = false;
                                m_oObs.MainToolStrip.Items[4].Enabled = false;
                                oTSMI.DropDownItems[3].Enabled = false;
                                oTSMI.DropDownItems[4].Enabled = false;
                            }
                        }
                        IsHighLightFilter = false;
                    
                        // Recorded even when cancellation skipped the highlight call.
                        m_oFilterSettings.FilterPrevOperation = CPreference.HighLight;
                    
                        Application.UseWaitCursor = false;
                    });
                    
                    m_oObs.LogFile("END - Highlight Filter Operation");
                    m_oBackGroundWorker.ReportProgress(100);
                }
                if (IsClearFilter)
                {
                    m_oObs.LogFile("START - Clear Filter Operation");
                    m_oObs.MainDatagrid.Invoke((MethodInvoker)delegate
                    {
                        this.Enabled = false;
                        m_oBackGroundWorker.ReportProgress(10);
                    
                        Application.UseWaitCursor = true;
                    });
                    if (!m_oBackGroundWorker.CancellationPending)
                    {
                        ClearOperationDataSet();
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                    m_oObs.MainDatagrid.Invoke((MethodInvoker)delegate
                    {
                        // Returns the buttons to their idle state and clears IsHighlightActive.
                        // This is done even when cancellation skipped ClearOperationDataSet.
                        m_obtn_Highlight.Enabled = true;
                        m_obtn_Apply.Enabled = true;
                        m_obtn_ClearHighlighting.Enabled = false;
                        m_oFilterSettings.IsHighlightActive = false;
                        m_oObs.MainToolStrip.Items[3].Enabled = false;
                        m_oObs.MainToolStrip.Items[4].Enabled = false;
                        oTSMI.DropDownItems[3].Enabled = false;
                        oTSMI.DropDownItems[4].Enabled = false;
                        IsClearFilter = false;
                        Application.UseWaitCursor = false;
                    });
                    
                    m_oObs.LogFile("END - Clear Filter Operation");
                    m_oBackGroundWorker.ReportProgress(100);
                }
                // This final check after all blocks also catches a cancellation that arrived after
                // the last block's own check, marks the run cancelled and shows resource 10231.
                if (m_oBackGroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    m_oObs.MainDatagrid.Invoke((MethodInvoker)delegate { m_oObs.MainStatusSrip.Items[0].Text = m_oObs.GetResource(10231); });
                }
            }
            catch (Exception oException)
            {
                // The message, source and stack trace are logged on one line. The run then ends
                // normally, and RunWorkerCompleted still re-enables the dialog.
                m_oObs.LogFile(oException.Message + " " + oException.Source + " " + oException.StackTrace);
            }
        }

        /// <summary>
        /// Runs for the 10 and 100 reports from DoWork. It shows status strip item 3 as a progress
        /// bar with that value, and does nothing once cancellation is pending. RunWorkerCompleted
        /// hides the bar again at its end.
        /// </summary>
        private void m_oBackGroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (!m_oBackGroundWorker.CancellationPending)
            {
                (m_oObs.MainStatusSrip.Items[3] as ToolStripProgressBar).Visible = true;
                (m_oObs.MainStatusSrip.Items[3] as ToolStripProgressBar).Value = e.ProgressPercentage;
            }
        }

        private void m_oBackGroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        { 
            this.Enabled = true;
            // A grid with columns but no rows (for example 3 columns and 0 rows) leaves only the
            // main toolbar and its toggle button usable, disables the stop button and hides the
            // two docked panes. A grid with 0 columns takes the else path, and all main-form
            // controls are enabled.
            if (m_oObs.MainDatagrid.Rows.Count <= 0 && m_oObs.MainDatagrid.Columns.Count > 0) 
            {
                // The panes are looked up in the docking manager by their resource-text titles, so
                // these strings must match the content names.
                Content oFilterChart = m_oObs.DockingMgr.Contents[m_oObs.GetResource(10212)];
                Content oTrendLog = m_oObs.DockingMgr.Contents[m_oObs.GetResource(10026)];
                m_oObs.EnableDisableMainFrmControls(false);
                m_oObs.MainMenuEditToolStrip.Enabled = false;
                
                m_oObs.MainStandardToolStrip.Items["m_oStopOperationToolStripButton"].Enabled = false;
                m_oObs.MainToolStrip.Enabled = true;
                m_oObs.MainToolStrip.Items["m_oToggleToolStripButton"].Enabled = true;
                
                if (oFilterChart.Visible)
                {
                    oFilterChart.DockingManager.HideContent(oFilterChart);
                }
                if (oTrendLog.Visible)
                {
                    oTrendLog.DockingManager.HideContent(oTrendLog);
                }
            }
            else
            {
                m_oObs.EnableDisableMainFrmControls(true);
                m_oObs.MainMenuEditToolStrip.Enabled = true;
            }
            
            // Menu items 3 and 4 are re-enabled whenever a filter or highlight is still active,
            // overriding the state DoWork left on them.
            if (m_oFilterSettings.IsHighlightActive || m_oFilterSettings.IsFilterActive)
            {
                oTSMI.DropDownItems[3].Enabled = true;
                oTSMI.DropDownItems[4].Enabled = true;
            }     
            Application.UseWaitCursor = false;
            // On cancellation, the request flags here and on the main form are reset, an active
            // filter or highlight is undone, and the buttons and toolbar items 1, 3 and 4 return
            // to their idle state.
            if (e.Cancelled)
            {
                m_oObs.MainStatusSrip.Items[0].Text = m_oObs.GetResource(10231);
                m_obtn_Remove.Enabled = false;
                m_obtn_Apply.Enabled = true;
                m_obtn_Highlight.Enabled = true;
                m_obtn_ClearHighlighting.Enabled = false;
                m_oObs.MainToolStrip.Items[1].Enabled = false;
                m_oObs.MainToolStrip.Items[3].Enabled = false;
                m_oObs.MainToolStrip.Items[4].Enabled = false;
                oTSMI.DropDownItems[3].Enabled = false;
                oTSMI.DropDownItems[4].Enabled = false;
                m_oObs.IsApplyFilter = false;
                m_oObs.IsHighLightFilter = false;

                IsApplyFilter = false;
                IsRemoveFilter = false;
                IsHighLightFilter = false;
                IsClearFilter = false;

                // The filter takes precedence: when both flags are set, only the row filter is
                // reset and the highlight colors are left as they are.
                if (m_oFilterSettings.IsFilterActive)
                {
                    m_oObs.MainDataView.RowFilter = "";
                }
                else if (m_oFilterSettings.IsHighlightActive)
                {
                    // Resets the shared highlight style to window colors and a regular font of the
                    // grid's default family and size before the grid's highlights are cleared.
                    m_oStyle.BackColor = SystemColors.Window;
                    m_oStyle.ForeColor = SystemColors.WindowText;
                    m_oStyle.Font = new Font(m_oGridView.DefaultCellStyle.Font.FontFamily, m_oGridView.DefaultCellStyle.Font.Size, FontStyle.Regular);
                    if (m_oObs.FilterHighLight.Count > 0)
                    {
                        ApplyClearColorToGrid oObj = new ApplyClearColorToGrid(ApplyClearHighlight);
                        // This handler runs on the grid's thread: Invoke runs ApplyClearHighlight at
                        // once (waiting there on a BeginInvoke never ended), so the status text below
                        // is set after the colors are cleared.
                        m_oObs.MainDatagrid.Invoke(oObj);
                    }
                }
                // Both flags are cleared whichever branch ran above.
                m_oFilterSettings.IsFilterActive = false;
                m_oFilterSettings.IsHighlightActive = false;
                String sMsg = m_oObs.GetResource(10247);
                sMsg = sMsg.Replace("%x", m_oGridView.Rows.Count.ToString());
                sMsg = sMsg.Replace("%y", m_oObs.MainDataView.Table.Rows.Count.ToString());
                
                // Unlike the texts built in DoWork, the status here shows only the substituted
                // count text, with no suffixes.
                m_oObs.MainStatusSrip.Items[1].Text =  sMsg;
                m_oObs.MainStatusSrip.Items[0].Text = m_oObs.GetResource(10071);

                // Empties tooltip items 0 through 11, so the tooltip strip must hold at least 12
                // items.
                for (int i = 0; i < 12; i++)
                {
                    m_oObs.MainCustomToolTip.Items[i].Text = "";
                }
            }

            (m_oObs.MainStatusSrip.Items[3] as ToolStripProgressBar).Visible = false;
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Releases the components container only when called through Dispose rather than a
        /// finalizer, then lets the base UserControl release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion
    }
}
