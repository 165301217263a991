/*
 * Runs a settings dialog for one relay output of a panel device. On load it binds its fields to
 * named controls of the layout. After that it keeps their values, enabled state, visibility,
 * connection diagram and accessible names in step with the selected security item type and the
 * three relay settings. Changing the type resets the fields to that type's defaults and then
 * re-runs the appearance, diagram and naming updates. On OK the SI number is checked against the
 * type, and the base class applies the edit without closing the form. The code then saves or
 * reports the feedback delay, or, on a non-OK result in UX mode, restores the old property values.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting;
using Localization;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.UI;
using BRATEZA.PanelConfig.Common.UI.Dialog;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using IntegerTextBox = BRATEZA.PanelConfig.Common.UI.Dialog.Control.IntegerTextBox;
using BRATEZA.PanelConfig.Common.Extension;
using System;
using System.Drawing;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Domain.Data;
using Message = Localization.Message;

namespace BRATEZA.PanelConfig.MagicPanelGUI;

/// <summary>
/// Builds on CDefaultDialog and uses its inherited state (m_oEnv, m_oTreeNode, m_oDialogResult,
/// m_bDoNotCloseFormOnOK). Every control field stays null until CNodeDialog_Load has run, so the
/// other methods depend on that load having happened first.
/// </summary>
public class RelayOutputDialog : CDefaultDialog
{
    /// <summary>
    /// Control references are filled in CNodeDialog_Load by looking up the name constants declared
    /// below.
    /// </summary>
    private ComboBoxExtended _siTypeComboBox;

    private IntegerTextBox _siNumberTextBox;

    private IntegerTextBox _subNumberTextBox;

    private CheckBox _bypassCheckBox;

    private CheckBox _blockCheckBox;

    /// <summary>
    /// Treated as optional: every use goes through a null-conditional call or a null check.
    /// </summary>
    private CheckBox _signalsOnOffCheckBox;

    /// <summary>
    /// Optional in the same way as the signals check box above.
    /// </summary>
    private CheckBox _drillAndEMatrixCheckBox;

    private ComboBoxExtended _relayOutputSettingsStandbyStateComboBox;

    private ComboBoxExtended _relayOutputSettingsFailSafeStateComboBox;

    private ComboBoxExtended _relayOutputSettingsLineMonitoringComboBox;

    private PictureBox _connectionDiagramPictureBox;

    private GroupBoxExtended _feedbackGroupBox;

    private TextBoxExtended _labelTextBox;

    private ComboBoxExtended _feedbackDelayComboBox;

    private GroupBoxExtended _signalingDevicesGroupBox;

    private GroupBoxExtended _drillActivationGroupBox;

    private GroupBoxExtended _nrOfDevicesGroupBox;

    private GroupBoxExtended _deviceGroupBox;

    private ComboBoxExtended _signalingDeviceTypeComboBox;

    private ComboBoxExtended _signalingDevicePatternComboBox;

    private ComboBoxExtended _drilleMatrixComboBox;

    private ComboBoxExtended _maintenanceComboBox;

    private IntegerTextBox _nrOfDevicesTextBox;

    private TextBoxExtended _deviceTextBox;

    private IntegerTextBox _feedbackDelayIntegerTextBox;

    private Label _feedbackDelayLabel;

    /// <summary>
    /// Names of layout controls searched for during load; each must name a control of the type the
    /// matching lookup asks for.
    /// </summary>
    private const string SiTypeComboBoxName = "m_ocmb_rr20010";

    private const string SiNumberName = "m_otxti_rr20005";

    private const string SubNumberName = "m_otxti_rr20012";

    private const string BypassName = "m_ochk_rr20077";

    private const string BlockName = "m_ochk_rr20079";

    private const string SignalsOnOffCheckBoxName = "m_ochk_rr62556";

    private const string DrillAndEMatrixCheckBoxName = "m_ochk_rr62557";

    private const string RelayOutputSettingsStandbyStateName = "m_ocmb_RelayOutputSettings_standByState";

    private const string RelayOutputSettingsFailSafeStateName = "m_ocmb_RelayOutputSettings_failSafeState";

    private const string RelayOutputSettingsLineMonitoringName = "m_ocmb_RelayOutputSettings_lineMonitoring";

    private const string PictureBoxRelayOutputSettingsConnectionDiagramName = "m_oPictureBox_RelayOutputSettings_ConnectionDiagram";

    private const string FeedbackName = "m_ogrp_Feedback";

    private const string LabelName = "m_otxt_rr20003";

    private const string FeedbackDelayName = "m_ocmb_rr20066";

    private const string SignalingDevicesGroupBoxName = "m_ogrp_rr62505";

    private const string DrillActivationGroupBoxName = "m_ogrp_DrillActivation";

    private const string NrOfDevicesGroupBoxName = "m_ogrp_rr62464";

    private const string DeviceGroupBoxName = "m_ogrp_rr91551";

    private const string SignalingDeviceTypeComboBoxName = "m_ocmb_rr62551";

    private const string SignalingDevicePatternComboBoxName = "m_ocmb_rr62505";

    private const string DrilleMatrixComboBoxName = "m_ocmb_rr61154";

    private const string MaintenanceComboBoxName = "m_ocmb_rr61156";

    private const string NrOfDevicesTextBoxName = "m_otxti_rr62464";

    private const string DeviceTextBoxName = "m_otxt_rr91551";

    private const string FeedbackDelayIntegerTextBoxName = "m_otxti_feedbackDelay";

    private const string FeedbackDelayLabelName = "m_olbl_rr20066";

    /// <summary>
    /// Fallback codes used when a relay settings combo has no selection; together they select the
    /// Straight_Remain_None diagram.
    /// </summary>
    private const string StandByStateDefaultValue = "OOT_OFF";

    private const string FailSafeStateDefaultValue = "FSS_REMAIN";

    private const string LineMonitoringDefaultValue = "LM_NONE";

    /// <summary>
    /// Yields the type code, or "MP_SI_INVALID" when nothing is selected, so the switches below
    /// take the invalid branch instead of seeing null.
    /// </summary>
    private string SiTypeSelectedValue => _siTypeComboBox.SelectedExtendedItem?.CastValueTo<string>() ?? "MP_SI_INVALID";

    /// <summary>
    /// With no selected item the null-conditional chain ends in null, and the value falls back to
    /// LM_NONE.
    /// </summary>
    private string LineMonitoringSelectedValue => _relayOutputSettingsLineMonitoringComboBox.SelectedExtendedItem?.CastValueTo<string>().ToLineMonitoring().Value ?? LineMonitoringDefaultValue;

    /// <summary>
    /// Falls back to FSS_REMAIN in the same way when no item is selected.
    /// </summary>
    private string FailSafeStateSelectedValue => _relayOutputSettingsFailSafeStateComboBox.SelectedExtendedItem?.CastValueTo<string>().ToFailSafeState().Value ?? FailSafeStateDefaultValue;

    /// <summary>
    /// The OOT_OFF default is passed to ParseOrDefaultValue together with the selected code, which
    /// is null when nothing is selected.
    /// </summary>
    private string StandByStateSelectedValue => OnOffType.ParseOrDefaultValue(_relayOutputSettingsStandbyStateComboBox.SelectedExtendedItem?.CastValueTo<string>(), (OnOffType)StandByStateDefaultValue).Value;

    /// <summary>
    /// True for every type except fire extinguisher, the invalid type included. It picks the delay
    /// label text and gates the shared feedback time notice on OK.
    /// </summary>
    private bool SingleFeedbackTime => (SecurityItemType)SiTypeSelectedValue != SecurityItemType.MpSiFireExtinguisher;

    public RelayOutputDialog(IEnvironment environment)
        : base(environment)
    {
    }

    protected override void CNodeDialog_Load(object sender, EventArgs e)
    {
        // The base load runs first, and the named controls are looked up after it.
        base.CNodeDialog_Load(sender, e);
        _siTypeComboBox = FirstControl<ComboBoxExtended>(this, SiTypeComboBoxName, 300);
        _siNumberTextBox = FirstControl<IntegerTextBox>(this, SiNumberName, 300);
        _subNumberTextBox = FirstControl<IntegerTextBox>(this, SubNumberName, 300);
        _bypassCheckBox = FirstControl<CheckBox>(this, BypassName, 300);
        _blockCheckBox = FirstControl<CheckBox>(this, BlockName, 300);
        _signalsOnOffCheckBox = FirstControl<CheckBox>(this, SignalsOnOffCheckBoxName, 300);
        _drillAndEMatrixCheckBox = FirstControl<CheckBox>(this, DrillAndEMatrixCheckBoxName, 300);
        _relayOutputSettingsStandbyStateComboBox = FirstControl<ComboBoxExtended>(this, RelayOutputSettingsStandbyStateName, 300);
        _relayOutputSettingsFailSafeStateComboBox = FirstControl<ComboBoxExtended>(this, RelayOutputSettingsFailSafeStateName, 300);
        _relayOutputSettingsLineMonitoringComboBox = FirstControl<ComboBoxExtended>(this, RelayOutputSettingsLineMonitoringName, 300);
        _connectionDiagramPictureBox = FirstControl<PictureBox>(this, PictureBoxRelayOutputSettingsConnectionDiagramName, 300);
        _feedbackGroupBox = FirstControl<GroupBoxExtended>(this, FeedbackName, 300);
        _labelTextBox = FirstControl<TextBoxExtended>(this, LabelName, 300);
        _feedbackDelayComboBox = FirstControl<ComboBoxExtended>(this, FeedbackDelayName, 300);
        _signalingDevicesGroupBox = FirstControl<GroupBoxExtended>(this, SignalingDevicesGroupBoxName, 300);
        _drillActivationGroupBox = FirstControl<GroupBoxExtended>(this, DrillActivationGroupBoxName, 300);
        _nrOfDevicesGroupBox = FirstControl<GroupBoxExtended>(this, NrOfDevicesGroupBoxName, 300);
        _deviceGroupBox = FirstControl<GroupBoxExtended>(this, DeviceGroupBoxName, 300);
        _signalingDeviceTypeComboBox = FirstControl<ComboBoxExtended>(this, SignalingDeviceTypeComboBoxName, 300);
        _signalingDevicePatternComboBox = FirstControl<ComboBoxExtended>(this, SignalingDevicePatternComboBoxName, 300);
        _drilleMatrixComboBox = FirstControl<ComboBoxExtended>(this, DrilleMatrixComboBoxName, 300);
        _maintenanceComboBox = FirstControl<ComboBoxExtended>(this, MaintenanceComboBoxName, 300);
        _nrOfDevicesTextBox = FirstControl<IntegerTextBox>(this, NrOfDevicesTextBoxName, 300);
        _deviceTextBox = FirstControl<TextBoxExtended>(this, DeviceTextBoxName, 300);
        _feedbackDelayIntegerTextBox = FirstControl<IntegerTextBox>(this, FeedbackDelayIntegerTextBoxName, 300);
        _feedbackDelayLabel = FirstControl<Label>(this, FeedbackDelayLabelName, 300);
    }

    protected override void OnShown(EventArgs e)
    {
        // A fire extinguisher keeps its delay in the integer text box rather than the combo, so
        // the stored raw value is copied in before the appearance update decides which one to
        // show.
        if ((SecurityItemType)SiTypeSelectedValue == SecurityItemType.MpSiFireExtinguisher)
        {
            _feedbackDelayIntegerTextBox.Text = base.ConfigurationNode.GetPropertyRaw(DevicePropertyName.FeedbackDelay);
        }
        // Brings enabled state, diagram and accessible names in line with the stored type before
        // any handler is attached.
        UpdateControlAppearance();
        UpdateOutputConnectionDiagram();
        UpdateAccessibleNames();
        base.OnShown(e);
        // Handlers are attached only after the initial sync and base.OnShown. Selection changes
        // before this point therefore never run UpdateControlValues, which would overwrite stored
        // values with type defaults. Values are reset first so the later updates see the new
        // defaults.
        _siTypeComboBox.SelectedValueChanged += delegate
        {
            UpdateControlValues();
            UpdateControlAppearance();
            UpdateOutputConnectionDiagram();
            UpdateAccessibleNames();
        };
        // SelectionChangeCommitted fires for user selections and not for values set in code, so
        // the NAC warning appears only when the user picks that type.
        _siTypeComboBox.SelectionChangeCommitted += delegate
        {
            if ((SecurityItemType)SiTypeSelectedValue == SecurityItemType.MpSiNac)
            {
                // The parent device's Ctn is inserted into the warning text.
                DeviceMeta deviceMeta = base.ConfigurationNode.Parent().GetDeviceMeta();
                Notification.ShowDialog(string.Format("{0}. {1}.", string.Format(Message.ConnectingEn54ConventionalSignalingDevicesOnTheOutputOfXAreNotAllowed, deviceMeta.Ctn), Message.TheConnectedSignalingDevicesCanOnlyBeUsedAsAdditionalLocalAlarmNotification), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, SystemIcons.Warning, this);
            }
        };
        // The three relay settings affect only the diagram and the accessible names, never the
        // other controls.
        _relayOutputSettingsStandbyStateComboBox.SelectedValueChanged += delegate
        {
            UpdateOutputConnectionDiagram();
            UpdateAccessibleNames();
        };
        _relayOutputSettingsFailSafeStateComboBox.SelectedValueChanged += delegate
        {
            UpdateOutputConnectionDiagram();
            UpdateAccessibleNames();
        };
        _relayOutputSettingsLineMonitoringComboBox.SelectedValueChanged += delegate
        {
            UpdateOutputConnectionDiagram();
            UpdateAccessibleNames();
        };
    }

    protected override void cmdOK_Click(object sender, EventArgs e)
    {
        // For the invalid type the SI number must be "0" or text that does not parse; for example
        // "5" shows resource 94689 and the form stays open. For any other type the number must
        // parse and be non-zero, so "" or "0" shows resource 94688.
        if (string.Equals(SiTypeSelectedValue, "MP_SI_INVALID", StringComparison.Ordinal))
        {
            if (int.TryParse(_siNumberTextBox.Text, out var result) && result != 0)
            {
                Notification.ShowDialog(m_oEnv.GetResource(94689), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, SystemIcons.Information);
                return;
            }
        }
        else if (!int.TryParse(_siNumberTextBox.Text, out var result2) || result2 == 0)
        {
            Notification.ShowDialog(m_oEnv.GetResource(94688), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, SystemIcons.Information);
            return;
        }
        // The flag stops the base OK handling from closing the form and is cleared right after it.
        // The outcome is then read from m_oDialogResult.
        m_bDoNotCloseFormOnOK = true;
        base.cmdOK_Click(sender, e);
        m_bDoNotCloseFormOnOK = false;
        if (m_oDialogResult == DialogResult.OK)
        {
            // A negative position means the node has no feedback delay property, and the notice is
            // skipped. For example, old "0" and new "60" on a non-extinguisher type show a notice
            // naming the parent's CTN or device name and the value 60.
            int propertyPosition = m_oTreeNode.GetPropertyPosition((string)DevicePropertyName.FeedbackDelay);
            if (propertyPosition >= 0 && SingleFeedbackTime && !string.Equals(m_oEnv.OldPropertiesNode[propertyPosition]?.ToString(), m_oTreeNode.GetPropertyValue(DevicePropertyName.FeedbackDelay)))
            {
                Notification.ShowDialog(Message.FeedbackTimeForBothRelaysOnXWillBeUpdatedToY.FormatWith(m_oTreeNode.Parent().GetCtnOrDeviceName(), m_oTreeNode.GetPropertyValue(DevicePropertyName.FeedbackDelay)), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, SystemIcons.Information, this);
            }
            // The extinguisher delay is written from the text box because the combo is hidden for
            // that type.
            if ((SecurityItemType)SiTypeSelectedValue == SecurityItemType.MpSiFireExtinguisher)
            {
                base.ConfigurationNode.SetPropertySaveValue(DevicePropertyName.FeedbackDelay, _feedbackDelayIntegerTextBox.Text);
            }
            // Outside UX mode, setting DialogResult closes the form; in UX mode the result goes to
            // the node control instead.
            if (!m_oEnv.IsUXTypeDialog)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                ((CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl)).UpdateEndProperties(m_oDialogResult, m_oTreeNode);
            }
        }
        else
        {
            // Non-OK path: the data is marked as not updated.
            m_oEnv.IsDataUpdated = false;
            if (m_oEnv.IsUXTypeDialog)
            {
                // When OldPropertiesNode is null, the lifted comparison with a null count is
                // false, so the loop runs zero times; otherwise each property index is restored
                // from the saved list as a string.
                for (int i = 0; i < m_oEnv.OldPropertiesNode?.Count; i++)
                {
                    m_oTreeNode.SetPropertyValue(i, m_oEnv.OldPropertiesNode[i]?.ToString());
                }
                m_oEnv.IsDataUpdated = false;
            }
        }
    }

    /// <summary>
    /// Resets the fields to the defaults of the newly selected type and is called only from the
    /// type combo's change handler. The sub number is always set to "0". A type code that matches
    /// no case changes only the sub number and the signaling device fields at the end.
    /// </summary>
    private void UpdateControlValues()
    {
        _subNumberTextBox.SetText("0");
        switch (SiTypeSelectedValue)
        {
            // Only the invalid type clears the label and leaves bypass and block unchecked; the
            // other types keep the label text.
            case "MP_SI_INVALID":
                _relayOutputSettingsStandbyStateComboBox.SelectByValueString("OOT_OFF");
                _relayOutputSettingsFailSafeStateComboBox.SelectByValueString("FSS_REMAIN");
                _relayOutputSettingsLineMonitoringComboBox.SelectByValueString("LM_NONE");
                _siNumberTextBox.SetText("0");
                _bypassCheckBox.SetChecked(c: false);
                _blockCheckBox.SetChecked(c: false);
                _signalsOnOffCheckBox?.SetChecked(c: false);
                _drillAndEMatrixCheckBox?.SetChecked(c: false);
                _labelTextBox.SetText(string.Empty);
                _feedbackDelayComboBox.SelectByValueString("0");
                break;
            case "MP_SI_DOORHOLDER":
                _relayOutputSettingsStandbyStateComboBox.SelectByValueString("OOT_ON");
                _relayOutputSettingsFailSafeStateComboBox.SelectByValueString("FSS_INTERRUPT");
                _relayOutputSettingsLineMonitoringComboBox.SelectByValueString("LM_NONE");
                _siNumberTextBox.SetText("0");
                _bypassCheckBox.SetChecked(c: true);
                _blockCheckBox.SetChecked(c: true);
                _signalsOnOffCheckBox?.SetChecked(c: false);
                _drillAndEMatrixCheckBox?.SetChecked(c: false);
                _feedbackDelayComboBox.SelectByValueString("60");
                _feedbackDelayComboBox.SelectByValueString("0");
                break;
            case "MP_SI_CONTROL":
                _relayOutputSettingsStandbyStateComboBox.SelectByValueString("OOT_ON");
                _relayOutputSettingsFailSafeStateComboBox.SelectByValueString("FSS_INTERRUPT");
                _relayOutputSettingsLineMonitoringComboBox.SelectByValueString("LM_NONE");
                _siNumberTextBox.SetText("0");
                _bypassCheckBox.SetChecked(c: true);
                _blockCheckBox.SetChecked(c: true);
                _signalsOnOffCheckBox?.SetChecked(c: false);
                _drillAndEMatrixCheckBox?.SetChecked(c: false);
                _feedbackDelayComboBox.SelectByValueString("60");
                _feedbackDelayComboBox.SelectByValueString("0");
                break;
            // Only this type sets the integer text box to 60, since that box is the delay editor
            // shown for fire extinguishers.
            case "MP_SI_FIREEXTINGUISHER":
                _relayOutputSettingsStandbyStateComboBox.SelectByValueString("OOT_OFF");
                _relayOutputSettingsFailSafeStateComboBox.SelectByValueString("FSS_REMAIN");
                _relayOutputSettingsLineMonitoringComboBox.SelectByValueString("LM_NONE");
                _siNumberTextBox.SetText("0");
                _bypassCheckBox.SetChecked(c: true);
                _blockCheckBox.SetChecked(c: true);
                _signalsOnOffCheckBox?.SetChecked(c: false);
                _drillAndEMatrixCheckBox?.SetChecked(c: false);
                _feedbackDelayComboBox.SelectByValueString("60");
                _feedbackDelayIntegerTextBox.SetText("60");
                break;
            // Only NAC checks the two signaling check boxes, which are skipped when absent from
            // the layout.
            case "MP_SI_NAC":
                _relayOutputSettingsStandbyStateComboBox.SelectByValueString("OOT_OFF");
                _relayOutputSettingsFailSafeStateComboBox.SelectByValueString("FSS_REMAIN");
                _relayOutputSettingsLineMonitoringComboBox.SelectByValueString("LM_NONE");
                _siNumberTextBox.SetText("0");
                _bypassCheckBox.SetChecked(c: true);
                _blockCheckBox.SetChecked(c: true);
                _signalsOnOffCheckBox?.SetChecked(c: true);
                _drillAndEMatrixCheckBox?.SetChecked(c: true);
                _feedbackDelayComboBox.SelectByValueString("60");
                _feedbackDelayComboBox.SelectByValueString("0");
                break;
        }
        // The signaling device fields are reset for every type, even though they are shown only
        // for NAC.
        _signalingDeviceTypeComboBox?.SelectByValueString(NacType.Acoustic.Value);
        _signalingDevicePatternComboBox?.SelectByValueString(SynProtocol.None.Value);
        _drilleMatrixComboBox?.SelectByValueString(ActivationPattern.Continuous.Value);
        _maintenanceComboBox?.SelectByValueString(ActivationPattern.Continuous.Value);
        _nrOfDevicesTextBox?.SetText("0");
        _deviceTextBox?.SetText(string.Empty);
    }

    /// <summary>
    /// Sets enabled state and visibility for the selected type. It does not change any values, so
    /// it is safe to call on first show without losing stored data.
    /// </summary>
    private void UpdateControlAppearance()
    {
        switch (SiTypeSelectedValue)
        {
            case "MP_SI_INVALID":
                _relayOutputSettingsStandbyStateComboBox.SetEnabled(c: false);
                _relayOutputSettingsFailSafeStateComboBox.SetEnabled(c: false);
                _relayOutputSettingsLineMonitoringComboBox.SetEnabled(c: false);
                _siNumberTextBox.SetEnabled(c: false);
                _bypassCheckBox.SetEnabled(c: false);
                _blockCheckBox.SetEnabled(c: false);
                _labelTextBox.SetEnabled(c: false);
                // Among the switch cases, only NAC enables the sub number.
                _subNumberTextBox.SetEnabled(c: false);
                break;
            case "MP_SI_DOORHOLDER":
                _relayOutputSettingsStandbyStateComboBox.SetEnabled(c: true);
                _relayOutputSettingsFailSafeStateComboBox.SetEnabled(c: true);
                _relayOutputSettingsLineMonitoringComboBox.SetEnabled(c: false);
                _siNumberTextBox.SetEnabled(c: true);
                _bypassCheckBox.SetEnabled(c: true);
                _blockCheckBox.SetEnabled(c: true);
                _labelTextBox.SetEnabled(c: true);
                _subNumberTextBox.SetEnabled(c: false);
                break;
            case "MP_SI_CONTROL":
                _relayOutputSettingsStandbyStateComboBox.SetEnabled(c: true);
                _relayOutputSettingsFailSafeStateComboBox.SetEnabled(c: true);
                _relayOutputSettingsLineMonitoringComboBox.SetEnabled(c: true);
                _siNumberTextBox.SetEnabled(c: true);
                _bypassCheckBox.SetEnabled(c: true);
                _blockCheckBox.SetEnabled(c: true);
                _labelTextBox.SetEnabled(c: true);
                _subNumberTextBox.SetEnabled(c: false);
                break;
            case "MP_SI_FIREEXTINGUISHER":
                _relayOutputSettingsStandbyStateComboBox.SetEnabled(c: false);
                _relayOutputSettingsFailSafeStateComboBox.SetEnabled(c: false);
                _relayOutputSettingsLineMonitoringComboBox.SetEnabled(c: false);
                _bypassCheckBox.SetEnabled(c: true);
                _blockCheckBox.SetEnabled(c: true);
                _siNumberTextBox.SetEnabled(c: true);
                _subNumberTextBox.SetEnabled(c: false);
                _labelTextBox.SetEnabled(c: true);
                break;
            case "MP_SI_NAC":
                _relayOutputSettingsStandbyStateComboBox.SetEnabled(c: true);
                _relayOutputSettingsFailSafeStateComboBox.SetEnabled(c: true);
                _relayOutputSettingsLineMonitoringComboBox.SetEnabled(c: false);
                _bypassCheckBox.SetEnabled(c: true);
                _blockCheckBox.SetEnabled(c: true);
                _siNumberTextBox.SetEnabled(c: true);
                _subNumberTextBox.SetEnabled(c: true);
                _labelTextBox.SetEnabled(c: true);
                break;
        }
        // The feedback group is shown for control, doorholder and fire extinguisher, and hidden
        // for invalid and NAC.
        _feedbackGroupBox.IsVisible = SiTypeSelectedValue.Equals("MP_SI_CONTROL") || SiTypeSelectedValue.Equals("MP_SI_DOORHOLDER") || SiTypeSelectedValue.Equals("MP_SI_FIREEXTINGUISHER");
        // The label text depends on SingleFeedbackTime and on the node's port; see
        // GetFeedbackDelayLabel.
        _feedbackDelayLabel.Text = GetFeedbackDelayLabel();
        // The signaling-device controls are shown only for that use. As in the reset code, the
        // two check boxes may be absent from the layout, so they are set only when present.
        bool flag = SiTypeSelectedValue.Equals(SecurityItemType.MpSiNac.Value);
        _signalingDevicesGroupBox.IsVisible = flag;
        _drillActivationGroupBox.IsVisible = flag;
        _nrOfDevicesGroupBox.IsVisible = flag;
        _deviceGroupBox.IsVisible = flag;
        if (_signalsOnOffCheckBox != null)
        {
            _signalsOnOffCheckBox.Visible = flag;
        }
        if (_drillAndEMatrixCheckBox != null)
        {
            _drillAndEMatrixCheckBox.Visible = flag;
        }
        // These three combos are disabled for every type, so their reset values cannot be edited
        // here.
        _signalingDevicePatternComboBox?.SetEnabled(c: false);
        _drilleMatrixComboBox?.SetEnabled(c: false);
        _maintenanceComboBox?.SetEnabled(c: false);
        // The extinguisher delay box accepts 3 to 60; for other types its bounds are cleared to
        // null and the combo is shown instead.
        if (SiTypeSelectedValue.Equals(SecurityItemType.MpSiFireExtinguisher.Value))
        {
            _feedbackDelayIntegerTextBox.LowerBound = 3;
            _feedbackDelayIntegerTextBox.UpperBound = 60;
            _feedbackDelayIntegerTextBox.Visible = true;
            _feedbackDelayComboBox.Visible = false;
        }
        else
        {
            _feedbackDelayIntegerTextBox.LowerBound = null;
            _feedbackDelayIntegerTextBox.UpperBound = null;
            _feedbackDelayIntegerTextBox.Visible = false;
            _feedbackDelayComboBox.Visible = true;
        }
    }

    /// <summary>
    /// Chooses the connection diagram from the three relay settings. Each setting falls back to its
    /// default code when unselected, so an empty dialog shows the Straight_Remain_None image.
    /// </summary>
    private void UpdateOutputConnectionDiagram()
    {
        string value = StandByStateSelectedValue;
        string value2 = FailSafeStateSelectedValue;
        string value3 = LineMonitoringSelectedValue;
        UpdateAccessibleNames();
        // The previously assigned image is disposed before it is replaced.
        _connectionDiagramPictureBox.Image?.Dispose();
        // Matches the three codes as a tuple; for example OOT_ON, FSS_INTERRUPT and LM_ACTIVE give
        // Invert_Interrupt_Voltage. Any combination not listed falls to RelayOutput_Unused.
        Image image = (value, value2, value3) switch
        {
            ("OOT_ON", "FSS_INTERRUPT", "LM_NONE") => BRATEZA.PanelConfig.Common.Properties.Resources.RelayOutput_Invert_Interrupt_None,
            ("OOT_ON", "FSS_INTERRUPT", "LM_ACTIVE") => BRATEZA.PanelConfig.Common.Properties.Resources.RelayOutput_Invert_Interrupt_Voltage,
            ("OOT_ON", "FSS_REMAIN", "LM_NONE") => BRATEZA.PanelConfig.Common.Properties.Resources.RelayOutput_Invert_Remain_None,
            ("OOT_ON", "FSS_REMAIN", "LM_ACTIVE") => BRATEZA.PanelConfig.Common.Properties.Resources.RelayOutput_Invert_Remain_Voltage,
            ("OOT_OFF", "FSS_INTERRUPT", "LM_NONE") => BRATEZA.PanelConfig.Common.Properties.Resources.RelayOutput_Straight_Interrupt_None,
            ("OOT_OFF", "FSS_INTERRUPT", "LM_ACTIVE") => BRATEZA.PanelConfig.Common.Properties.Resources.RelayOutput_Straight_Interrupt_Voltage,
            ("OOT_OFF", "FSS_REMAIN", "LM_NONE") => BRATEZA.PanelConfig.Common.Properties.Resources.RelayOutput_Straight_Remain_None,
            ("OOT_OFF", "FSS_REMAIN", "LM_ACTIVE") => BRATEZA.PanelConfig.Common.Properties.Resources.RelayOutput_Straight_Remain_Voltage,
            _ => BRATEZA.PanelConfig.Common.Properties.Resources.RelayOutput_Unused
        };
        _connectionDiagramPictureBox.Image = image;
        // For example, the defaults produce "diagram.OOT_OFF.FSS_REMAIN.LM_NONE".
        _connectionDiagramPictureBox.AccessibleName = "diagram." + value + "." + value2 + "." + value3;
    }

    /// <summary>
    /// Mirrors the current codes into accessible names; with nothing selected these are
    /// "MP_SI_INVALID", "OOT_OFF", "FSS_REMAIN" and "LM_NONE".
    /// </summary>
    private void UpdateAccessibleNames()
    {
        _siTypeComboBox.AccessibleName = SiTypeSelectedValue;
        _relayOutputSettingsStandbyStateComboBox.AccessibleName = StandByStateSelectedValue;
        _relayOutputSettingsFailSafeStateComboBox.AccessibleName = FailSafeStateSelectedValue;
        _relayOutputSettingsLineMonitoringComboBox.AccessibleName = LineMonitoringSelectedValue;
    }

    /// <summary>
    /// Returns the shared label for every type except fire extinguisher. For an extinguisher the
    /// label depends on the node's port.
    /// </summary>
    private string GetFeedbackDelayLabel()
    {
        if (SingleFeedbackTime)
        {
            return Message.FeedbackTimeForBothRelays;
        }
        // For example, port 2 gives the FeedbackTimeForRelayX text with 2, while port 1 gives the
        // FeedbackTime text followed by " (s)".
        int propertyValueAsInteger = base.ConfigurationNode.GetPropertyValueAsInteger(DevicePropertyName.Port);
        if (propertyValueAsInteger != 1)
        {
            return string.Format(Message.FeedbackTimeForRelayX, propertyValueAsInteger);
        }
        return string.Format("{0} (s)", Message.FeedbackTime);
    }
}
