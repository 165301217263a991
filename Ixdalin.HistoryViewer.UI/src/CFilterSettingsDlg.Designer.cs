using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Ixdalin.HistoryViewer.UI
{
    public partial class CFilterSettingsDlg : UserControl
    {
        private void TypeDisplayName()
        {
            try
            {
                sTypeTitle = "";
                sTypeDisplay.Remove(0, sTypeDisplay.Length);

                if (sItemsEvent.Length > 0)
                {

                    if (sItemsAdmin.Length > 0)
                    {
                        if (sItemsRAdmin.Length > 0)
                        {
                            sTypeTitle = "";
                            sTypeTitle = String.Format("{0} - {1} {2} - ", observer.GetResource(10047), observer.GetResource(10082), observer.GetResource(10141));
                            string[] EventDevicesList = sItemsEvent.ToString().Split(',');
                            if (EventDevicesList.Length > 2)
                            {
                                sTypeTitle = String.Format("{0}{1},{2}...", sTypeTitle, EventDevicesList[0], EventDevicesList[1]);
                            }
                            else
                            {
                                sTypeTitle = String.Format("{0}{1}", sTypeTitle, sItemsEvent.ToString());
                            }
                            sTypeTitle = String.Format("{0} ; {1} - ", sTypeTitle, observer.GetResource(10085));
                            string[] AdminDevicesList = sItemsAdmin.ToString().Split(',');
                            if (AdminDevicesList.Length > 2)
                            {
                                sTypeTitle = String.Format("{0}{1},{2}...", sTypeTitle, AdminDevicesList[0], AdminDevicesList[1]);
                            }
                            else
                            {
                                sTypeTitle = String.Format("{0}{1}", sTypeTitle, sItemsAdmin.ToString());
                            }
                            sTypeTitle = String.Format("{0} ; {1} - ", sTypeTitle, observer.GetResource(10086));
                            string[] RAdminDevicesList = sItemsRAdmin.ToString().Split(',');
                            if (RAdminDevicesList.Length > 2)
                            {
                                sTypeTitle = String.Format("{0}{1},{2}...", sTypeTitle, RAdminDevicesList[0], RAdminDevicesList[1]);
                            }
                            else
                            {
                                sTypeTitle = String.Format("{0}{1}", sTypeTitle, sItemsRAdmin.ToString());
                            }
                            sTypeTitle = String.Format("{0} - ", sTypeTitle);

                            if (m_oTypeSetting.Checked)
                            {
                                m_oTypeSetting.Text = String.Format("{0}{1}", sTypeTitle, observer.GetResource(10083));
                            }
                            else
                            {
                                m_oTypeSetting.Text = String.Format("{0}{1}", sTypeTitle, observer.GetResource(10084));
                            }
                        }
                        else
                        {
                            //sItemsEvent + AdminFilter
                            sTypeTitle = "";
                            sTypeTitle = String.Format("{0} - {1} {2} - ", observer.GetResource(10047), observer.GetResource(10082), observer.GetResource(10141));
                            string[] EventDevicesList = sItemsEvent.ToString().Split(',');
                            if (EventDevicesList.Length > 3)
                            {
                                sTypeTitle = String.Format("{0}{1},{2},{3}...", sTypeTitle, EventDevicesList[0], EventDevicesList[1], EventDevicesList[2]);
                            }
                            else
                            {
                                sTypeTitle = String.Format("{0}{1}", sTypeTitle, sItemsEvent.ToString());
                            }
                            sTypeTitle = String.Format("{0} ; {1} - ", sTypeTitle, observer.GetResource(10085));
                            string[] AdminDevicesList = sItemsAdmin.ToString().Split(',');
                            if (AdminDevicesList.Length > 3)
                            {
                                sTypeTitle = String.Format("{0}{1},{2},{3}...", sTypeTitle, AdminDevicesList[0], AdminDevicesList[1], AdminDevicesList[2]);
                            }
                            else
                            {
                                sTypeTitle = String.Format("{0}{1}", sTypeTitle, sItemsAdmin.ToString());
                            }
                            sTypeTitle = String.Format("{0} - ", sTypeTitle);

                            if (m_oTypeSetting.Checked)
                            {
                                m_oTypeSetting.Text = String.Format("{0}{1}", sTypeTitle, observer.GetResource(10083));
                            }
                            else
                            {
                                m_oTypeSetting.Text = String.Format("{0}{1}", sTypeTitle, observer.GetResource(10084));
                            }
                        }
                    }
                    else
                    {
                        if (sItemsRAdmin.Length > 0)
                        {
                            //sItemsEvent + ReportAdminFilter
                            sTypeTitle = "";
                            sTypeTitle = String.Format("{0} - {1} {2} - ", observer.GetResource(10047), observer.GetResource(10082), observer.GetResource(10141));
                            string[] EventDevicesList = sItemsEvent.ToString().Split(',');
                            if (EventDevicesList.Length > 3)
                            {
                                sTypeTitle = String.Format("{0}{1},{2},{3}...", sTypeTitle, EventDevicesList[0], EventDevicesList[1], EventDevicesList[2]);
                            }
                            else
                            {
                                sTypeTitle = String.Format("{0}{1}", sTypeTitle, sItemsEvent.ToString());
                            }
                            sTypeTitle = String.Format("{0} ; {1} - ", sTypeTitle, observer.GetResource(10086));
                            string[] RAdminDevicesList = sItemsRAdmin.ToString().Split(',');
                            if (RAdminDevicesList.Length > 3)
                            {
                                sTypeTitle = String.Format("{0}{1},{2},{3}...", sTypeTitle, RAdminDevicesList[0], RAdminDevicesList[1], RAdminDevicesList[2]);
                            }
                            else
                            {
                                sTypeTitle = String.Format("{0}{1}", sTypeTitle, sItemsRAdmin.ToString());
                            }
                            sTypeTitle = String.Format("{0} - ", sTypeTitle);

                            if (m_oTypeSetting.Checked)
                            {
                                m_oTypeSetting.Text = String.Format("{0}{1}", sTypeTitle, observer.GetResource(10083));
                            }
                            else
                            {
                                m_oTypeSetting.Text = String.Format("{0}{1}", sTypeTitle, observer.GetResource(10084));
                            }
                        }
                        else
                        {
                            //Only sItemsEvent string Present
                            sTypeTitle = "";
                            sTypeTitle = String.Format("{0} - {1} {2} - ", observer.GetResource(10047), observer.GetResource(10082), observer.GetResource(10141));
                            sTypeTitle = String.Format("{0}{1}", sTypeTitle, sItemsEvent.ToString());
                            sTypeTitle = String.Format("{0} - ", sTypeTitle);

                            if (m_oTypeSetting.Checked)
                            {
                                m_oTypeSetting.Text = String.Format("{0}{1}", sTypeTitle, observer.GetResource(10083));
                            }
                            else
                            {
                                m_oTypeSetting.Text = String.Format("{0}{1}", sTypeTitle, observer.GetResource(10084));
                            }
                        }
                    }
                }
                else
                {
                    if (sItemsAdmin.Length > 0)
                    {
                        if (sItemsRAdmin.Length > 0)
                        {
                            //sItemsAdmin + sItemsRAdmin Devices
                            sTypeTitle = "";
                            sTypeTitle = String.Format("{0} - {1} {2} - ", observer.GetResource(10047), observer.GetResource(10082), observer.GetResource(10085));
                            string[] AdminDevicesList = sItemsAdmin.ToString().Split(',');
                            if (AdminDevicesList.Length > 3)
                            {
                                sTypeTitle = String.Format("{0}{1},{2},{3}...", sTypeTitle, AdminDevicesList[0], AdminDevicesList[1], AdminDevicesList[2]);
                            }
                            else
                            {
                                sTypeTitle = String.Format("{0}{1}", sTypeTitle, sItemsAdmin.ToString());
                            }
                            sTypeTitle = String.Format("{0} ; {1} - ", sTypeTitle, observer.GetResource(10086));
                            string[] RAdminDevicesList = sItemsRAdmin.ToString().Split(',');
                            if (RAdminDevicesList.Length > 3)
                            {
                                sTypeTitle = String.Format("{0}{1},{2},{3}...", sTypeTitle, RAdminDevicesList[0], RAdminDevicesList[1], RAdminDevicesList[2]);
                            }
                            else
                            {
                                sTypeTitle = String.Format("{0}{1}", sTypeTitle, sItemsRAdmin.ToString());
                            }
                            sTypeTitle = String.Format("{0} - ", sTypeTitle);

                            if (m_oTypeSetting.Checked)
                            {
                                m_oTypeSetting.Text = String.Format("{0}{1}", sTypeTitle, observer.GetResource(10083));
                            }
                            else
                            {
                                m_oTypeSetting.Text = String.Format("{0}{1}", sTypeTitle, observer.GetResource(10084));
                            }
                        }
                        else 
                        {
                            //Only sItemsAdmin string Present
                            sTypeTitle = "";
                            sTypeTitle = String.Format("{0} - {1} {2} - ", observer.GetResource(10047), observer.GetResource(10082), observer.GetResource(10085));
                            sTypeTitle = String.Format("{0}{1}", sTypeTitle, sItemsAdmin.ToString());
                            sTypeTitle = String.Format("{0} - ", sTypeTitle);

                            if (m_oTypeSetting.Checked)
                            {
                                m_oTypeSetting.Text = String.Format("{0}{1}", sTypeTitle, observer.GetResource(10083));
                            }
                            else
                            {
                                m_oTypeSetting.Text = String.Format("{0}{1}", sTypeTitle, observer.GetResource(10084));
                            }
                        }
                    }
                    else
                    {
                        if (sItemsRAdmin.Length > 0)
                        {
                            sTypeTitle = "";
                            sTypeTitle = String.Format("{0} - {1} {2} - ", observer.GetResource(10047), observer.GetResource(10082), observer.GetResource(10086));
                            sTypeTitle = String.Format("{0}{1}", sTypeTitle, sItemsRAdmin.ToString());
                            sTypeTitle = String.Format("{0} - ", sTypeTitle);

                            if (m_oTypeSetting.Checked)
                            {
                                m_oTypeSetting.Text = String.Format("{0}{1}", sTypeTitle, observer.GetResource(10083));
                            }
                            else
                            {
                                m_oTypeSetting.Text = String.Format("{0}{1}", sTypeTitle, observer.GetResource(10084));
                            }
                        }
                        else
                        { 
                            sTypeTitle = "";
                            sNoneOperator = "";
                            sNoneOperator = String.Format("{0} - {1}  {2} - ", observer.GetResource(10047), observer.GetResource(10082), observer.GetResource(10079));
                            if (m_oTypeSetting.Checked)
                            {
                                m_oTypeSetting.Text = String.Format("{0}{1}", sNoneOperator, observer.GetResource(10083));
                            }
                            else
                            {
                                m_oTypeSetting.Text = String.Format("{0}{1}", sNoneOperator, observer.GetResource(10084));
                            }
                            
                            
                        }
                    }
                }
            }
            catch (Exception)
            {
               
            }
        }

        private void TypeGroupBoxName()
        {
            EventFilterTitleName();
            AdminFilterTitleName();
            ReportAdminFilterTitleName();
        }
        /// <summary>
        /// Settingsname of type item
        /// </summary>
        private void TypeSettingEventName()
        {

            if (!string.IsNullOrEmpty(sItemsEvent.ToString()))
            {
                sItemsEvent.Remove(sItemsEvent.Length - 1, 1);
                sItemsEvent.Remove(sItemsEvent.Length - 1, 1);
            }
        }
        private void TypeSettingAdminName()
        {
            if (!string.IsNullOrEmpty(sItemsAdmin.ToString()))
            {
                sItemsAdmin.Remove(sItemsAdmin.Length - 1, 1);
                sItemsAdmin.Remove(sItemsAdmin.Length - 1, 1);
            }
        }
        private void TypeSettingReportAdminName()
        {
            if (!string.IsNullOrEmpty(sItemsRAdmin.ToString()))
            {
                sItemsRAdmin.Remove(sItemsRAdmin.Length - 1, 1);
                sItemsRAdmin.Remove(sItemsRAdmin.Length - 1, 1);
            }
        }
        /// <summary>
        /// Settings name of Devicetype item
        /// </summary>
        private void GroupBoxName()
        {

            if (!String.IsNullOrEmpty(sItems.ToString()))
            {
                sItems.Remove(sItems.Length - 1, 1);
                sItems.Remove(sItems.Length - 1, 1);
            }
            sDeviceOperator = String.Format("{0} {1} - ", sDeviceOperator, sItems);
        }
        /// <summary>
        /// Key down event  
        /// </summary>
        /// <param name="e">key info</param>
        private void TrappedKeyDown(KeyEventArgs e)
        {
            object sender = new object();

            //Time settings 
            if (e.Alt && !e.Control && e.KeyValue == 49)
            {
                if (!m_oTimeSetting.Expanded)
                {
                    m_oTimeSetting.Expand();
                }
                else
                {
                    m_oTimeSetting.Collapse();
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }

            if (e.Control && e.Alt && e.KeyValue == 49)
            {
                if (!m_oTimeSetting.Checked)
                {
                    m_oTimeSetting.Checked = true;
                }
                else
                {
                    m_oTimeSetting.Checked = false;
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            //Device settings
            if (e.Alt && !e.Control && e.KeyValue == 50)
            {
                if (!m_oNodeIdSetting.Expanded)
                {
                    m_oNodeIdSetting.Expand();
                }
                else
                {
                    m_oNodeIdSetting.Collapse();
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }

            if (e.Control && e.Alt && e.KeyValue == 50)
            {
                if (!m_oNodeIdSetting.Checked)
                {
                    m_oNodeIdSetting.Checked = true;
                }
                else
                {
                    m_oNodeIdSetting.Checked = false;
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            //Logical device settings
            if (e.Alt && !e.Control && e.KeyValue == 51)
            {
                if (!m_oLogicalAddressSetting.Expanded)
                {
                    m_oLogicalAddressSetting.Expand();
                }
                else
                {
                    m_oLogicalAddressSetting.Collapse();
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }

            if (e.Control && e.Alt && e.KeyValue == 51)
            {
                if (!m_oLogicalAddressSetting.Checked)
                {
                    m_oLogicalAddressSetting.Checked = true;
                }
                else
                {
                    m_oLogicalAddressSetting.Checked = false;
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            //Device type settings
            if (e.Alt && !e.Control && e.KeyValue == 52)
            {
                if (!m_oDeviceTypeSetting.Expanded)
                {
                    m_oDeviceTypeSetting.Expand();
                }
                else
                {
                    m_oDeviceTypeSetting.Collapse();
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }

            if (e.Control && e.Alt && e.KeyValue == 52)
            {
                if (!m_oDeviceTypeSetting.Checked)
                {
                    m_oDeviceTypeSetting.Checked = true;
                }
                else
                {
                    m_oDeviceTypeSetting.Checked = false;
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            //Physical device settings
            if (e.Alt && !e.Control && e.KeyValue == 53)
            {
                if (!m_oPhysicalAddressSetting.Expanded)
                {
                    m_oPhysicalAddressSetting.Expand();
                }
                else
                {
                    m_oPhysicalAddressSetting.Collapse();
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }

            if (e.Control && e.Alt && e.KeyValue == 53)
            {
                if (!m_oPhysicalAddressSetting.Checked)
                {
                    m_oPhysicalAddressSetting.Checked = true;
                }
                else
                {
                    m_oPhysicalAddressSetting.Checked = false;
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            //Label settings
            if (e.Alt && !e.Control && e.KeyValue == 54)
            {
                if (!m_oLabelSetting.Expanded)
                {
                    m_oLabelSetting.Expand();
                }
                else
                {
                    m_oLabelSetting.Collapse();
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }

            if (e.Control && e.Alt && e.KeyValue == 54)
            {
                if (!m_oLabelSetting.Checked)
                {
                    m_oLabelSetting.Checked = true;
                }
                else
                {
                    m_oLabelSetting.Checked = false;
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            //Operators settings
            if (e.Alt && !e.Control && e.KeyValue == 55)
            {
                if (!m_oOperatorSetting.Expanded)
                {
                    m_oOperatorSetting.Expand();
                }
                else
                {
                    m_oOperatorSetting.Collapse();
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }

            if (e.Control && e.Alt && e.KeyValue == 55)
            {
                if (!m_oOperatorSetting.Checked)
                {
                    m_oOperatorSetting.Checked = true;
                }
                else
                {
                    m_oOperatorSetting.Checked = false;
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            //Type settings
            if (e.Alt && !e.Control && e.KeyValue == 56)
            {
                if (!m_oTypeSetting.Expanded)
                {
                    m_oTypeSetting.Expand();
                }
                else
                {
                    m_oTypeSetting.Collapse();
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }

            if (e.Control && e.Alt && e.KeyValue == 56)
            {
                if (!m_oTypeSetting.Checked)
                {
                    m_oTypeSetting.Checked = true;
                }
                else
                {
                    m_oTypeSetting.Checked = false;
                }
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            //Node ID
            if (m_oSelectedGroup == GroupBoxValue.m_oNodeIdSetting && m_oNodeIdSetting.Expanded)
            {
                if (e.Alt && e.KeyCode == Keys.F)
                {
                    m_otxtbFrom.Focus();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }

                if (e.Alt && e.KeyCode == Keys.T)
                {
                    m_otxtTo.Focus();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
            //Time settings
            if (m_oSelectedGroup == GroupBoxValue.m_oTimeSetting && m_oTimeSetting.Expanded)
            {
                if (e.Alt && e.KeyCode == Keys.F)
                {
                    m_odtpFrom.Focus();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }

                if (e.Alt && e.KeyCode == Keys.T)
                {
                    toPicker.Focus();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
            //Logical device settings
            if (m_oSelectedGroup == GroupBoxValue.m_oLogicalAddressSetting && m_oLogicalAddressSetting.Expanded)
            {
                if (e.Alt && e.KeyCode == Keys.F)
                {
                    m_otxtbLogicalFrom.Focus();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }

                if (e.Alt && e.KeyCode == Keys.T)
                {
                    m_otxtbLogicalTo.Focus();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
            //Physical device settings
            if (m_oSelectedGroup == GroupBoxValue.m_oPhysicalAddressSetting && m_oPhysicalAddressSetting.Expanded)
            {
                if (e.Alt && e.KeyCode == Keys.F)
                {
                    physicalFromBox.Focus();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }

                if (e.Alt && e.KeyCode == Keys.T)
                {
                    physicalToBox.Focus();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
            //Device type settings
            if (e.Alt && e.KeyCode == Keys.D)
            {
                m_oclb_DeviceType.Focus();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            //Label settings
            if (e.Alt && e.KeyCode == Keys.L && m_oLabelSetting.Expanded)
            {
                m_otxtbLabel.Focus();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            //Operator settings
            if (m_oSelectedGroup == GroupBoxValue.m_oOperatorSetting)
            {
                if (e.Alt && e.KeyCode == Keys.O)
                {
                    m_oclbOperator.Focus();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
            //Event data settings
            if (m_oSelectedGroup == GroupBoxValue.m_ogrp_EventData)
            {
                if (e.Alt && e.KeyCode == Keys.S)
                {
                    m_ocklEvent.Focus();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }

                if (e.Alt && e.KeyCode == Keys.D)
                {
                    m_otbcTabControl.SelectedTab = m_otbcTabControl.TabPages[1];
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                if (e.Alt && e.KeyCode == Keys.P)
                {
                    m_otbcTabControl.SelectedTab = m_otbcTabControl.TabPages[2];
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
            //Admin data settings
            if (m_oSelectedGroup == GroupBoxValue.m_ogrp_Admin)
            {
                if (e.Alt && e.KeyCode == Keys.M)
                {
                    m_oclb_Admin.Focus();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }

                if (e.Alt && e.KeyCode == Keys.V)
                {
                    m_otbcTabControl.SelectedTab = m_otbcTabControl.TabPages[0];
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                if (e.Alt && e.KeyCode == Keys.P)
                {
                    m_otbcTabControl.SelectedTab = m_otbcTabControl.TabPages[2];
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
            //Report admin data settings
            if (m_oSelectedGroup == GroupBoxValue.m_ogrp_ReportAdmin)
            {
                if (e.Alt && e.KeyCode == Keys.O)
                {
                    m_oclb_ReportAdmin.Focus();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }

                if (e.Alt && e.KeyCode == Keys.V)
                {
                    m_otbcTabControl.SelectedTab = m_otbcTabControl.TabPages[0];
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                if (e.Alt && e.KeyCode == Keys.D)
                {
                    m_otbcTabControl.SelectedTab = m_otbcTabControl.TabPages[1];
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }

            //Reset button
            if (e.Alt && e.KeyCode == Keys.E)
            {
                m_obtn_Reset.Focus();
                m_obtn_Reset_Click(sender, e);
                e.Handled = true;
                e.SuppressKeyPress = true;

            }
            //Apply Filter
            if (e.Alt && e.KeyCode == Keys.A)
            {
                m_obtn_Apply.Focus();
                m_obtn_Apply_Click(sender, e);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            //Remove Filter
            if (e.Alt && e.KeyCode == Keys.R)
            {
                m_obtn_Remove.Focus();
                m_obtn_Remove_Click(sender, e);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            //Highlight Filter
            if (e.Alt && e.KeyCode == Keys.H)
            {
                m_obtn_Highlight.Focus();
                m_obtn_Highlight_Click(sender, e);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            //Clear Highlighting
            if (e.Alt && e.KeyCode == Keys.C)
            {
                m_obtn_ClearHighlighting.Focus();
                m_obtn_ClearHighlighting_Click(sender, e);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }

            if (e.Control && e.KeyCode == Keys.B)
            {
                if (observer.FindBackgroundWorker.IsBusy)
                {
                    observer.FindBackgroundWorker.CancelAsync();
                }
                if (observer.MainBackgroundWorker.IsBusy)
                {
                    observer.MainBackgroundWorker.CancelAsync();
                }
                if (observer.FilterBackgroundWorker.IsBusy)
                {
                    observer.FilterBackgroundWorker.CancelAsync();
                    observer.MainStandardToolStrip.Items["m_oStopOperationToolStripButton"].Enabled = false;
                    observer.MainMenuEditToolStrip.DropDownItems["m_oStopOperation"].Enabled = false;
                    observer.MainStatusSrip.Items[0].Text = observer.GetResource(10231);
                }
                if (observer.ExportBackgroundWorker.IsBusy)
                {
                    observer.ExportBackgroundWorker.CancelAsync();
                }
                if (observer.PanelBackgroundWorker.IsBusy)
                {
                    observer.PanelBackgroundWorker.CancelAsync();
                }
            }

            if (e.KeyCode == Keys.Space)
            {
                IsSpacehandled = true;
            }

            if (e.KeyCode == Keys.F1)
            {
                m_oHelper.ShowHelp(this, observer.HistoryViewerHelpPath, m_sHelpKey);
            }
        }

        /// <summary>
        /// Remove peeking messages
        /// </summary>
        /// <param name="msgMin">
        /// min value
        /// </param>
        /// <param name="msgMax">
        /// max value
        /// </param>
        private void RemovePendingMessages(int msgMin, int msgMax)
        {
            if (!IsDisposed)
            {
                MSG msg = new MSG();
                IntPtr ptr = Handle;
                while (PeekMessage(ref msg, new HandleRef(this, ptr), msgMin, msgMax, PM_REMOVE));
            }
        }
        /// <summary>
        /// Set initial value of filter controls
        /// </summary>
        public void InitializeFilterSetting()
        {

            DockingMgr_ContentShown(sender, new EventArgs());
        }

        /// <summary>
        /// to update after changing the culture info
        /// </summary>
        public void UpdateUITexts()
        {
            StringBuilder sbTemp = new StringBuilder();
            string sTime = observer.GetResource(10082);//Time   
            string sFrom = observer.GetResource(10112);//From 
            string sTo = observer.GetResource(10113);//To  
            string sNet = observer.GetResource(10114);//Net
            string sSubnet = observer.GetResource(10115);//Subnet
            string sModule = observer.GetResource(10117);//Module 
            string sLabel = observer.GetResource(10050);//Label
            // time
            sbTemp.Append(observer.GetResource(10042));//Timestamp
            sbTemp.Append(" - ");
            sbTemp.Append(sTime);
            m_oTimeSetting.Text = sbTemp.ToString();
            m_olblFrom.Text = sFrom;
            m_olblTo.Text = sTo;
            // node
            sbTemp.Remove(0, sbTemp.Length);
            sbTemp.Append(observer.GetResource(10044));//Node id
            sbTemp.Append(" - ");
            sbTemp.Append(sTime);
            m_oNodeIdSetting.Text = sbTemp.ToString();
            m_olblNodeFrom.Text = sFrom;
            m_olblNodeTo.Text = sTo;
            m_olblNetNodeFrom.Text = sNet;
            m_olblNetNodeTo.Text = sNet;
            // logical
            sbTemp.Remove(0, sbTemp.Length);
            sbTemp.Append(observer.GetResource(10045));//Logical device
            sbTemp.Append(" - ");
            sbTemp.Append(sTime);
            m_oLogicalAddressSetting.Text = sbTemp.ToString();
            m_olblLogicalFrom.Text = sFrom;
            m_olblLogicalTo.Text = sTo;
            m_olblGrpSubFrm.Text = sSubnet;
            m_olblGrpSubTo.Text = sSubnet;
            //devicetype
            sbTemp.Remove(0, sbTemp.Length);
            sbTemp.Append(observer.GetResource(10046));//Device type
            sbTemp.Append(" - ");
            sbTemp.Append(sTime);
            m_oDeviceTypeSetting.Text = sbTemp.ToString();
            //physical
            sbTemp.Remove(0, sbTemp.Length);
            sbTemp.Append(observer.GetResource(10048));//Physical address
            sbTemp.Append(" - ");
            sbTemp.Append(sTime);
            m_oPhysicalAddressSetting.Text = sbTemp.ToString();
            m_oModuleFrm.Text = sModule;
            m_oModuleTo.Text = sModule;
            m_oFromPhysical.Text = sFrom;
            m_oToPhysical.Text = sTo;
            //label
            sbTemp.Remove(0, sbTemp.Length);
            sbTemp.Append(sLabel);
            sbTemp.Append(" - ");
            sbTemp.Append(sTime);
            m_oLabelSetting.Text = sbTemp.ToString();
            m_olblLabel.Text = "&" + sLabel;
            //Operator
            sbTemp.Remove(0, sbTemp.Length);
            sbTemp.Append(observer.GetResource(10049));//Operators
            sbTemp.Append(" - ");
            sbTemp.Append(sTime);
            m_oOperatorSetting.Text = sbTemp.ToString();
            //Type
            sbTemp.Remove(0, sbTemp.Length);
            sbTemp.Append(observer.GetResource(10047));//Type
            sbTemp.Append(" - ");
            sbTemp.Append(sTime);
            m_oTypeSetting.Text = sbTemp.ToString();

            m_otbcTabControl.TabPages[0].Text = observer.GetResource(10141);
            m_otbcTabControl.TabPages[1].Text = observer.GetResource(10085);
            m_otbcTabControl.TabPages[2].Text = observer.GetResource(10086);
            m_ogrp_EventData.Text = observer.GetResource(10118);//Event data
            m_ogrp_Admin.Text = observer.GetResource(10119);//Admin data
            m_ogrp_ReportAdmin.Text = observer.GetResource(10120);//Report admin data
            m_obtn_Apply.Text = observer.GetResource(10107); //Set Filter
            m_obtn_Remove.Text = observer.GetResource(10108); //Remove Filter
            m_obtn_Highlight.Text = observer.GetResource(10109); //Highlight Filter
            m_obtn_ClearHighlighting.Text = observer.GetResource(10110); //Clear Highlighting
            m_obtn_Reset.Text = observer.GetResource(10111);//Reset
        }

        /// <summary>
        /// Preview the key values
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            KeyEventArgs keyEvent = null;

            if ((m.Msg != 0x102) && (m.Msg != 0x106) && (m.Msg != 0x286))
            {
                keyEvent = new KeyEventArgs(((Keys)(int)(long)m.WParam) | ModifierKeys);
                if ((m.Msg == 0x100) || (m.Msg == 260))
                {
                    TrappedKeyDown(keyEvent);
                }
                if (keyEvent.SuppressKeyPress)
                {
                    RemovePendingMessages(0x102, 0x102);
                    RemovePendingMessages(0x106, 0x106);
                    RemovePendingMessages(0x286, 0x286);
                }
                if (keyEvent.Handled)
                {
                    return keyEvent.Handled;
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
    }
}
