/*
 * Runs the settings dialog for a monitored output node. On load it finds its controls by name,
 * wires handlers for selection changes and queues the matching unsubscriptions, which
 * DisposeDialogEvents later drains. The security item type drives several things: default
 * selections for stand-by state, fail-safe state, line monitoring and line resistance; which
 * groups and address fields are shown or enabled (through UpdateControls); and the connection
 * diagram image. The alarm current box runs a current and resistance calculation for a 4-wire
 * end-of-line device and shows an error when limits are exceeded. OK rejects a non-Invalid type
 * without a start address, then commits, recomputes sibling input dependencies and writes
 * calculated values to the end device and lines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Calculator;
using BRATEZA.PanelConfig.Common.CultureRelated;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using IntegerTextBox = BRATEZA.PanelConfig.Common.UI.Dialog.Control.IntegerTextBox;
using BRATEZA.PanelConfig.MagicPanelDependency;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    /// <summary>
    /// Dialog for one monitored output node. It reads and writes controls located by name through
    /// FirstControl instead of holding designer fields.
    /// </summary>
    public class MonitoredOutput : CDefaultDialog
    {
        /// <summary>
        /// Resolved from the service locator in the constructor. Used for the translated type list
        /// and the OK-time notification text.
        /// </summary>
        private readonly ITranslation _translation;
        /// <summary>
        /// Used only by UpdateControls to ask for the first free logical address when a new type
        /// leaves the address at zero.
        /// </summary>
        private readonly IDependencyProvider _dependencyProvider;
        private System.ComponentModel.IContainer components;
        #region Members

        /// <summary>
        /// Unsubscribe actions added in OnLoad. DisposeDialogEvents invokes and removes them in
        /// first-in, first-out order, so each queued handler is detached once per drain.
        /// </summary>
        private readonly Queue<Action> _disposeQueue = new Queue<Action>();

        /// <summary>
        /// Per-type defaults applied when the type selection changes. Only the three types listed
        /// here are keys, so the indexer throws KeyNotFoundException for any other selected type.
        /// </summary>
        private readonly Dictionary<SecurityItemType, OnOffType> _standByStateDefaults =
            new Dictionary<SecurityItemType, OnOffType>
            {
                {SecurityItemType.MpSiNac, (OnOffType)"OOT_OFF"},
                {SecurityItemType.MpSiControl, (OnOffType)"OOT_ON"},
                {SecurityItemType.MpSiInvalid, (OnOffType)"OOT_OFF"}
            };

        /// <summary>
        /// Fail-safe defaults: Control interrupts, while NAC and Invalid remain.
        /// </summary>
        private readonly Dictionary<SecurityItemType, FailSafeState> _failSafeStateDefaults =
            new Dictionary<SecurityItemType, FailSafeState>
            {
                {SecurityItemType.MpSiNac, FailSafeState.Remain},
                {SecurityItemType.MpSiControl, FailSafeState.Interrupt},
                {SecurityItemType.MpSiInvalid, FailSafeState.Remain}
            };

        /// <summary>
        /// NAC defaults to resistor line monitoring; Control and Invalid default to none.
        /// </summary>
        private readonly Dictionary<SecurityItemType, LineMonitoring> _lineMonitoringDefaults =
            new Dictionary<SecurityItemType, LineMonitoring>
            {
                {SecurityItemType.MpSiNac, LineMonitoring.Resistor},
                {SecurityItemType.MpSiControl, LineMonitoring.None},
                {SecurityItemType.MpSiInvalid, LineMonitoring.None}
            };

        /// <summary>
        /// Every listed type defaults to the 50 ohm line resistance.
        /// </summary>
        private readonly Dictionary<SecurityItemType, LineResistance> _lineResistanceDefaults =
            new Dictionary<SecurityItemType, LineResistance>
            {
                {SecurityItemType.MpSiNac, LineResistance.Ohm50},
                {SecurityItemType.MpSiControl, LineResistance.Ohm50},
                {SecurityItemType.MpSiInvalid, LineResistance.Ohm50}
            };

        /// <summary>
        /// Check boxes whose Checked state follows "type is not Invalid". UpdateControls also shows
        /// the last two only for NAC.
        /// </summary>
        private readonly string[] _administrationControlAutomationIds =
        {
            "m_ochk_rr62554", "m_ochk_rr62555", "m_ochk_rr62556", "m_ochk_rr62557"
        };

        #endregion

        #region Constructor

        /// <summary>
        /// The base dialog receives the environment; the two services come from the service locator
        /// rather than from the constructor arguments.
        /// </summary>
        public MonitoredOutput(IEnvironment environment) : base(environment)
        {
            _translation = ServiceLocator.GetService<ITranslation>();
            _dependencyProvider = ServiceLocator.GetService<IDependencyProvider>();
        }

        #endregion

        #region Methods

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The type list is replaced before the handler is attached, so a selection change
            // caused by the replacement does not reach SiTypeComboBoxSelectedIndexChanged.
            var siTypeComboBox = this.FirstControl<ComboBoxExtended>("m_ocmb_rr20010", 300);
            m_oEnumTranslator.ReplaceComboBoxItems(siTypeComboBox, _translation.GetString("91368"), true);
            siTypeComboBox.SelectedIndexChanged += SiTypeComboBoxSelectedIndexChanged;
            // The lambda captures this local combo box, so unsubscribing later targets the same
            // instance without another lookup.
            _disposeQueue.Enqueue(() => { siTypeComboBox.SelectedIndexChanged -= SiTypeComboBoxSelectedIndexChanged; });

            // Changing line monitoring toggles the resistance and alarm current inputs and redraws
            // the diagram.
            var lineMonitoringComboBox = this.FirstControl<ComboBoxExtended>("m_ocmb_MonitoredOutput_lineMonitoring", 300);
            lineMonitoringComboBox.SelectedValueChanged += LineMonitoringComboBoxOnSelectedValueChanged;
            _disposeQueue.Enqueue(() =>
            {
                lineMonitoringComboBox.SelectedValueChanged -= LineMonitoringComboBoxOnSelectedValueChanged;
            });

            // Fail-safe changes only affect the diagram image.
            var failSafeStateComboBox = this.FirstControl<ComboBoxExtended>("m_ocmb_MonitoredOutput_failSafeState", 300);
            failSafeStateComboBox.SelectedValueChanged += FailSafeStateComboBoxOnSelectedValueChanged;
            _disposeQueue.Enqueue(() =>
            {
                failSafeStateComboBox.SelectedValueChanged -= FailSafeStateComboBoxOnSelectedValueChanged;
            });

            // field for binary inputs and relays
            var binaryInputStartAddress = this.FirstControl<TextBox>("m_otxti_rr20005", 300);
            var binaryInputSubAddress = this.FirstControl<TextBox>("m_otxti_rr20012", 300);

            // The block runs only when both texts parse as integers. For example, start "0" with
            // an empty sub-address fails the second parse, so nothing is changed or preselected.
            if (int.TryParse(binaryInputStartAddress.Text, out var siNumber) &&
                int.TryParse(binaryInputSubAddress.Text, out var subNumber))
            {
                // if there are no binary inputs...
                if (siNumber == 0)
                {
                    // ...set missing values to zero...
                    if (binaryInputStartAddress.Text != "0")
                        binaryInputStartAddress.Text = "0";
                    if (binaryInputSubAddress.Text != "0")
                        binaryInputSubAddress.Text = "0";

                    // ...and prefill "security item type" with MpSiInvalid
                    siTypeComboBox.SelectByValueString(SecurityItemType.MpSiInvalid.ToString());
                }
            }

            // line monitoring 'none' should not be selectable for user
            var lineMonitoringNoneComboBoxItem = lineMonitoringComboBox.Items.OfType<ComboBoxExtendedItem>()
                .FirstOrDefault(item => item.CastValueTo<string>().ToLineMonitoring() == LineMonitoring.None);
            // If no item maps to None, nothing is disabled. The None item still exists, so code
            // can select it even though the user cannot.
            if (lineMonitoringNoneComboBoxItem != null)
                lineMonitoringNoneComboBoxItem.Enabled = false;

            var lineResistanceComboBox = this.FirstControl<ComboBoxExtended>("m_ocmb_MonitoredOutput_lineResistance", 300);
            var alarmCurrentTextbox = this.FirstControl<TextBoxExtended>("m_otxti_MonitoredOutput_alarmCurrent", 300);

            // is line monitoring set to 'extended'...
            if (lineMonitoringComboBox.SelectedItem().CastValueTo<string>().ToLineMonitoring() !=
                LineMonitoring.Extended)
            {
                // ...otherwise disable LineResistance (R1) and AlarmCurrentTextBox (I)
                lineResistanceComboBox.Enabled = false;
                alarmCurrentTextbox.Enabled = false;
            }

            // The stand-by state is never user-editable here. It changes only through the per-type
            // defaults.
            this.FirstControl<ComboBoxExtended>("m_ocmb_MonitoredOutput_standByState", 300).Enabled = false;

            alarmCurrentTextbox.TextChanged += AlarmCurrentOnTextChanged;

            // The type combo box is passed because UpdateControls uses the sender's form to find
            // the address fields and to skip work during disposal.
            UpdateControls(siTypeComboBox);
            UpdateMonitoredOutputConnectionDiagram();

            // initial update of control
            AlarmCurrentOnTextChanged(alarmCurrentTextbox, EventArgs.Empty);
        }

        /// <summary>
        /// Validates the alarm current against the line's limits. Every early return leaves the
        /// previous Error text unchanged; only a completed calculation sets or clears it.
        /// </summary>
        private void AlarmCurrentOnTextChanged(object sender, EventArgs e)
        {
            // The sender must be an IntegerTextBox holding a number, and both it and its
            // CNodeDialog form must be alive; otherwise nothing is computed.
            if (!(sender is IntegerTextBox alarmCurrent) || alarmCurrent.Number == null || alarmCurrent.Disposing ||
                alarmCurrent.IsDisposed || !(alarmCurrent.FindForm() is CNodeDialog cNodeDialog) || cNodeDialog.Disposing ||
                cNodeDialog.IsDisposed)
            {
                return;
            }

            // The dialog's node sits under a coupler whose assigned line supplies the devices used
            // in the calculation.
            var couplerNode = cNodeDialog.ConfigurationNode.Parent();

            // The line must be a line supervision device with a parsable physical address for its
            // end-of-line device.
            if (couplerNode.AssignedLine == null || !couplerNode.AssignedLine.IsDevice(DeviceNodeName.LineSupervision) ||
                !PhysicalAddress.TryParse(
                    couplerNode.AssignedLine.GetPropertyValueAsString(DevicePropertyName.PhysAddrOfEOLDevice),
                    out var physicalAddressEndDevice))
            {
                return;
            }

            var endDeviceNode = couplerNode.FindConfigurationNode(physicalAddressEndDevice);
            // Only LsniEol4W end devices are evaluated.
            if (!endDeviceNode.IsDevice(DeviceNodeName.LsniEol4W))
            {
                return;
            }

            // The calculator gets the physical addresses of the supplied devices. The option
            // callback makes the coupler's current request use the typed alarm current instead of
            // its own value.
            var crvpCalculator = new CRVPCalculator(m_oEnv);
            crvpCalculator.CalculateValues(new ArrayList(couplerNode.AssignedLine.FirstChildOf(DeviceNodeName.SuppliedDevices)
                .GetMultiplePropertyValues(DevicePropertyName.PhysAddr)), endDeviceNode, true, options =>
            {
                options.GetDeviceCurrentRequestOptions.Add(couplerNode, request =>
                {
                    // The number is read again when the callback runs, so a null at that time
                    // passes null rather than converting.
                    request.OverrideFlm420I2M1AlarmCurrent = alarmCurrent.Number == null
                        ? (double?)null
                        : Convert.ToDouble(alarmCurrent.Number);
                });
            });

            // The limit is 500 when the coupler's grandparent is an LsnModules node, otherwise
            // 2800. For example, an IMax of 600 fails under LsnModules but passes elsewhere.
            var maxCurrent = couplerNode.Parent().Parent().IsType(DeviceType.LsnModules) ? 500 : 2800;

            // Both checks can fail together. For example, IMax 3000 with R 3.5 on a non-LsnModules
            // line yields two error lines.
            if (crvpCalculator.IMax > maxCurrent || crvpCalculator.R < 4f)
            {
                var errorDescription = new StringBuilder();
                if (crvpCalculator.IMax > maxCurrent)
                {
                    errorDescription.AppendLine(m_oEnv.GetResource(94370));
                }
                if (crvpCalculator.R < 4)
                {
                    errorDescription.AppendLine(m_oEnv.GetResource(94563));
                }

                // The return skips the clearing below, so the error stays until a later
                // calculation passes.
                alarmCurrent.Error = errorDescription.ToString();
                return;
            }

            // Both limits hold, so any earlier error is removed.
            alarmCurrent.Error = "";
        }

        /// <summary>
        /// Validates the type against the start address, then commits and updates dependent values.
        /// </summary>
        protected override void cmdOK_Click(object sender, EventArgs e)
        {
            var siTypeComboBox = this.FirstControl<ComboBoxExtended>("m_ocmb_rr20010", 300);
            var binaryInputStartAddress = this.FirstControl<TextBox>("m_otxti_rr20005", 300);

            // prevent user from selecting a security type but without binary inputs...
            var siType = (SecurityItemType)siTypeComboBox.SelectedExtendedItem.CastValueTo<string>();
            // An empty or "0" start address means no binary inputs, which is allowed only with the
            // Invalid type.
            if (binaryInputStartAddress.Text == "0" || binaryInputStartAddress.Text == "")
            {
                if (siType != SecurityItemType.MpSiInvalid)
                {
                    Notification.ShowDialog(_translation.GetString("94688"), // security item type 'Invalid'
                        m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, SystemIcons.Information, this);
                    // Returning before base.cmdOK_Click means none of the commit or update steps
                    // below run.
                    return;
                }
            }

            base.cmdOK_Click(sender, e);

            // Every Flm430Input sibling under the same parent recomputes its dependency with "UPD"
            // after the base commit.
            foreach (var flm430InputNode in m_oTreeNode.Parent().ChildrenOf(DeviceNodeName.Flm430Input))
            {
                m_oEnv.DependencyManager.GetDependencyObject(flm430InputNode).ExecuteComputeDependency(flm430InputNode, "UPD");
            }

            // UX-type dialogs also push the dialog result into the node control's end properties.
            if (m_oEnv.IsUXTypeDialog)
            {
                ((CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl))
                    .UpdateEndProperties(m_oDialogResult, m_oTreeNode);
            }

            // The end-of-line values are recalculated last, after the base commit and the
            // dependency updates.
            UpdateEolValues();
        }

        /// <summary>
        /// Uses the same coupler, line and end-device checks as AlarmCurrentOnTextChanged but no
        /// alarm-current override. It stores the results instead of validating them, and any failed
        /// check silently skips the update.
        /// </summary>
        private void UpdateEolValues()
        {
            var couplerNode = ConfigurationNode.Parent();

            if (couplerNode.AssignedLine == null || !couplerNode.AssignedLine.IsDevice(DeviceNodeName.LineSupervision) ||
                !PhysicalAddress.TryParse(
                    couplerNode.AssignedLine.GetPropertyValueAsString(DevicePropertyName.PhysAddrOfEOLDevice),
                    out var physicalAddressEndDevice))
            {
                return;
            }

            var endDeviceNode = couplerNode.FindConfigurationNode(physicalAddressEndDevice);
            if (!endDeviceNode.IsDevice(DeviceNodeName.LsniEol4W))
            {
                return;
            }

            var crvpCalculator = new CRVPCalculator(m_oEnv);
            crvpCalculator.CalculateValues(new ArrayList(couplerNode.AssignedLine
                .FirstChildOf(DeviceNodeName.SuppliedDevices).GetMultiplePropertyValues(DevicePropertyName.PhysAddr)),
                endDeviceNode, true);

            // Values are formatted with the fixed default culture, so the stored text does not
            // depend on the user's number format.
            endDeviceNode.SetPropertyValue(DevicePropertyName.MaxResistance,
                crvpCalculator.R.ToString(PanelViewCultures.DefaultCulture));
            endDeviceNode.SetPropertyValue(DevicePropertyName.MinVoltage,
                crvpCalculator.V.ToString(PanelViewCultures.DefaultCulture));
            endDeviceNode.SetPropertyValue(DevicePropertyName.SumPower,
                crvpCalculator.P.ToString(PanelViewCultures.DefaultCulture));

            // The raw creep current is kept as a double on the coupler's line. The line two levels
            // up gets it rounded up as text, e.g. 12.3 becomes "13".
            ConfigurationNode.Parent().AssignedLine.AddNewKeyValue("creep", Convert.ToDouble(crvpCalculator.CreepIMax));
            ConfigurationNode.Parent().Parent().AssignedLine.SetPropertyValue(DevicePropertyName.CreepingShort,
                Math.Ceiling(Convert.ToDouble(crvpCalculator.CreepIMax))
                    .ToString(PanelViewCultures.DefaultCulture));
        }

        /// <summary>
        /// Handles changes to the line monitoring selection.
        /// </summary>
        private void LineMonitoringComboBoxOnSelectedValueChanged(object sender, EventArgs e)
        {
            // If user selects line monitoring "extended", line resistance (R1) is selectable by user
            var lineMonitoringComboBox = sender as ComboBoxExtended;
            var lineResistanceComboBox = this.FirstControl<ComboBoxExtended>("m_ocmb_MonitoredOutput_lineResistance", 300);
            var alarmCurrentTextbox = this.FirstControl<TextBoxExtended>("m_otxti_MonitoredOutput_alarmCurrent", 300);

            var isLineMonitoringExtended = lineMonitoringComboBox.SelectedItem().CastValueTo<string>().ToLineMonitoring() ==
                                           LineMonitoring.Extended;

            // Both inputs are editable only in Extended mode.
            lineResistanceComboBox.Enabled = isLineMonitoringExtended;

            alarmCurrentTextbox.Enabled = isLineMonitoringExtended;

            // otherwise ignore value
            if (!isLineMonitoringExtended)
            {
                // Outside Extended mode, the alarm current is reset to the default raw value of
                // the tree node's MonitoredOutput child.
                alarmCurrentTextbox.Text = m_oTreeNode.FirstChildOf(DeviceNodeName.MonitoredOutput).m_oDefaultNode
                    .GetDefaultPropertyModifier(DevicePropertyName.AlarmCurrent).DefaultRawValue;
                lineResistanceComboBox.SelectByValueString(LineResistance.Ohm50.Value);
            }

            // In Extended mode, the resistance is reset to the configuration node's default
            // instead of keeping the earlier choice; otherwise it is set to 50 ohm.
            lineResistanceComboBox.SelectByValueString(isLineMonitoringExtended
                ? ConfigurationNode.FirstChildOf(DeviceNodeName.MonitoredOutput).m_oDefaultNode
                    .GetDefaultPropertyModifier(DevicePropertyName.LineResistance).DefaultRawValue
                : LineResistance.Ohm50.Value);

            UpdateMonitoredOutputConnectionDiagram();
        }

        /// <summary>
        /// Handles changes to the security item type selection.
        /// </summary>
        private void SiTypeComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBoxExtended;

            // A null sender makes the null-conditional yield true, so null and disposing combo
            // boxes both return early.
            if ((comboBox?.Disposing ?? true) || comboBox.IsDisposed)
            {
                return;
            }

            var siType = (SecurityItemType) comboBox.SelectedExtendedItem.CastValueTo<string>();

            var securityTypeIsInvalid = (SecurityItemType) comboBox.SelectedExtendedItem.CastValueTo<string>() ==
                                        SecurityItemType.MpSiInvalid;

            foreach (var automationId in _administrationControlAutomationIds)
            {
                var checkBox = this.FirstControl<CheckBox>(automationId, 300);
                if (checkBox != null)
                {
                    // Invalid unchecks all administration check boxes; any other type checks them.
                    checkBox.Checked = !securityTypeIsInvalid;
                }
            }

            // Default selections change the other combo boxes, which can raise their own handlers
            // before UpdateControls runs.
            this.FirstControl<ComboBoxExtended>("m_ocmb_MonitoredOutput_standByState", 300)
                .SelectByValueString(_standByStateDefaults[siType].ToString());

            this.FirstControl<ComboBoxExtended>("m_ocmb_MonitoredOutput_failSafeState", 300)
                .SelectByValueString(_failSafeStateDefaults[siType].ToString());

            this.FirstControl<ComboBoxExtended>("m_ocmb_MonitoredOutput_lineMonitoring", 300)
                .SelectByValueString(_lineMonitoringDefaults[siType].ToString());

            this.FirstControl<ComboBoxExtended>("m_ocmb_MonitoredOutput_lineResistance", 300)
                .SelectByValueString(_lineResistanceDefaults[siType].ToString());

            // Called after the defaults are set, so enabling and visibility follow the new type.
            UpdateControls(comboBox);

            UpdateMonitoredOutputConnectionDiagram();
        }

        /// <summary>
        /// Only the diagram depends on the fail-safe state.
        /// </summary>
        private void FailSafeStateComboBoxOnSelectedValueChanged(object sender, EventArgs e)
        {
            UpdateMonitoredOutputConnectionDiagram();
        }

        /// <summary>
        /// Sets visibility, enabling and address fields to match the selected type. The sender is
        /// used only to find the form.
        /// </summary>
        private void UpdateControls(Control sender)
        {
            var parentDialog = sender.FindForm();
            // A missing or disposing form means the dialog is closing, so no controls are touched.
            if ((parentDialog?.Disposing ?? true) || parentDialog.IsDisposed)
            {
                return;
            }

            var siTypeComboBox = this.FirstControl<ComboBoxExtended>("m_ocmb_rr20010", 300);
            var NAC = this.FirstControl<GroupBoxExtended>("m_ogrp_rr62505", 300);
            var drillActivation = this.FirstControl<GroupBoxExtended>("m_ogrp_DrillActivation", 300);
            var feedback = this.FirstControl<GroupBoxExtended>("m_ogrp_Feedback", 300);
            // These are the same start and sub-address fields as in OnLoad, looked up on the
            // sender's form.
            var siNumber = parentDialog.FirstControl<TextBox>("m_otxti_rr20005", 300);
            var subNumber = parentDialog.FirstControl<TextBox>("m_otxti_rr20012", 300);
            var siTypeTestByte = this.FirstControl<TextBox>("m_otxt_rr91551", 300);
            var relayBaseAddress = this.FirstControl<TextBox>("m_otxti_rr62464", 300);
            var siType = (SecurityItemType)siTypeComboBox.SelectedExtendedItem.CastValueTo<string>();
            var nac = siType == SecurityItemType.MpSiNac;
            var control = siType == SecurityItemType.MpSiControl;

            // NAC shows its own and the drill activation groups; Control shows the feedback group.
            NAC.IsVisible = drillActivation.IsVisible = nac;
            feedback.IsVisible = control;

            var invalid = siType == SecurityItemType.MpSiInvalid;
            var siTypeIsNAC = siType == SecurityItemType.MpSiNac;
            var siTypeIsControl = siType == SecurityItemType.MpSiControl;

            // For Invalid, every group box beside the one holding the type combo box is disabled;
            // any other type enables them again.
            foreach (var groupBox in siTypeComboBox.Parent.Parent.ControlsOf<GroupBox>()
                .Where(item => item.Name != siTypeComboBox.Parent.Name))
            {
                groupBox.Enabled = !invalid;
            }

            // Re-enabled on every call, so switching away from Control undoes its lock below.
            subNumber.Enabled = true;

            // not 'NAC'?
            if (!siTypeIsNAC)
            {
                if (siNumber.Text != "0")
                    relayBaseAddress.Text = "0";
                // Types other than NAC have no test byte, so it is cleared.
                if (siTypeTestByte.Text != string.Empty)
                    siTypeTestByte.Clear();
            }

            // 'Invalid' selected?
            if (invalid)
            {
                // Invalid means no binary inputs or relay, so all three addresses become zero.
                if (siNumber.Text != "0")
                    siNumber.Text = "0";
                if (subNumber.Text != "0")
                    subNumber.Text = "0";
                if (relayBaseAddress.Text != "0")
                    relayBaseAddress.Text = "0";
            }
            // 'Control' selected?
            else if (siTypeIsControl)
            {
                // Control uses no sub-address, so it is forced to zero and locked.
                if (subNumber.Text != "0")
                    subNumber.Text = "0";
                subNumber.Enabled = false;
            }
            else if (siNumber.Text == "0" || subNumber.Text == "0")
            {
                // For other types whose address is still zero, the first free logical address for
                // that type is used. On failure, the fields keep their values.
                var logicalAddressDependency = _dependencyProvider.GetDependency<ILogicalAddressDependency>(m_oTreeNode);
                var address = logicalAddressDependency.GetFirstLogicalAddressAvailable(m_oTreeNode, siType);
                if (address.Result == LogicalAddressResult.Success)
                {
                    siNumber.Text = address.SiNumber.ToString();
                    subNumber.Text = address.SubNumber.ToString();
                }
            }

            // Fail-safe state is editable only for Control; line monitoring only for NAC, along
            // with the test byte and relay groups.
            this.FirstControl<ComboBoxExtended>("m_ocmb_MonitoredOutput_failSafeState", 300).Enabled = siTypeIsControl;
            this.FirstControl<ComboBoxExtended>("m_ocmb_MonitoredOutput_lineMonitoring", 300).Enabled = siTypeIsNAC;
            this.FirstControl<CheckBox>("m_ochk_rr62556", 300).Visible = siTypeIsNAC;
            this.FirstControl<CheckBox>("m_ochk_rr62557", 300).Visible = siTypeIsNAC;
            this.FirstControl<GroupBoxExtended>("m_ogrp_rr62464", 300).IsVisible = siTypeIsNAC;
            this.FirstControl<GroupBoxExtended>("m_ogrp_rr91551", 300).IsVisible = siTypeIsNAC;
        }

        /// <summary>
        /// Chooses the diagram from type plus line monitoring (NAC) or fail-safe state (Control).
        /// For example, NAC with Active shows the NAC active picture; Invalid or any unmatched pair
        /// shows the unused picture.
        /// </summary>
        private void UpdateMonitoredOutputConnectionDiagram()
        {
            var monitoredOutputConnectionDiagram = this.FirstControl<PictureBox>("m_oPictureBox_MonitoredOutput_ConnectionDiagram", 300);
            var siTypeComboBox = this.FirstControl<ComboBoxExtended>("m_ocmb_rr20010", 300);
            var failSafeStateComboBox = this.FirstControl<ComboBoxExtended>("m_ocmb_MonitoredOutput_failSafeState", 300);
            var lineMonitoringComboBox = this.FirstControl<ComboBoxExtended>("m_ocmb_MonitoredOutput_lineMonitoring", 300);

            // Reads the raw item values as strings and converts them to the enum-like types
            // compared below.
            var siType = (SecurityItemType)siTypeComboBox.SelectedExtendedItem.Value.ToString();
            var lineMonitoring = lineMonitoringComboBox.SelectedExtendedItem.Value.ToString().ToLineMonitoring();
            var failSafeState = failSafeStateComboBox.SelectedExtendedItem.Value.ToString().ToFailSafeState();

            if (siType == SecurityItemType.MpSiNac && lineMonitoring == LineMonitoring.Resistor)
            {
                monitoredOutputConnectionDiagram.Image = BRATEZA.PanelConfig.Common.Properties.Resources.MonitoredOutput_NAC_Resistor;
            }
            else if (siType == SecurityItemType.MpSiNac && lineMonitoring == LineMonitoring.Extended)
            {
                monitoredOutputConnectionDiagram.Image = BRATEZA.PanelConfig.Common.Properties.Resources.MonitoredOutput_NAC_Extended;
            }
            else if (siType == SecurityItemType.MpSiNac && lineMonitoring == LineMonitoring.Active)
            {
                monitoredOutputConnectionDiagram.Image = BRATEZA.PanelConfig.Common.Properties.Resources.MonitoredOutput_NAC_Active;
            }
            else if (siType == SecurityItemType.MpSiControl && failSafeState == FailSafeState.Interrupt)
            {
                monitoredOutputConnectionDiagram.Image = BRATEZA.PanelConfig.Common.Properties.Resources.MonitoredOutput_Control_Interrupt;
            }
            else if (siType == SecurityItemType.MpSiControl && failSafeState == FailSafeState.Remain)
            {
                monitoredOutputConnectionDiagram.Image = BRATEZA.PanelConfig.Common.Properties.Resources.MonitoredOutput_Control_Remain;
            }
            else
            {
                monitoredOutputConnectionDiagram.Image = BRATEZA.PanelConfig.Common.Properties.Resources.MonitoredOutput_Unused;
            }
        }

        #endregion

        /// <summary>
        /// Designer-style setup that creates the components container released in Dispose.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(800, 450);
            Text = "MonitoredOutput";
        }

        /// <summary>
        /// Base events are released first, then every queued handler removal from OnLoad is run.
        /// </summary>
        public override void DisposeDialogEvents()
        {
            base.DisposeDialogEvents();

            while (_disposeQueue.Count > 0)
            {
                _disposeQueue.Dequeue().Invoke();
            }
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Disposes the components container only on explicit disposal, then lets the base dialog
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
