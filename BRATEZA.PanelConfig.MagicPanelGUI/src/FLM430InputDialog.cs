/*
 * Edits one input of an FLM430 device node in the configuration tree, using controls that the base
 * dialog creates and this class finds by name. On load it picks the operating-mode item list from
 * the parent device, looks up the controls and attaches handlers. It then replays the handlers
 * once while IsLoaded is false, so enabled states match the saved values and no values are
 * cleared. After load, the usage type decides which groups are enabled, forces the resistor and
 * operating mode, and disabling a group resets its values. On OK the chosen reset output is stored
 * in the environment's AssignedOutputAddress map, keyed by this node, or the entry is removed.
 */
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Device;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using IntegerTextBox = BRATEZA.PanelConfig.Common.UI.Dialog.Control.IntegerTextBox;


using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using static BRATEZA.PanelConfig.Common.Domain.NodeDomainExtension;
using static BRATEZA.PanelConfig.Common.Extension.TreeNodeTraversalExtension;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    /// <summary>
    /// The control fields are filled in CNodeDialog_Load. The handlers and DisposeDialogEvents use
    /// them without null checks, so they depend on Load having run first.
    /// </summary>
    public class FLM430InputDialog : CUsageTypeBaseClass
    {
        #region Fields
        /// <summary>
        /// These are set by name lookups in CNodeDialog_Load and hold null before that.
        /// </summary>
        private ComboBoxExtended _usageTypeComboBox;
        private TextBox _groupTextBox;
        private TextBox _subAddressTextBox;
        private CheckBox _bypassCheckBox;
        private CheckBox _blockCheckBox;
        private ComboBoxExtended _operatingModeComboBox;
        private ComboBoxExtended _contactTypeComboBox;
        private GroupBoxExtended _dualDependencyGroupBox;
        private CheckBox _dualDependencyDetector;
        private CheckBox _dualDependencyGroup;
        private TextBox _dualDependencyGroupNumber;
        private CheckBox _dualDependencyPreAlarmLatching;
        private GroupBoxExtended _resetGroupBox;
        private Button _resetPickOneButton;
        private Button _resetClearButton;
        private TextBox _resetOutput;
        private TextBox _resetTime;
        private PictureBoxExtended _connectionDiagramPictureBox;
        private TextBox _labelTextBox;
        private GroupBoxExtended _inputGroupBox;
        private GroupBoxExtended _addressGroupBox;
        private GroupBoxExtended _administrationsGroupBox;
        private GroupBoxExtended _usageTypeGroupBox;
        private GroupBoxExtended _labelGroupBox;
        private GroupBoxExtended _alarmStorageGroupBox;
        private CheckBox _alarmStorageCheckBox;
        /// <summary>
        /// These two come from FirstControl, and every use of them checks for null. A dialog layout
        /// without these controls therefore still works.
        /// </summary>
        private ComboBoxExtended _resistorComboBox;
        private IntegerTextBox _stabilizationTimeIntegerTextBox;
        #endregion Fields

        #region Const
        /// <summary>
        /// Usage types that enable the dual-dependency group. The alarm-storage group copies that
        /// group's Enabled value, so this list also decides alarm storage.
        /// </summary>
        private static readonly UsageType[] _dualDependencyEnableUsageTypes = new []
        {
            UsageType.Fire,
            UsageType.FireIntern,
            UsageType.Smoke,
            UsageType.Heat
        };

        /// <summary>
        /// Usage types that enable the reset-action group. It adds Supervisory, Trouble and
        /// InfoAlarm to the dual-dependency list.
        /// </summary>
        private static readonly UsageType[] _resetEnableUsageTypes = new []
        {
            UsageType.Fire,
            UsageType.FireIntern,
            UsageType.Smoke,
            UsageType.Heat,
            UsageType.Supervisory,
            UsageType.Trouble,
            UsageType.InfoAlarm
        };

        /// <summary>
        /// Usage types that enable the bypass and block checkboxes. InfoAlarm is missing here but
        /// present in the reset list. For InfoAlarm the reset group is enabled, while bypass and
        /// block are disabled and, after load, forced to checked.
        /// </summary>
        private static readonly UsageType[] _allowedAdministrationsEnableUsageTypes = new []
        {
            UsageType.Fire,
            UsageType.FireIntern,
            UsageType.Smoke,
            UsageType.Heat,
            UsageType.Supervisory,
            UsageType.Trouble
        };

        /// <summary>
        /// Texts written into controls when values are reset.
        /// </summary>
        private const string DefaultLogicalAddress = "0";
        private const string DefaultResetTimeText = "0";
        private const string DefaultEnabledResetTimeText = "1";
        /// <summary>
        /// Also used as the "no group chosen" marker: cmdOK_Click rejects it while the group-number
        /// box is enabled.
        /// </summary>
        private const string DefaultDualGroupNumberText = "0";
        private const string DefaultStabilizationTime = "0";
        #endregion Const

        #region Properties

        /// <summary>
        /// Gives an empty string when nothing is selected or the item is not a
        /// ComboBoxExtendedItem. Callers pass the result to ToUsageType.
        /// </summary>
        private string SelectedUsageType => (_usageTypeComboBox.SelectedItem as ComboBoxExtendedItem)?.Value.ToString() ?? string.Empty;

        /// <summary>
        /// Parses the reset output text again on every read. It is true only for a non-zero
        /// physical address.
        /// </summary>
        private bool HasResetAction => StringToPhysicalAddressContract.ToPhysicalAddress(_resetOutput.Text) != PhysicalAddress.Zero;

        /// <summary>
        /// Stays false while Load replays the handlers, so they only set Enabled and leave the
        /// saved values alone. It is set to true at the end of Load.
        /// </summary>
        public bool IsLoaded { get; set; }

        #endregion Properties

        public FLM430InputDialog(IEnvironment environment)
            : base(environment)
        {
        }

        protected override void CNodeDialog_Load(object sender, EventArgs e)
        {
            base.CNodeDialog_Load(sender, e);

            _operatingModeComboBox = (ComboBoxExtended)m_oControlList["m_ocmb_rr30166"];

            // Stays null when the parent is neither FLM430 variant, and then the combo box keeps
            // its existing items.
            string operatingModesEnumBoxItemNames = null;

            var parentNode = ConfigurationNode.Parent();

            if (parentNode.IsDevice(DeviceNodeName.Flm430I2M1))
            {
                operatingModesEnumBoxItemNames = m_oEnv.GetResource(91382);
            }
            else if (parentNode.IsDevice(DeviceNodeName.Flm430I4R2))
            {
                operatingModesEnumBoxItemNames = m_oEnv.GetResource(91383);

                // The help key comes from the resource first, then from the default node's help
                // index, and the literal "NOT_FOUND" is the last fallback.
                m_sHelpKey = m_oEnv.GetResource(91642) ?? m_oTreeNode.m_oDefaultNode.GetProperty(DefaultProperties.ppHelpIndex) ?? "NOT_FOUND";
            }

            if (!string.IsNullOrEmpty(operatingModesEnumBoxItemNames))
            {
                var propertyModifiers = m_oTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(DevicePropertyName.OperatingMode);

                // Items are sorted only if the default node has a modifier with SortedComboBox
                // set. Without a modifier they are not sorted.
                this.m_oEnumTranslator.ReplaceComboBoxItems(_operatingModeComboBox, operatingModesEnumBoxItemNames, propertyModifiers?.SortedComboBox ?? false);
            }

            _dualDependencyGroupBox = (GroupBoxExtended)m_oControlList["m_ogrp_dependencies"];

            // Find searches nested children. First throws if the named control is missing from the
            // group box.
            _dualDependencyDetector = (CheckBox)_dualDependencyGroupBox.Controls.Find("m_ochk_rr62458", true).First();

            _dualDependencyGroup = (CheckBox)_dualDependencyGroupBox.Controls.Find("m_ochk_AndZoning", true).First();

            _dualDependencyGroup = (CheckBox)_dualDependencyGroupBox.Controls.Find("m_ochk_AndZoning", true).First();

            _dualDependencyGroupNumber = (TextBox)_dualDependencyGroupBox.Controls.Find("m_otxti_rr62459", true).First();

            _dualDependencyPreAlarmLatching = (CheckBox)_dualDependencyGroupBox.Controls.Find("m_ochk_rr20094", true).First();

            // Each handler attached in this method is detached in DisposeDialogEvents, so a
            // handler added here must also be removed there.
            _dualDependencyGroupBox.EnabledChanged += DualDependencyGroupBoxOnEnabledChanged;

            _dualDependencyGroup.CheckStateChanged += DualDependencyGroupOnCheckStateChanged;

            _dualDependencyDetector.CheckStateChanged += DualDependencyDetectorOnCheckStateChanged;




            // Controls of the reset-action group, found inside that group box the same way as the
            // dependency controls.
            _resetGroupBox = (GroupBoxExtended)m_oControlList["m_ogrp_resetaction"];

            _resetPickOneButton = (Button)_resetGroupBox.Controls.Find("m_obtn_PickOne", true).First();

            _resetClearButton = (Button)_resetGroupBox.Controls.Find("m_obtn_Clear", true).First();

            _resetOutput = (TextBox)_resetGroupBox.Controls.Find("m_otxtr_rr62466", true).First();

            _resetTime = (TextBox)_resetGroupBox.Controls.Find("m_otxti_rr62471", true).First();

            _resetGroupBox.EnabledChanged += ResetGroupBoxOnEnabledChanged;

            _resetPickOneButton.Click += ResetPickOneButtonOnClick;

            _resetClearButton.Click += ResetClearButtonOnClick;

            // This combo box's handler sets the Enabled state of most other groups.
            _usageTypeComboBox = (ComboBoxExtended)m_oControlList["m_ocmb_rr20059"];

            _usageTypeComboBox.SelectedIndexChanged += UsageTypeComboBoxOnSelectedIndexChanged;

            _groupTextBox = (TextBox)m_oControlList["m_otxti_rr20005"];

            _subAddressTextBox = (TextBox)m_oControlList["m_otxti_rr20012"];

            _bypassCheckBox = (CheckBox)m_oControlList["m_ochk_rr20077"];

            _blockCheckBox = (CheckBox)m_oControlList["m_ochk_rr20079"];

            _contactTypeComboBox = (ComboBoxExtended)m_oControlList["m_ocmb_rr30167"];

            _connectionDiagramPictureBox = (PictureBoxExtended)m_oControlList["m_oPictureBox_ConnectionDiagram"];

            _connectionDiagramPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;

            _labelTextBox = (TextBox)m_oControlList["m_otxt_rr20003"];

            _inputGroupBox = this.FirstControl<GroupBoxExtended>("m_ogrp_input");

            _addressGroupBox = this.FirstControl<GroupBoxExtended>("m_ogrp_Address");

            _administrationsGroupBox = this.FirstControl<GroupBoxExtended>("m_ogrp_allowed_administration");

            _usageTypeGroupBox = this.FirstControl<GroupBoxExtended>("m_ogrp_rr20059");

            _labelGroupBox = this.FirstControl<GroupBoxExtended>("m_ogrp_rr20003");

            _alarmStorageGroupBox = (GroupBoxExtended)m_oControlList["m_ogrp_Alarm_verification"];

            _alarmStorageCheckBox = (CheckBox)m_oControlList["m_ochk_rr62460"];

            _resistorComboBox = this.FirstControl<ComboBoxExtended>("m_ocmb_rr91628");

            _stabilizationTimeIntegerTextBox = this.FirstControl<IntegerTextBox>("m_otxti_rr91629");

            // Limits the stabilization time to 0 through 255.
            if (_stabilizationTimeIntegerTextBox != null)
            {
                _stabilizationTimeIntegerTextBox.LowerBound = 0;

                _stabilizationTimeIntegerTextBox.UpperBound = 255;
            }

            
            // Runs the handlers once to set up the initial enabled state. The usage-type handler
            // runs first because it sets Enabled on the dependency and reset groups, which the
            // handlers after it read. Changing Enabled here can also raise EnabledChanged, and
            // those calls also see IsLoaded as false.
            try
            {
                UsageTypeComboBoxOnSelectedIndexChanged(_usageTypeComboBox, EventArgs.Empty);

                DualDependencyGroupBoxOnEnabledChanged(_dualDependencyGroupBox, EventArgs.Empty);

                DualDependencyGroupOnCheckStateChanged(_dualDependencyGroup, EventArgs.Empty);

                DualDependencyDetectorOnCheckStateChanged(_dualDependencyDetector, EventArgs.Empty);

                ResetGroupBoxOnEnabledChanged(_resetGroupBox, EventArgs.Empty);
            }
            finally
            {
                // Set in finally, so IsLoaded becomes true even if a replayed handler throws, and
                // later edits still reset dependent values.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Removes exactly the handlers attached in CNodeDialog_Load.
        /// </summary>
        public override void DisposeDialogEvents()
        {
            base.DisposeDialogEvents();

            _dualDependencyGroupBox.EnabledChanged -= DualDependencyGroupBoxOnEnabledChanged;

            _dualDependencyGroup.CheckStateChanged -= DualDependencyGroupOnCheckStateChanged;

            _dualDependencyDetector.CheckStateChanged -= DualDependencyDetectorOnCheckStateChanged;

            _resetGroupBox.EnabledChanged -= ResetGroupBoxOnEnabledChanged;

            _resetPickOneButton.Click -= ResetPickOneButtonOnClick;

            _resetClearButton.Click -= ResetClearButtonOnClick;

            _usageTypeComboBox.SelectedIndexChanged -= UsageTypeComboBoxOnSelectedIndexChanged;
        }

        /// <summary>
        /// Pre-alarm latching is allowed while the detector dependency or the group dependency is
        /// checked. If only the group is checked, the method returns and leaves latching as the
        /// group handler set it. If both are unchecked, latching is unchecked (after load) and
        /// disabled.
        /// </summary>
        private void DualDependencyDetectorOnCheckStateChanged(object sender, EventArgs e)
        {
            if (_dualDependencyDetector.Checked)
            {
                _dualDependencyPreAlarmLatching.Enabled = true;

                return;
            }

            if (_dualDependencyGroup.Checked)
            {
                return;
            }

            if (IsLoaded)
            {
                _dualDependencyPreAlarmLatching.Checked = false;
            }

            _dualDependencyPreAlarmLatching.Enabled = false;
        }

        /// <summary>
        /// Checking the group dependency enables the group number and latching. Unchecking disables
        /// the number and, after load, sets it back to "0". Latching is then kept if the detector
        /// dependency is still checked.
        /// </summary>
        private void DualDependencyGroupOnCheckStateChanged(object sender, EventArgs e)
        {
            if (_dualDependencyGroup.Checked)
            {
                _dualDependencyGroupNumber.Enabled = true;

                _dualDependencyPreAlarmLatching.Enabled = true;

                return;
            }

            _dualDependencyGroupNumber.Enabled = false;

            if (IsLoaded)
            {
                _dualDependencyGroupNumber.Text = DefaultDualGroupNumberText;
            }

            if (_dualDependencyDetector.Checked)
            {
                return;
            }

            if (IsLoaded)
            {
                _dualDependencyPreAlarmLatching.Checked = false;
            }

            _dualDependencyPreAlarmLatching.Enabled = false;
        }

        /// <summary>
        /// When the group is disabled after load, every dependency value is cleared. Changing the
        /// Checked states raises CheckStateChanged, which then updates the latching and
        /// group-number Enabled states through the two handlers above.
        /// </summary>
        private void DualDependencyGroupBoxOnEnabledChanged(object sender, EventArgs e)
        {
            if (!_dualDependencyGroupBox.Enabled && IsLoaded)
            {
                _dualDependencyGroupNumber.Text = DefaultDualGroupNumberText;

                _dualDependencyDetector.Checked = false;

                _dualDependencyGroup.Checked = false;

                _dualDependencyPreAlarmLatching.Checked = false;
            }
        }

        /// <summary>
        /// Reads the group from sender and does nothing when sender is not a GroupBox.
        /// </summary>
        private void ResetGroupBoxOnEnabledChanged(object sender, EventArgs e)
        {
            var groupBox = sender as GroupBox;

            if (groupBox == null)
            {
                return;
            }

            // A disabled group resets the output to the zero address, the time to "0" and the
            // stabilization to "0". During the load replay the saved values are kept.
            if (!groupBox.Enabled)
            {
                if (IsLoaded)
                {
                    _resetOutput.Text = PhysicalAddress.Zero.ToString();

                    _resetTime.Text = DefaultResetTimeText;

                    if (_stabilizationTimeIntegerTextBox != null)
                    {
                        _stabilizationTimeIntegerTextBox.Text = DefaultStabilizationTime;
                    }
                }

                return;
            }

            // In an enabled group, time and stabilization can be edited only while an output is
            // assigned. For example, output text that parses to the zero address disables both.
            _resetTime.Enabled = HasResetAction;

            if (_stabilizationTimeIntegerTextBox != null)
            {
                _stabilizationTimeIntegerTextBox.Enabled = HasResetAction;
            }
        }

        /// <summary>
        /// Resets the output and the time and disables the time box. The stabilization text is
        /// reset, but its Enabled state is left as it is.
        /// </summary>
        private void ResetClearButtonOnClick(object sender, EventArgs e)
        {
            _resetOutput.Text = PhysicalAddress.Zero.ToString();

            _resetTime.Text = DefaultResetTimeText;

            _resetTime.Enabled = false;

            if (_stabilizationTimeIntegerTextBox != null)
            {
                _stabilizationTimeIntegerTextBox.Text = DefaultStabilizationTime;
            }
        }

        private void ResetPickOneButtonOnClick(object sender, EventArgs e)
        {
            // Node types offered as reset outputs.
            var list = new List<string>(10)
            {
            DeviceNodeName.RelayPortLv,
            DeviceNodeName.IoModuleOutput,
            DeviceNodeName.NsbRelay,
            DeviceNodeName.Switchpoint,
            DeviceNodeName.Relay,
            DeviceNodeName.RelayPortHv,
            DeviceNodeName.RelayPortRle,
            DeviceNodeName.RelayPortRlhvi,
            DeviceNodeName.RelayOutput
            };

            // The two aux power types are offered only when the parent's raw SubType is not
            // MpStFireexVds05.
            if (!SecurityItemType.MpStFireexVds05.Equals(m_oTreeNode.Parent().GetPropertyRaw(DevicePropertyName.SubType)))
            {

                list.Add(DeviceNodeName.Auxpower);

                list.Add(DeviceNodeName.AuxpowerBcmb);
            }

            var pickOneDialog = new CPickOne(m_oEnv, SecurityItemType.MpSiStatus.ToString(), true, list.ToArray(), true, false, m_oTreeNode, true);

            // The current output address is passed to GetTreeNode as text.
            var physicalAddress = StringToPhysicalAddressContract.ToPhysicalAddress(_resetOutput.Text);

            // For I4R2 dedicated adapter, filter the outputs based on the same FLM.
            if (m_oTreeNode.Parent().IsDevice(DeviceNodeName.Flm430I4R2))
            {
                // With an I4R2 parent, only nodes that share this input's parent can be picked.
                pickOneDialog.Filter = node => node.Parent().Equals(m_oTreeNode.Parent());
            }

            // Cancelling the picker changes nothing.
            if (pickOneDialog.GetTreeNode(out var selectedNode, physicalAddress.ToString()) != DialogResult.OK)
            {
                return;
            }

            // Picking this input node itself counts as "no output" and gives the zero address.
            var selectedPhysicalAddress = selectedNode.Equals(m_oTreeNode) ? PhysicalAddress.Zero : selectedNode.GetPhysicalAddress();

            _resetOutput.Text = selectedPhysicalAddress.ToString();

            if (selectedPhysicalAddress == PhysicalAddress.Zero)
            {
                // PerformClick runs ResetClearButtonOnClick, which resets the time and the
                // stabilization.
                _resetClearButton.PerformClick();

                return;
            }

            // A real output enables the time with the default "1" and enables the stabilization
            // with "0".
            _resetTime.Enabled = true;

            _resetTime.Text = DefaultEnabledResetTimeText;

            if (_stabilizationTimeIntegerTextBox != null)
            {
                _stabilizationTimeIntegerTextBox.Enabled = true;

                _stabilizationTimeIntegerTextBox.Text = DefaultStabilizationTime;
            }
        }

        private void UsageTypeComboBoxOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Feedback inputs only hide groups and return, so this handler does not update SiType,
            // Enabled states or values for them.
            if (m_oTreeNode.IsUsedAsFeedback())
            {
                SetInputAsFeedback();

                return;
            }

            var usageType = SelectedUsageType.ToUsageType();

            // Unused returns after SetInputAsUnused, so the SiType update and the forced resistor
            // and mode further down do not run for it.
            if (usageType == UsageType.Unused)
            {
                SetInputAsUnused();

                return;
            }
            else
            {
                _addressGroupBox.Enabled = true;

                _administrationsGroupBox.Enabled = true;

                // For example, Trouble enables bypass and block, while InputOnOff disables both.
                _bypassCheckBox.Enabled = Array.IndexOf(_allowedAdministrationsEnableUsageTypes, usageType) > -1;

                _blockCheckBox.Enabled = Array.IndexOf(_allowedAdministrationsEnableUsageTypes, usageType) > -1;

                _operatingModeComboBox.Enabled = true;

                _labelTextBox.Enabled = true;

                // Disabling either group can raise EnabledChanged, and after load its handler then
                // clears that group's values.
                _dualDependencyGroupBox.Enabled = Array.IndexOf(_dualDependencyEnableUsageTypes, usageType) > -1;

                _resetGroupBox.Enabled = Array.IndexOf(_resetEnableUsageTypes, usageType) > -1;

                _inputGroupBox.Enabled = true;

                _alarmStorageGroupBox.Enabled = _dualDependencyGroupBox.Enabled;

                _labelGroupBox.Enabled = true;

                // Once loaded, bypass and block are checked whenever they are disabled, and alarm
                // storage is unchecked whenever its group is disabled.
                if (IsLoaded)
                {
                    if (!_bypassCheckBox.Enabled)
                    {
                        _bypassCheckBox.Checked = true;
                    }

                    if (!_blockCheckBox.Enabled)
                    {
                        _blockCheckBox.Checked = true;
                    }

                    if (!_alarmStorageGroupBox.Enabled)
                    {
                        _alarmStorageCheckBox.Checked = false;
                    }
                }
            }

            // The override writes SiType to the node before the base handling runs.
            m_otxt_SiNumber_TextChanged(sender, e);

            // During the load replay, the resistor and operating mode keep their saved selections.
            if (!IsLoaded)
            {
                return;
            }

            // Since resistor and operating mode are chosen automatically based on usage type, always update these settings even when the dialog is loaded.
            if (_resistorComboBox?.SelectedExtendedItem != null && !string.Equals(_resistorComboBox.SelectedExtendedItem.CastValueTo<string>(), Resistor.Resistor3K3.ToString(), StringComparison.Ordinal))
            {
                _resistorComboBox.SelectByValueString(Resistor.Resistor3K3.ToString());
            }

            // InputOnOff gives SingleResistor, and InputNormalTrouble or Trouble gives
            // DoubleResistor. Every other type, such as Fire, gives DoubleResistorExtended. The
            // selection changes only when it differs from the current one.
            var mode = GetOperatingModeByUsageType(SelectedUsageType.ToUsageType());

            if (!string.Equals(_operatingModeComboBox.SelectedExtendedItem?.CastValueTo<string>(), mode.ToString(), StringComparison.Ordinal))
            {
                _operatingModeComboBox.SelectByValueString(mode.ToString());
            }
        }

        /// <summary>
        /// Puts "0" in both addresses, unchecks and disables bypass and block, and selects fixed
        /// mode, contact and resistor values. It disables every editable group, and after load the
        /// EnabledChanged handlers reset the dependency and reset values.
        /// </summary>
        private void SetInputAsUnused()
        {
            _groupTextBox.Text = DefaultLogicalAddress;

            _subAddressTextBox.Text = DefaultLogicalAddress;

            _addressGroupBox.Enabled = false;

            _bypassCheckBox.Checked = false;

            _blockCheckBox.Checked = false;

            _bypassCheckBox.Enabled = false;

            _blockCheckBox.Enabled = false;

            _operatingModeComboBox.SelectByValueString(DefaultPropertyValues.None.ToUpper());

            _contactTypeComboBox.SelectByValueString("ST_NO");

            // Selects the resistor by the string value that the ValueOf cast gives for
            // Resistor3K3.
            _resistorComboBox?.SelectByValueString(((ValueOf<string, Resistor>)Resistor.Resistor3K3).Value);

            _inputGroupBox.Enabled = false;

            _labelTextBox.Enabled = false;

            _labelTextBox.Text = string.Empty;

            _dualDependencyGroupBox.Enabled = false;

            _resetGroupBox.Enabled = false;

            _alarmStorageGroupBox.Enabled = false;

            _administrationsGroupBox.Enabled = false;

            _labelGroupBox.Enabled = false;
        }

        /// <summary>
        /// Only hides the groups through IsVisible. Their Enabled states and values stay as they
        /// are.
        /// </summary>
        private void SetInputAsFeedback()
        {
            _usageTypeGroupBox.IsVisible = false;

            _labelGroupBox.IsVisible = false;

            _addressGroupBox.IsVisible = false;

            _administrationsGroupBox.IsVisible = false;

            _dualDependencyGroupBox.IsVisible = false;

            _resetGroupBox.IsVisible = false;
        }

        protected override void m_otxt_SiNumber_TextChanged(object sender, EventArgs e)
        {
            // Stores MpSiInput or MpSiPoint, derived from the selected usage type, as the node's
            // SiType.
            m_oTreeNode.SetPropertySaveValue(DevicePropertyName.SiType, GetSecurityItemTypeFrom(SelectedUsageType.ToUsageType()).ToString());

            base.m_otxt_SiNumber_TextChanged(sender, e);
        }

        protected override void cmdOK_Click(object sender, EventArgs e)
        {
            // An enabled group-number box means the group dependency is checked. The number "0"
            // there is rejected with an error, and nothing is saved.
            if (_dualDependencyGroupNumber.Enabled && _dualDependencyGroupNumber.Text == DefaultDualGroupNumberText)
            {
                Notification.ShowDialog(
                    m_oEnv.GetResource(10428),
                    m_oEnv.m_sGeneralCaption,
                    MessageBoxButtons.OK,
                    SystemIcons.Error,
                    this);

                // Sets m_bDoNotCloseFormOnOK and returns before the base OK handling runs.
                m_bDoNotCloseFormOnOK = true;

                return;
            }

            m_oTreeNode.SetPropertySaveValue(DevicePropertyName.SiType, GetSecurityItemTypeFrom(SelectedUsageType.ToUsageType()).ToString());

            // With no output chosen, this node's map entry is removed if the map exists.
            if (StringToPhysicalAddressContract.ToPhysicalAddress(_resetOutput.Text) == PhysicalAddress.Zero)
            {
                if (m_oEnv.AssignedOutputAddress != null && m_oEnv.AssignedOutputAddress.ContainsKey(m_oTreeNode))
                {
                    m_oEnv.AssignedOutputAddress.Remove(m_oTreeNode);
                }
            }
            else
            {
                // Finds the configuration node at the chosen address and maps this input to that
                // node's parent. The map is created on first use.
                var configurationNode = m_oTreeNode.FindConfigurationNode(StringToPhysicalAddressContract.ToPhysicalAddress(_resetOutput.Text));

                if (m_oEnv.AssignedOutputAddress == null)
                {
                    m_oEnv.AssignedOutputAddress = new Dictionary<IConfigurationNode, IConfigurationNode>
                    {
                        {
                            m_oTreeNode,
                            configurationNode.Parent()
                        }
                    };
                }
                else
                {
                    m_oEnv.AssignedOutputAddress.AddOrUpdate(m_oTreeNode, configurationNode.Parent());
                }
            }

            // The base OK runs after the output map is updated.
            base.cmdOK_Click(sender, e);

            if (m_oEnv.IsUXTypeDialog)
            {
                // In UX-type dialogs, the environment's node control gets the dialog result and
                // this node.
                CGenericNodeControl obj = (CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);

                obj.UpdateEndProperties(m_oDialogResult, m_oTreeNode);
            }
        }

        /// <summary>
        /// InputNormalTrouble and InputOnOff give MpSiInput. Every other type, Unused included,
        /// gives MpSiPoint.
        /// </summary>
        private static SecurityItemType GetSecurityItemTypeFrom(UsageType usageType)
        {
            switch (usageType)
            {
                case var inputUsageType when inputUsageType == UsageType.InputNormalTrouble || inputUsageType == UsageType.InputOnOff:
                    return SecurityItemType.MpSiInput;
                default:
                    return SecurityItemType.MpSiPoint;
            }
        }

        private OperatingMode GetOperatingModeByUsageType(UsageType usageType)
        {
            if (usageType == UsageType.InputOnOff)
            {
                return OperatingMode.SingleResistor;
            }

            return usageType == UsageType.InputNormalTrouble || usageType == UsageType.Trouble ? OperatingMode.DoubleResistor : OperatingMode.DoubleResistorExtended;
        }
    }
}
