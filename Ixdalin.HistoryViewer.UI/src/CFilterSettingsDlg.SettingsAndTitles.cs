/*
 * Fills and resets the filter panel's controls and rebuilds the caption text of each filter group.
 * PhysicalFilter reads the distinct physical addresses in oDataView, finds the lowest and highest,
 * and stores their four parts in m_oFilterSettings before showing them in the range boxes.
 * DefaultCheckedListBox and EntriesNotLoaded reset the controls and then call the title methods.
 * LoadFilterSettings copies the saved settings into the controls. UpdateUI runs it, replays the
 * list selection handlers and rebuilds the titles. The title methods share the string fields
 * sDeviceOperator, sNoneOperator and the sItems builders, so each one overwrites what the previous
 * call left there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;
using Ixdalin.HistoryViewer.Data;
using Ixdalin.HistoryViewer.ControlLibrary;
using Ixdalin.HistoryViewer.Operations;

namespace Ixdalin.HistoryViewer.UI
{
    public partial class CFilterSettingsDlg : System.Windows.Forms.UserControl
    {

        #region Methods

        /// <summary>
        /// Sets the physical-address range to the smallest and largest address present in
        /// oDataView. It writes the min and max module, loop, device and port numbers into
        /// m_oFilterSettings and then shows the resulting range in physicalFromBox and
        /// physicalToBox.
        /// </summary>
        private void PhysicalFilter()
        {
            try
            {
                // ToTable with distinct set to true returns one row per different value, so each
                // address is scanned only once.
                DataTable dtbPhysical = oDataView.ToTable(true, "physicalAddressMax");
                DataTable dtbDisplayAddress = oDataView.ToTable(true, "physicalAddressDisplay");

                // Both bounds stay 0 when the view has no display addresses, and the loops below
                // then compare every row against 0.
                Int64 minval = 0;
                Int64 maxval = 0;

                if (dtbDisplayAddress.Rows.Count > 0)
                {
                    // The min and max are taken over the numeric display column. The dotted
                    // address column is text and would not compare numerically.
                    minval = Convert.ToInt64(dtbDisplayAddress.Compute("min(physicalAddressDisplay)", string.Empty));
                    maxval = Convert.ToInt64(dtbDisplayAddress.Compute("max(physicalAddressDisplay)", string.Empty));
                }

                if (dtbPhysical.Rows.Count > 0)
                {
                    foreach (DataRow row in dtbPhysical.Rows)
                    {
                        // The address must have at least four dot-separated parts. With fewer
                        // parts, t[3] throws and execution jumps to the catch block, so the range
                        // boxes are not updated.
                        string[] t = row[0].ToString().Split('.');
                        if (Convert.ToInt64(string.Format("{0}{1}{2}{3}", t[0].PadLeft(3, '0'), t[1].PadLeft(3, '0'), t[2].PadLeft(3, '0'), t[3].PadLeft(3, '0'))) == minval)
                        {
                            m_oFilterSettings.MinModuleNumber = Convert.ToInt32(t[0]);
                            m_oFilterSettings.MinLoopNumber = Convert.ToInt32(t[1]);
                            m_oFilterSettings.MinDeviceNumber = Convert.ToInt32(t[2]);
                            m_oFilterSettings.MinPortNumber = Convert.ToInt32(t[3]);
                            break;
                        }
                    }

                    // Second pass, with the same padding rule as the first loop, but matched
                    // against the maximum to fill the Max fields.
                    foreach (DataRow row in dtbPhysical.Rows)
                    {
                        string[] t = row[0].ToString().Split('.');
                        if (Convert.ToInt64(string.Format("{0}{1}{2}{3}", t[0].PadLeft(3, '0'), t[1].PadLeft(3, '0'), t[2].PadLeft(3, '0'), t[3].PadLeft(3, '0'))) == maxval)
                        {
                            m_oFilterSettings.MaxModuleNumber = Convert.ToInt32(t[0]);
                            m_oFilterSettings.MaxLoopNumber = Convert.ToInt32(t[1]);
                            m_oFilterSettings.MaxDeviceNumber = Convert.ToInt32(t[2]);
                            m_oFilterSettings.MaxPortNumber = Convert.ToInt32(t[3]);
                            break;
                        }
                    }
                }

                // The boxes show whatever text the settings build from the components stored
                // above. If no row matched, the previous settings values are displayed.
                physicalFromBox.Value = m_oFilterSettings.MinPhysicallAddress().ToString();
                physicalToBox.Value = m_oFilterSettings.MaxPhysicallAddress().ToString();
            }
            catch (Exception ex)
            {
                // The wait cursor is turned off first so the error dialog is not shown with a busy
                // cursor. The full exception details go to the log, and only the message goes to
                // the user.
                Application.UseWaitCursor = false;
                observer.LogFile(ex.Message + " " + ex.Source + " " + ex.StackTrace);
                MessageBox.Show(observer.MainForm, observer.GetResource(10063) + " - " + ex.Message, observer.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unchecks every item in the five checked lists and empties the collected selection lists
        /// and texts. It then rebuilds the group titles so their captions show that nothing is
        /// selected.
        /// </summary>
        private void DefaultCheckedListBox()
        {
            if (m_oclb_DeviceType.Items.Count > 0)
            {
                for (int i = 0; i < m_oclb_DeviceType.Items.Count; i++)
                {
                    // Only checked items are touched, so items that are already unchecked do not
                    // trigger a SetItemChecked call.
                    if (m_oclb_DeviceType.GetItemChecked(i) == true)
                    {
                        m_oclb_DeviceType.SetItemChecked(i, false);
                    }
                }
            }

            if (m_oclbOperator.Items.Count > 0)
            {
                for (int i = 0; i < m_oclbOperator.Items.Count; i++)
                {
                    if (m_oclbOperator.GetItemChecked(i) == true)
                    {
                        m_oclbOperator.SetItemChecked(i, false);
                    }
                }
            }

            if (m_ocklEvent.Items.Count > 0)
            {
                for (int i = 0; i < m_ocklEvent.Items.Count; i++)
                {
                    if (m_ocklEvent.GetItemChecked(i) == true)
                    {
                        m_ocklEvent.SetItemChecked(i, false);
                    }
                }
            }
            // The accumulated event text is emptied together with the event list's checks so the
            // title and the list agree.
            sItemsEvent.Remove(0, sItemsEvent.Length);

            if (m_oclb_Admin.Items.Count > 0)
            {
                for (int i = 0; i < m_oclb_Admin.Items.Count; i++)
                {
                    if (m_oclb_Admin.GetItemChecked(i) == true)
                    {
                        m_oclb_Admin.SetItemChecked(i, false);
                    }
                }
            }
            sItemsAdmin.Remove(0, sItemsAdmin.Length);

            if (m_oclb_ReportAdmin.Items.Count > 0)
            {
                for (int i = 0; i < m_oclb_ReportAdmin.Items.Count; i++)
                {
                    if (m_oclb_ReportAdmin.GetItemChecked(i) == true)
                    {
                        m_oclb_ReportAdmin.SetItemChecked(i, false);
                    }
                }
            }
            sItemsRAdmin.Remove(0, sItemsRAdmin.Length);

            // New empty lists replace the selections. The title methods below read these lists, so
            // they must be reset before the titles are rebuilt.
            oEvent = new List<string>();
            oAdmin = new List<string>();
            oRepAdmin = new List<string>();

            oDevice = new List<string>();
            oOperator = new List<string>();

            // Titles are rebuilt only after the checks and lists are cleared. Each title method
            // counts CheckedItems and reads the lists to choose its caption.
            DeviceTypeFilterTitleName();
            OperatorFilterTitleName();

            EventFilterTitleName();
            AdminFilterTitleName();
            ReportAdminFilterTitleName();
        }

        /// <summary>
        /// Puts every filter control into its placeholder state, used when no entries are loaded.
        /// Each control is reset first and its title rebuilt right after, because each title method
        /// reads the control values it describes.
        /// </summary>
        private void EntriesNotLoaded()
        {
            // Both date pickers are set to the current time, so the time title shows the same
            // moment for both ends of the range.
            m_odtpFrom.Value = DateTime.Now;
            toPicker.Value = DateTime.Now;
            TimeFilterTitleName();

            // "-" is the placeholder that NodeIDFilterTitleName and LogicalFilterTitleName check
            // for to omit the quoted range.
            m_otxtbFrom.Value = "-";
            m_otxtTo.Value = "-";
            NodeIDFilterTitleName();

            m_otxtbLogicalFrom.Value = "-";
            m_otxtbLogicalTo.Value = "-";
            LogicalFilterTitleName();

            // The physical boxes receive a zero address as a placeholder. PhysicalFilterTitleName
            // drops the quoted range only when both boxes hold "---", so a value like this one is
            // still quoted in the title.
            physicalFromBox.Value = "00-00-00-00";
            physicalToBox.Value = "00-00-00-00";
            PhysicalFilterTitleName();

            // The list items are removed entirely rather than unchecked, so the title's
            // Items.Count check skips building item text.
            m_oclb_DeviceType.Items.Clear();
            DeviceTypeFilterTitleName();

            m_otxtbLabel.Text = "";
            LabelFilterTitleName();

            m_oclbOperator.Items.Clear();
            OperatorFilterTitleName();

            // The first tab is selected again so the dialog opens on the same page after a reset.
            m_otbcTabControl.SelectedIndex = 0;

            m_ocklEvent.Items.Clear();
            m_oclb_Admin.Items.Clear();
            m_oclb_ReportAdmin.Items.Clear();
            TypeGroupBoxName();
        }

        /// <summary>
        /// Copies the stored filter settings into the controls: the enable check boxes, the range
        /// boxes, the label text, the expanded group and the checked lists. It only writes to
        /// controls; titles and buttons are refreshed by UpdateUI afterwards.
        /// </summary>
        private void LoadFilterSettings()
        {
            m_oTimeSetting.Checked = m_oFilterSettings.IsTimeFilterEnabled;
            m_oDeviceTypeSetting.Checked = m_oFilterSettings.IsDeviceTypeFilterEnabled;
            m_oLabelSetting.Checked = m_oFilterSettings.IsLabelFilterEnabled;
            m_oLogicalAddressSetting.Checked = m_oFilterSettings.IsLogicalAddrFilterEnabled;
            m_oNodeIdSetting.Checked = m_oFilterSettings.IsNodeIdFilterEnabled;
            m_oOperatorSetting.Checked = m_oFilterSettings.IsOperatorFilterEnabled;
            m_oPhysicalAddressSetting.Checked = m_oFilterSettings.IsPhysAddrFilterEnabled;
            m_oTypeSetting.Checked = m_oFilterSettings.IsTypeFilterEnabled;

            // Physical addresses are shown with '-' as the separator between parts.
            physicalFromBox.Value = m_oFilterSettings.FromPhys.ToString('-');
            physicalToBox.Value = m_oFilterSettings.ToPhys.ToString('-');
            m_otxtbLabel.Text = m_oFilterSettings.LabelFilterString;
            m_otxtbLogicalFrom.Value = m_oFilterSettings.FromLogical.LogAddr();
            m_otxtbLogicalTo.Value = m_oFilterSettings.ToLogical.LogAddr();
            m_otxtbFrom.Value = m_oFilterSettings.FromNodeID.NodId();
            m_otxtTo.Value = m_oFilterSettings.ToNodeID.NodId();

            // A negative ExpandedFilterGroup means no group is expanded. Any other value is used
            // directly as an index into m_oGroupBoxBar.Items, so it must be within that
            // collection's range.
            if (m_oFilterSettings.ExpandedFilterGroup >= 0)
            {
                m_oGroupBoxBar.Items[m_oFilterSettings.ExpandedFilterGroup].Expand();
            }
            
            // Each checked list is refreshed from its matching saved selection by UpdateListBoxes.
            // CheckOnClick is then turned on so a single click toggles an item's check.
            UpdateListBoxes(false, m_oFilterSettings.SelectedDeviceTypes, 0, CheckState.Indeterminate, m_oclb_DeviceType);
            m_oclb_DeviceType.CheckOnClick = true;            

            UpdateListBoxes(false, m_oFilterSettings.SelectedOperators, 0, CheckState.Indeterminate, m_oclbOperator);
            m_oclbOperator.CheckOnClick = true;

            UpdateListBoxes(false, m_oFilterSettings.SelectedEventTypes, 0, CheckState.Indeterminate, m_ocklEvent);
            m_ocklEvent.CheckOnClick = true;

            UpdateListBoxes(false, m_oFilterSettings.SelectedAdminTypes, 0, CheckState.Indeterminate, m_oclb_Admin);
            m_oclb_Admin.CheckOnClick = true;

            UpdateListBoxes(false, m_oFilterSettings.SelectedReportAdminTypes, 0, CheckState.Indeterminate, m_oclb_ReportAdmin);
            m_oclb_ReportAdmin.CheckOnClick = true;
        }

        /// <summary>
        /// Full refresh of the panel from m_oFilterSettings. It loads the controls, re-derives the
        /// selection state of each list, rebuilds every list-based title, and enables the buttons
        /// that fit the current filter and highlight state.
        /// </summary>
        private void UpdateUI()
        {
            LoadFilterSettings();
            // The selection handlers are called directly with null sender and event arguments.
            // They must therefore work without either one. Each handler runs before its title
            // method so the title reads the refreshed selection.
            m_oclb_DeviceType_SelectedIndexChanged(null, null);
            DeviceTypeFilterTitleName();

            m_oclbOperator_SelectedIndexChanged(null, null);
            OperatorFilterTitleName();

            m_ocklEvent_SelectedIndexChanged(null, null);
            EventFilterTitleName();

            m_oclb_Admin_SelectedIndexChanged(null, null);
            AdminFilterTitleName();

            m_oclb_ReportAdmin_SelectedIndexChanged(null, null);
            ReportAdminFilterTitleName();

            // Remove is available only while a filter is active, and Clear Highlighting only while
            // highlighting is active.
            m_obtn_Remove.Enabled = m_oFilterSettings.IsFilterActive;
            m_obtn_ClearHighlighting.Enabled = m_oFilterSettings.IsHighlightActive;
            // Highlight and Apply are enabled only when neither mode is active. For example, an
            // active filter with no highlight enables Remove and disables Clear Highlighting,
            // Highlight and Apply.
            m_obtn_Highlight.Enabled = !m_oFilterSettings.IsFilterActive && !m_oFilterSettings.IsHighlightActive;
            m_obtn_Apply.Enabled = !m_oFilterSettings.IsHighlightActive && !m_oFilterSettings.IsFilterActive;
        }

        #endregion

        #region Group Box name's title

        /// <summary>
        /// Builds the time group's caption from the two resource texts and the pickers' displayed
        /// values. One of two status resource texts is appended depending on whether the time
        /// filter check box is on.
        /// </summary>
        private void TimeFilterTitleName()
        {
            sTimeText = "";
            sTimeText = string.Format("{0} - {1} '{2} - {3}' - ", observer.GetResource(10042), observer.GetResource(10082), m_odtpFrom.Text, toPicker.Text);

            // A checked filter colors its caption with the system highlight color. The From/To
            // labels keep the normal text color in both branches.
            if (m_oTimeSetting.Checked == true)
            {
                m_oTimeSetting.Text = string.Format("{0}{1}", sTimeText, observer.GetResource(10083));
                m_oTimeSetting.ForeColor = SystemColors.Highlight;
                m_olblFrom.ForeColor = SystemColors.ControlText;
                m_olblTo.ForeColor = SystemColors.ControlText;
            }
            else
            {
                m_oTimeSetting.Text = string.Format("{0}{1}", sTimeText, observer.GetResource(10084));
                m_oTimeSetting.ForeColor = SystemColors.ControlText;
                m_olblFrom.ForeColor = SystemColors.ControlText;
                m_olblTo.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Builds the node ID caption. It quotes the From–To range unless both boxes still hold the
        /// "-" placeholder, and then appends the on or off resource text.
        /// </summary>
        private void NodeIDFilterTitleName()
        {
            sNodeText = "";
            sNodeText = string.Format("{0} - {1}", observer.GetResource(10044), observer.GetResource(10082));

            // The two conditions are exact opposites, so exactly one branch runs. A single filled
            // box is enough to show the range, for example "'12  -  -'".
            if (m_otxtbFrom.Value != "-" || m_otxtTo.Value != "-")
            {
                sNodeText = string.Format("{0} '{1}  -  {2}' - ", sNodeText, m_otxtbFrom.Value, m_otxtTo.Value);
            }
            else if (m_otxtbFrom.Value == "-" && m_otxtTo.Value == "-")
            {
                sNodeText = string.Format("{0}  -  ", sNodeText);
            }

            if (m_oNodeIdSetting.Checked == true)
            {
                m_oNodeIdSetting.Text = string.Format("{0}{1}", sNodeText, observer.GetResource(10083));
                m_oNodeIdSetting.ForeColor = SystemColors.Highlight;
                m_olblNetNodeFrom.ForeColor = SystemColors.ControlText;
                m_olblNetNodeTo.ForeColor = SystemColors.ControlText;
                m_olblNodeFrom.ForeColor = SystemColors.ControlText;
                m_olblNodeTo.ForeColor = SystemColors.ControlText;
            }
            else
            {
                m_oNodeIdSetting.Text = string.Format("{0}{1}", sNodeText, observer.GetResource(10084));
                m_oNodeIdSetting.ForeColor = SystemColors.ControlText;
                m_olblNetNodeFrom.ForeColor = SystemColors.ControlText;
                m_olblNetNodeTo.ForeColor = SystemColors.ControlText;
                m_olblNodeFrom.ForeColor = SystemColors.ControlText;
                m_olblNodeTo.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Same pattern as the node ID caption, applied to the logical address boxes and their four
        /// labels.
        /// </summary>
        private void LogicalFilterTitleName()
        {
            sLogicalText = "";
            sLogicalText = string.Format("{0} - {1}", observer.GetResource(10045), observer.GetResource(10082));

            // If either box differs from "-", the range is quoted. If both are "-", only a
            // separator is appended.
            if (m_otxtbLogicalFrom.Value != "-" || m_otxtbLogicalTo.Value != "-")
            {
                sLogicalText = string.Format("{0} '{1}  -  {2}' - ", sLogicalText, m_otxtbLogicalFrom.Value, m_otxtbLogicalTo.Value);
            }
            else if (m_otxtbLogicalFrom.Value == "-" && m_otxtbLogicalTo.Value == "-")
            {
                sLogicalText = string.Format("{0}  -  ", sLogicalText);
            }

            if (m_oLogicalAddressSetting.Checked == true)
            {
                m_oLogicalAddressSetting.Text = string.Format("{0}{1}", sLogicalText, observer.GetResource(10083));
                m_oLogicalAddressSetting.ForeColor = SystemColors.Highlight;
                m_olblLogicalFrom.ForeColor = SystemColors.ControlText;
                m_olblLogicalTo.ForeColor = SystemColors.ControlText;
                m_olblGrpSubFrm.ForeColor = SystemColors.ControlText;
                m_olblGrpSubTo.ForeColor = SystemColors.ControlText;
            }
            else
            {
                m_oLogicalAddressSetting.Text = string.Format("{0}{1}", sLogicalText, observer.GetResource(10084));
                m_oLogicalAddressSetting.ForeColor = SystemColors.ControlText;
                m_olblLogicalFrom.ForeColor = SystemColors.ControlText;
                m_olblLogicalTo.ForeColor = SystemColors.ControlText;
                m_olblGrpSubFrm.ForeColor = SystemColors.ControlText;
                m_olblGrpSubTo.ForeColor = SystemColors.ControlText;
            }

        }

        /// <summary>
        /// Builds the physical address caption. The range is omitted only when both boxes hold
        /// exactly "---". Any other content, including a zero address, is quoted.
        /// </summary>
        private void PhysicalFilterTitleName()
        {
            sPhysicalText = "";
            sPhysicalText = string.Format("{0} - {1}", observer.GetResource(10048), observer.GetResource(10082));

            if (physicalFromBox.Value != "---" || physicalToBox.Value != "---")
            {
                sPhysicalText = string.Format("{0} '{1}  -  {2}' - ", sPhysicalText, physicalFromBox.Value, physicalToBox.Value);
            }
            else if (physicalFromBox.Value == "---" && physicalToBox.Value == "---")
            {
                sPhysicalText = string.Format("{0}  -  ", sPhysicalText);
            }

            if (m_oPhysicalAddressSetting.Checked == true)
            {
                m_oPhysicalAddressSetting.Text = string.Format("{0}{1}", sPhysicalText, observer.GetResource(10083));
                m_oPhysicalAddressSetting.ForeColor = SystemColors.Highlight;
                m_oFromPhysical.ForeColor = SystemColors.ControlText;
                m_oToPhysical.ForeColor = SystemColors.ControlText;
                m_oModuleFrm.ForeColor = SystemColors.ControlText;
                m_oModuleTo.ForeColor = SystemColors.ControlText;
            }
            else
            {
                m_oPhysicalAddressSetting.Text = string.Format("{0}{1}", sPhysicalText, observer.GetResource(10084));
                m_oPhysicalAddressSetting.ForeColor = SystemColors.ControlText;
                m_oFromPhysical.ForeColor = SystemColors.ControlText;
                m_oToPhysical.ForeColor = SystemColors.ControlText;
                m_oModuleFrm.ForeColor = SystemColors.ControlText;
                m_oModuleTo.ForeColor = SystemColors.ControlText;
            }

        }

        /// <summary>
        /// Builds the device type caption. sItems is filled from oDevice before GroupBoxName runs.
        /// The caption uses the plain text when at least one device type is checked, and otherwise
        /// the variant with the extra resource text.
        /// </summary>
        private void DeviceTypeFilterTitleName()
        {
            sDeviceOperator = "";
            sNoneOperator = "";
            // sItems is shared with OperatorFilterTitleName, so it is emptied here to drop that
            // method's leftover text.
            sItems.Remove(0, sItems.Length);

            sDeviceOperator = string.Format("{0} - {1}", observer.GetResource(10046), observer.GetResource(10082));
            // sNoneOperator is the caption used when nothing is checked. It inserts one more
            // resource text between the field name and the status.
            sNoneOperator = string.Format("{0} - {1}  {2} - ", observer.GetResource(10046), observer.GetResource(10082), observer.GetResource(10079));

            if (m_oclb_DeviceType.Items.Count > 0)
            {
                // The loop reads oDevice rather than the list's checked items, so the text
                // reflects whatever the selection handler last stored there. Every entry is
                // followed by ", ". For example, "A" and "B" give "A, B, ".
                for (int i = 0; i < oDevice.Count; i++)
                {
                    sItems.Append(oDevice[i].ToString());
                    sItems.Append(", ");
                }
            }

            GroupBoxName();

            // The caption variant depends on CheckedItems, and the on/off text and color depend on
            // the enable check box. All four combinations are handled.
            if (m_oDeviceTypeSetting.Checked == true)
            {
                if (m_oclb_DeviceType.CheckedItems.Count > 0)
                {
                    m_oDeviceTypeSetting.Text = string.Format("{0}{1}", sDeviceOperator, observer.GetResource(10083));
                }
                else
                {
                    m_oDeviceTypeSetting.Text = string.Format("{0}{1}", sNoneOperator, observer.GetResource(10083));
                }
                m_oDeviceTypeSetting.ForeColor = SystemColors.Highlight;
            }
            else
            {
                if (m_oclb_DeviceType.CheckedItems.Count > 0)
                {
                    m_oDeviceTypeSetting.Text = string.Format("{0}{1}", sDeviceOperator, observer.GetResource(10084));
                }
                else
                {
                    m_oDeviceTypeSetting.Text = string.Format("{0}{1}", sNoneOperator, observer.GetResource(10084));
                }
                m_oDeviceTypeSetting.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Builds the label caption. The label text is quoted when it is not empty. When it is
        /// empty, the caption uses the "none" variant.
        /// </summary>
        private void LabelFilterTitleName()
        {
            sLabelText = "";
            sNoneOperator = "";

            // The trailing space lets the quoted text or the "- " separator follow directly.
            sLabelText = string.Format("{0} - {1} ", observer.GetResource(10050), observer.GetResource(10082));
            sNoneOperator = string.Format("{0} - {1}  {2} - ", observer.GetResource(10050), observer.GetResource(10082), observer.GetResource(10079));

            if (!string.IsNullOrEmpty(m_otxtbLabel.Text))
            {
                sLabelText = string.Format("{0}'{1}' ", sLabelText, m_otxtbLabel.Text);
            }

            sLabelText = string.Format("{0}- ", sLabelText);

            // The IsNullOrEmpty test above decides whether the text is quoted, and the !=
            // string.Empty tests below pick between sLabelText and sNoneOperator.
            if (m_oLabelSetting.Checked == true)
            {
                if (m_otxtbLabel.Text != string.Empty)
                {
                    m_oLabelSetting.Text = string.Format("{0}{1}", sLabelText, observer.GetResource(10083));
                }
                else
                {
                    m_oLabelSetting.Text = string.Format("{0}{1}", sNoneOperator, observer.GetResource(10083));
                }
                m_oLabelSetting.ForeColor = SystemColors.Highlight;
                m_olblLabel.ForeColor = SystemColors.ControlText;
            }
            else
            {
                if (m_otxtbLabel.Text != string.Empty)
                {
                    m_oLabelSetting.Text = string.Format("{0}{1}", sLabelText, observer.GetResource(10084));
                }
                else
                {
                    m_oLabelSetting.Text = string.Format("{0}{1}", sNoneOperator, observer.GetResource(10084));
                }
                m_oLabelSetting.ForeColor = SystemColors.ControlText;
                m_olblLabel.ForeColor = SystemColors.ControlText;
            }

        }

        /// <summary>
        /// Operator counterpart of DeviceTypeFilterTitleName. It uses the same shared fields, so
        /// calling it overwrites the device caption's working text in sItems.
        /// </summary>
        private void OperatorFilterTitleName()
        {
            sDeviceOperator = "";
            sNoneOperator = "";
            sItems.Remove(0, sItems.Length);

            sDeviceOperator = string.Format("{0} - {1}", observer.GetResource(10049), observer.GetResource(10082));
            sNoneOperator = string.Format("{0} - {1}  {2} - ", observer.GetResource(10049), observer.GetResource(10082), observer.GetResource(10079));

            // Item text is built only when the list has items. Its content comes from oOperator,
            // not from the checked state.
            if (m_oclbOperator.Items.Count > 0)
            {
                for (int i = 0; i < oOperator.Count; i++)
                {
                    sItems.Append(oOperator[i].ToString());
                    sItems.Append(", ");
                }
            }

            GroupBoxName();

            if (m_oOperatorSetting.Checked == true)
            {
                if (m_oclbOperator.CheckedItems.Count > 0)
                {
                    m_oOperatorSetting.Text = string.Format("{0}{1}", sDeviceOperator, observer.GetResource(10083));
                }
                else
                {
                    m_oOperatorSetting.Text = string.Format("{0}{1}", sNoneOperator, observer.GetResource(10083));
                }
                m_oOperatorSetting.ForeColor = SystemColors.Highlight;
            }
            else
            {
                if (m_oclbOperator.CheckedItems.Count > 0)
                {
                    m_oOperatorSetting.Text = string.Format("{0}{1}", sDeviceOperator, observer.GetResource(10084));
                }
                else
                {
                    m_oOperatorSetting.Text = string.Format("{0}{1}", sNoneOperator, observer.GetResource(10084));
                }
                m_oOperatorSetting.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Rebuilds the event selection text from oEvent and updates the shared type caption. The
        /// type group has one enable check box for the event, admin and report admin lists
        /// together.
        /// </summary>
        private void EventFilterTitleName()
        {
            sItemsEvent.Remove(0, sItemsEvent.Length);

            if (m_ocklEvent.Items.Count > 0)
            {
                for (int i = 0; i < oEvent.Count; i++)
                {
                    sItemsEvent.Append(oEvent[i].ToString());
                    sItemsEvent.Append(", ");
                }
            }

            // The event part of the caption is set from sItemsEvent. TypeDisplayName then runs in
            // both branches, so only the colors depend on the check box.
            TypeSettingEventName();

            // The Event, Admin and ReportAdmin title methods each set m_oTypeSetting's color.
            // Because they test the same check box, they always agree, whatever order they are
            // called in.
            if (m_oTypeSetting.Checked == true)
            {
                TypeDisplayName();
                m_oTypeSetting.ForeColor = SystemColors.Highlight;
                m_ogrp_EventData.ForeColor = SystemColors.ControlText; ;
            }
            else
            {
                TypeDisplayName();
                m_oTypeSetting.ForeColor = SystemColors.ControlText;
                m_ogrp_EventData.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Same pattern as EventFilterTitleName for the admin list. It uses sItemsAdmin and oAdmin,
        /// then TypeSettingAdminName and TypeDisplayName.
        /// </summary>
        private void AdminFilterTitleName()
        {
            sItemsAdmin.Remove(0, sItemsAdmin.Length);

            if (m_oclb_Admin.Items.Count > 0)
            {
                for (int i = 0; i < oAdmin.Count; i++)
                {
                    sItemsAdmin.Append(oAdmin[i].ToString());
                    sItemsAdmin.Append(", ");
                }
            }

            TypeSettingAdminName();

            if (m_oTypeSetting.Checked == true)
            {
                TypeDisplayName();
                m_oTypeSetting.ForeColor = SystemColors.Highlight;
                m_ogrp_Admin.ForeColor = SystemColors.ControlText;
            }
            else
            {
                TypeDisplayName();
                m_oTypeSetting.ForeColor = SystemColors.ControlText;
                m_ogrp_Admin.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Same pattern again for the report admin list, using sItemsRAdmin and oRepAdmin. It is
        /// the last of the three type-group updates called by DefaultCheckedListBox and UpdateUI.
        /// </summary>
        private void ReportAdminFilterTitleName()
        {
            sItemsRAdmin.Remove(0, sItemsRAdmin.Length);

            // As in the other list titles, item text is built only when the list has items. Each
            // entry in oRepAdmin is followed by ", ".
            if (m_oclb_ReportAdmin.Items.Count > 0)
            {
                for (int i = 0; i < oRepAdmin.Count; i++)
                {
                    sItemsRAdmin.Append(oRepAdmin[i].ToString());
                    sItemsRAdmin.Append(", ");
                }
            }

            TypeSettingReportAdminName();

            if (m_oTypeSetting.Checked == true)
            {
                TypeDisplayName();
                m_oTypeSetting.ForeColor = SystemColors.Highlight;
                m_ogrp_ReportAdmin.ForeColor = SystemColors.ControlText;
            }
            else
            {
                TypeDisplayName();
                m_oTypeSetting.ForeColor = SystemColors.ControlText;
                m_ogrp_ReportAdmin.ForeColor = SystemColors.ControlText;
            }
        }

        #endregion Group Box name's title

    }

}
