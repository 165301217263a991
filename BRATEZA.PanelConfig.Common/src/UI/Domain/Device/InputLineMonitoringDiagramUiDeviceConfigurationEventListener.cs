/*
 * Adjusts the input-monitoring controls of a device dialog when it loads, for the three device
 * kinds checked in OnEvent, and keeps a connection diagram picture in step with the user's
 * choices. On load, each group box whose name matches the feedback pattern gets its combo boxes
 * filled, change handlers attached and options restricted. Each handler finds its group box
 * through the sender's Parent and the dialog through FindForm, so the only shared state is the
 * controls themselves. On every change the order is the same: rebuild the resistor list if needed,
 * recompute which choices are enabled, then redraw the diagram from the final selections.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Device;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.Properties;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;
using DevicePropertyName = BRATEZA.PanelConfig.Common.Domain.Data.DevicePropertyName;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Device;

/// <summary>
/// Listener that only acts on dialog Load events and otherwise leaves the dialog alone.
/// </summary>
public class InputLineMonitoringDiagramUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
{
	/// <summary>
	/// Used only in the constructor, to build the translator for the current environment.
	/// </summary>
	private readonly IEnvironmentProvider _environmentProvider;

	/// <summary>
	/// Marks the combined contact-type item that SetInvertActivationAvailability adds. That item is
	/// found by this appendix rather than by value, because its value "ST_NO" equals the value of
	/// an existing item.
	/// </summary>
	private const string ContactTypeCombinedAppendix = "*";

	/// <summary>
	/// An optional number may follow the name: "m_ogrp_input" and "m_ogrp_input3" match,
	/// "m_ogrp_input_a" does not. Only matching group boxes are handled by the loops below.
	/// </summary>
	private const string FeedbackGroupNamePattern = "^m_ogrp_input(\\d+)?$";
	
	/// <summary>
	/// One-based positions among the parent's input children. IsConfiguredAsExtinguishingInterface
	/// counts only the first and second input as extinguishing feedback.
	/// </summary>
	private readonly int[] _fireExtinguishingFeedbackInputs = { 1, 2 };

	private readonly CEnumsTranslater _enumsTranslator;

	private readonly Ixdalin.ST.RPS.CrossCutting.l10n.ITranslation _translation;

	public InputLineMonitoringDiagramUiDeviceConfigurationEventListener(IEnvironmentProvider environmentProvider, Ixdalin.ST.RPS.CrossCutting.l10n.ITranslation translation)
	{
		_environmentProvider = environmentProvider;
		_translation = translation;
		// The environment is read once here, so the translator keeps that environment for the
		// listener's lifetime.
		_enumsTranslator = new CEnumsTranslater(_environmentProvider.GetCurrentEnvironment());
	}

	public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
	{
		// Only the Load event of an output, input or relay output dialog starts the setup; other
		// events and devices are ignored.
		if (deviceConfigurationEvent.Dialog.ConfigurationNode.IsAnyDevice(DeviceNodeName.Flm430Output, DeviceNodeName.Flm430Input, DeviceNodeName.RelayOutput) && deviceConfigurationEvent.EventName == BRATEZA.PanelConfig.Common.UI.Event.UiEventName.Load)
		{
			this.OnLoad(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.Dialog.ConfigurationNode);
		}
	}

	private void OnLoad(CNodeDialog dialog, IConfigurationNode treeNode)
	{
		// Looked up once for the whole dialog and may be null. Both the per-group-box update and
		// the final handler registration check for that.
		var usageTypeComboBox = this.FindUsageTypeComboBox(dialog);
		// populate comboboxes in each group box
		foreach (GroupBoxExtended feedbackGroupBox in dialog.ControlsOf<GroupBoxExtended>())
		{
			// Group boxes with other names are skipped.
			if (!Regex.IsMatch(feedbackGroupBox.Name,
				    InputLineMonitoringDiagramUiDeviceConfigurationEventListener.FeedbackGroupNamePattern)) continue;


			// NOTE: population, event registrations
			this.PopulateComboBoxes(feedbackGroupBox, treeNode);

			// register drawing refreshment
			var operatingModeComboBox = this.FindOperatingModeComboBox(feedbackGroupBox);
			var invertActivationComboBox = this.FindInvertActivationComboBox(feedbackGroupBox);
			// May be null because not every dialog has a resistor combo. The operating mode and
			// invert activation combos are used without a null check.
			var resistorComboBox = this.FindResistorComboBox(feedbackGroupBox);
			// Collected from the whole dialog, not just this group box. With several matching
			// group boxes, each check box gets one handler per box.
			var checkBoxes = dialog.ControlsOf<CheckBox>()
				.Where(item => item.Name.StartsWith("m_ochk_feedback_input_")).ToArray();
			operatingModeComboBox.SelectedIndexChanged += this.OperatingModeSelectedIndexChanged;
			invertActivationComboBox.SelectedIndexChanged += this.InvertActivationSelectedIndexChanged;
			if (resistorComboBox != null)
			{
				resistorComboBox.SelectedIndexChanged += this.ResistorSelectedIndexChanged;
			}
			
			foreach (var checkBox in checkBoxes)
			{
				// The operating mode combo is passed as sender, so the handler can reach this
				// group box through its Parent.
				checkBox.CheckedChanged += (_, _) => this.OperatingModeSelectedIndexChanged(operatingModeComboBox, EventArgs.Empty);
			}

			if (usageTypeComboBox != null)
			{
				this.UpdateLineMonitoringTripleResistorAvailability(feedbackGroupBox, dialog);
			}
			this.UpdateLineMonitoringAvailability(feedbackGroupBox, dialog);


			// NOTE: setup default
			if (treeNode.IsAnyDevice(DeviceNodeName.Flm430Output, DeviceNodeName.RelayOutput))
			{
				this.SetInvertActivationAvailability(feedbackGroupBox, dialog);
				this.SetResistorAvailability(feedbackGroupBox);
				this.RefreshConnectionDiagram(feedbackGroupBox);
			}
			else
			{
				// limit the availability of triple resistor OperatingMode unless the input belongs to an FLM430-I4-R2 or is used as feedback
				if (!this.IsTripleResistorAllowed(treeNode))
				{
					// The item is found by converting its value to an OperatingMode and is removed
					// outright rather than disabled, so it cannot be selected later.
					var itemToRemove = operatingModeComboBox.Items.OfType<ComboBoxExtendedItem>()
						.FirstOrDefault(item =>
							item.CastValueTo<string>().ToOperatingMode()
							== OperatingMode.TripleResistor);
					if (itemToRemove != null)
					{
						operatingModeComboBox.Items.Remove(itemToRemove);
					}
				}
			
				// Invert activation is set first because it reads the selected operating mode. The
				// diagram is drawn last so that it sees the final selections.
				this.SetInvertActivationAvailability(feedbackGroupBox, dialog);
				this.SetResistorAvailability(feedbackGroupBox);
				this.RefreshConnectionDiagram(feedbackGroupBox);
			}
		}

		if (usageTypeComboBox != null)
		{
			// Subscribed once per dialog after the loop; a usage change refreshes every matching
			// group box.
			usageTypeComboBox.SelectedIndexChanged += this.UsageTypeSelectedIndexChanged;
		}

		
		// When this combo exists, changing it reruns the extinguishing-interface restriction for
		// all matching group boxes.
		var siTypeComboBox =
			dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr20010");
		if (siTypeComboBox != null)
		{
			siTypeComboBox.SelectedIndexChanged += this.SiTypeSelectedIndexChanged;
		}
	}

	/// <summary>
	/// Applies only to I4R2 inputs that are not used as feedback. The triple resistor item is
	/// enabled only for Fire, FireIntern, Heat or Smoke usage and disabled for any other usage, but
	/// never removed. It runs at load and on every usage change.
	/// </summary>
	private void UpdateLineMonitoringTripleResistorAvailability(GroupBoxExtended feedbackGroupBox, CNodeDialog dialog)
	{
		// only relevant for inputs of the FLM430-I4-R2 that are not used as feedback
		if (!dialog.ConfigurationNode.Parent().IsDevice(DeviceNodeName.Flm430I4R2) || FeedbackConfigurationNodeLogic.IsUsedAsFeedback(dialog.ConfigurationNode)) return;
		
		var usageTypeComboBox = this.FindUsageTypeComboBox(dialog);
		// Relies on the usage combo having a selected item.
		var usageType = usageTypeComboBox.SelectedExtendedItem.ValueAs<string>()
			.ToUsageType();
		
		var operatingModeItem = this.FindOperatingModeComboBox(feedbackGroupBox)
			.ItemsExtended()
			.FirstOrDefault(item => item.ValueAs<string>()?.ToOperatingMode() == OperatingMode.TripleResistor);

		// Nothing to enable or disable when the combo has no triple resistor item.
		if (operatingModeItem == null) return;

		operatingModeItem.Enabled = usageType == UsageType.Fire || usageType == UsageType.FireIntern || usageType == UsageType.Heat || usageType == UsageType.Smoke;
	}

	/// <summary>
	/// For I4R2 children that are configured as an extinguishing interface, the whole combo is
	/// disabled and only DoubleResistorExtended stays enabled. Otherwise the combo and all its
	/// items are enabled again, which undoes an earlier restriction after an SI type change.
	/// </summary>
	private void UpdateLineMonitoringAvailability(GroupBoxExtended feedbackGroupBox, CNodeDialog dialog)
	{
		// limit usage depending on whether it is used as fire extinguishing interface
		if (!dialog.ConfigurationNode.Parent().IsDevice(DeviceNodeName.Flm430I4R2)) return;
		
		var isConfiguredAsExtinguishingInterface = this.IsConfiguredAsExtinguishingInterface(dialog);
		var operatingModeComboBox = this.FindOperatingModeComboBox(feedbackGroupBox);
		operatingModeComboBox.Enabled = !isConfiguredAsExtinguishingInterface;
		
		var items = operatingModeComboBox.ItemsExtended();
		foreach (var item in items)
		{	
			item.Enabled = !isConfiguredAsExtinguishingInterface || item.ValueAs<string>() == OperatingMode.DoubleResistorExtended.Value;
		}
	}

	private void InvertActivationSelectedIndexChanged(object sender, EventArgs e)
	{
		// Redraws the diagram of the group box that contains the changed combo.
		var feedbackResistorBox = ((Control)sender).Parent as GroupBoxExtended;

		this.RefreshConnectionDiagram(feedbackResistorBox);
	}

	private void ResistorSelectedIndexChanged(object sender, EventArgs e)
	{
		// Skips events raised by a control that is being disposed or already is disposed, for
		// example while the dialog closes.
		if (sender is not Control { Disposing: false, IsDisposed: false } control) return;

		this.RefreshConnectionDiagram(control.Parent as GroupBoxExtended);
	}

	/// <summary>
	/// Called by the operating mode combo and, through the lambda in OnLoad, by the feedback check
	/// boxes.
	/// </summary>
	private void OperatingModeSelectedIndexChanged(object sender, EventArgs e)
	{
		if (sender is not Control { Disposing: false, IsDisposed: false } control) return;

		var dialog = control.FindForm() as CNodeDialog;

		var feedbackGroupBox = control.Parent as GroupBoxExtended;
		// Rebuilt because the source of the resistor list depends on whether SINGLE_RESISTOR is
		// selected.
		this.PopulateResistorComboBox(feedbackGroupBox);
		// After the rebuild, RESISTOR_3K3 is selected as the default for the new list.
		this.FindResistorComboBox(feedbackGroupBox)?.SelectByValueString("RESISTOR_3K3");
		this.SetInvertActivationAvailability(feedbackGroupBox, dialog);
		this.SetResistorAvailability(feedbackGroupBox);
		this.RefreshConnectionDiagram(feedbackGroupBox);
	}

	private void UsageTypeSelectedIndexChanged(object sender, EventArgs e)
	{
		if (sender is not Control {Disposing: false, IsDisposed: false } control) return;

		var dialog = control.FindForm() as CNodeDialog;
		// refresh all group boxes because the line monitoring availability is depending on the usage
		foreach (GroupBoxExtended feedbackGroupBox in dialog.ControlsOf<GroupBoxExtended>())
		{
			if (!Regex.IsMatch(feedbackGroupBox.Name, InputLineMonitoringDiagramUiDeviceConfigurationEventListener.FeedbackGroupNamePattern)) continue;

			// Only the triple resistor and resistor availability depend on usage. The
			// extinguishing restriction is refreshed by the SI type handler instead.
			this.UpdateLineMonitoringTripleResistorAvailability(feedbackGroupBox, dialog);
			this.SetResistorAvailability(feedbackGroupBox);
			this.RefreshConnectionDiagram(feedbackGroupBox);
		}
	}

	
	private void SiTypeSelectedIndexChanged(object sender, EventArgs e)
	{
		if (sender is not Control {Disposing: false, IsDisposed: false } control) return;

		var dialog = control.FindForm() as CNodeDialog;
		// refresh all group boxes because the line monitoring availability is depending on the SI type
		foreach (GroupBoxExtended feedbackGroupBox in dialog.ControlsOf<GroupBoxExtended>())
		{
			if (!Regex.IsMatch(feedbackGroupBox.Name, InputLineMonitoringDiagramUiDeviceConfigurationEventListener.FeedbackGroupNamePattern)) continue;
			
			// The SI type selection decides IsConfiguredAsExtinguishingInterface for relay
			// outputs, so only that restriction is recomputed.
			this.UpdateLineMonitoringAvailability(feedbackGroupBox, dialog);
		}
	}
	
	/// <summary>
	/// Different dialogs name this control differently. The names are tried in order and the first
	/// match is returned, or null if none is found.
	/// </summary>
	private ComboBoxExtended FindOperatingModeComboBox(GroupBoxExtended feedbackGroupBox) => feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_rr30166") ?? feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_rr91611") ?? feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_rr91627") ?? feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_feedback_operatingMode") ?? feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_feedback_operatingMode_input1") ?? feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_feedback_operatingMode_input2") ?? feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_feedback_operatingMode_input3") ?? feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_feedback_operatingMode_input4");

	private ComboBoxExtended FindInvertActivationComboBox(GroupBoxExtended feedbackGroupBox) => feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_rr30167") ?? feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_rr91612") ?? feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_rr91626") ?? feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_feedback_invertActivation") ?? feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_feedback_invertActivation_input1") ?? feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_feedback_invertActivation_input2") ?? feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_feedback_invertActivation_input3") ?? feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_feedback_invertActivation_input4");

	private PictureBoxExtended FindConnectionDiagramPictureBox(GroupBoxExtended feedbackBoxExtended) => feedbackBoxExtended.FirstControl<PictureBoxExtended>("m_oPictureBox_ConnectionDiagram") ?? feedbackBoxExtended.FirstControl<PictureBoxExtended>("m_oPictureBox_feedback_ConnectionDiagram") ?? feedbackBoxExtended.FirstControl<PictureBoxExtended>("m_oPictureBox_feedback_ConnectionDiagram_input1") ?? feedbackBoxExtended.FirstControl<PictureBoxExtended>("m_oPictureBox_feedback_ConnectionDiagram_input2") ?? feedbackBoxExtended.FirstControl<PictureBoxExtended>("m_oPictureBox_feedback_ConnectionDiagram_input3") ?? feedbackBoxExtended.FirstControl<PictureBoxExtended>("m_oPictureBox_feedback_ConnectionDiagram_input4");

	/// <summary>
	/// Returns null when none of the names is present; the callers check for this.
	/// </summary>
	private ComboBoxExtended FindResistorComboBox(GroupBoxExtended feedbackGroupBox) => feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_rr91628") ?? feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_feedback_resistor_input1") ?? feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_feedback_resistor_input2") ?? feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_feedback_resistor_input3") ?? feedbackGroupBox.FirstControl<ComboBoxExtended>("m_ocmb_feedback_resistor_input4");

	/// <summary>
	/// Searches the whole form, not a single group box.
	/// </summary>
	private ComboBoxExtended FindUsageTypeComboBox(Form dialog) => dialog.FirstControl<ComboBoxExtended>("m_ocmb_rr20059");

	/// <summary>
	/// For TripleResistor the combo is disabled. It then shows the combined item if the parent is
	/// an I2M1, any feedback check box is checked or the node is used as feedback; it shows ST_YES
	/// for I4R2 children; otherwise the selection stays as it is. For other modes the combined item
	/// is removed, and the two double resistor modes force ST_YES.
	/// </summary>
	private void SetInvertActivationAvailability(GroupBoxExtended feedbackGroupBox, CNodeDialog dialog)
	{
		// When nothing is selected, the mode counts as None.
		var currentOperatingMode = this.FindOperatingModeComboBox(feedbackGroupBox).SelectedExtendedItem?.CastValueTo<string>().ToOperatingMode()
		                        ?? OperatingMode.None;

		var invertActivationComboBox = this.FindInvertActivationComboBox(feedbackGroupBox);
		if (currentOperatingMode == OperatingMode.TripleResistor)
		{
			invertActivationComboBox.Enabled = false;
			var isCheckBoxChecked =
				dialog.ControlsOf<CheckBox>()
					.Where(item => item.Name.StartsWith("m_ochk_feedback_input_"))
					.Any(item => item.Checked) ||
				FeedbackConfigurationNodeLogic.IsUsedAsFeedback(dialog.ConfigurationNode);

			if (dialog.ConfigurationNode.Parent().IsDevice(DeviceNodeName.Flm430I2M1) ||
			    isCheckBoxChecked)
			{
				var simpleRelaySpecialItem = invertActivationComboBox.ItemsExtended()
					.FirstOrDefault(item => item.AppendixAs<string>() == InputLineMonitoringDiagramUiDeviceConfigurationEventListener.ContactTypeCombinedAppendix);
				// The combined item is created at most once, then reused on later calls.
				if (simpleRelaySpecialItem == null)
				{
					// Its text joins all current item texts with "/", so items "A" and "B" give
					// "A/B".
					var contactType = new ComboBoxExtendedItem<string>("ST_NO",
						string.Join("/", invertActivationComboBox.ItemsExtended().Select(item => item.Text).ToArray()), true, InputLineMonitoringDiagramUiDeviceConfigurationEventListener.ContactTypeCombinedAppendix);
					invertActivationComboBox.Items.Add(contactType);
					invertActivationComboBox.SelectedItem = contactType;
				}
				else
				{
					invertActivationComboBox.SelectedItem = simpleRelaySpecialItem;
				}
			}
			else if (dialog.ConfigurationNode.Parent().IsDevice(DeviceNodeName.Flm430I4R2))
			{
				invertActivationComboBox.SelectByValueString("ST_YES");
			}

			return;
		}

		invertActivationComboBox.Enabled = true;
		
		// need to remove the manually added item "combined" in this case
		var toRemove = invertActivationComboBox.ItemsExtended().FirstOrDefault(item => item.AppendixAs<string>() == InputLineMonitoringDiagramUiDeviceConfigurationEventListener.ContactTypeCombinedAppendix);
		if (toRemove != null)
		{
			// ST_YES is selected before the removal so that the selection does not stay on the
			// removed item.
			invertActivationComboBox.SelectByValueString("ST_YES");
			invertActivationComboBox.Items.Remove(toRemove);
		}

		// Any mode other than the two double resistor modes leaves the combo enabled and the
		// choice free.
		if (currentOperatingMode != OperatingMode.DoubleResistor &&
		    currentOperatingMode != OperatingMode.DoubleResistorExtended)
		{
			invertActivationComboBox.Enabled = true;
			return;
		}

		// automatically select YES
		invertActivationComboBox.SelectedItem = invertActivationComboBox.Items.OfType<ComboBoxExtendedItem>()
			.FirstOrDefault(extendedItem =>
				extendedItem.Value.Equals("ST_YES"));
		invertActivationComboBox.Enabled = false;
	}

	/// <summary>
	/// The 3K9 item is disabled in DoubleResistorExtended mode. The combo is enabled only when a
	/// mode is set and more than one item is enabled. Example: a list with 3K3 and 3K9 in extended
	/// mode leaves one enabled item, so the combo is disabled. The list is expected to hold a
	/// RESISTOR_3K9 item.
	/// </summary>
	private void SetResistorAvailability(GroupBoxExtended feedbackGroupBox)
	{
		var feedbackResistorBox = this.FindResistorComboBox(feedbackGroupBox);
		if (feedbackResistorBox == null) return;

		var currentOperatingMode = this.FindOperatingModeComboBox(feedbackGroupBox).SelectedExtendedItem?.ValueAs<string>().ToOperatingMode() ?? OperatingMode.None;
		feedbackResistorBox.ItemsExtended().First(item => item.ValueAs<string>() == "RESISTOR_3K9").Enabled = currentOperatingMode != OperatingMode.DoubleResistorExtended;
		feedbackResistorBox.Enabled = currentOperatingMode != OperatingMode.None && feedbackResistorBox.ItemsExtended().Count(item => item.Enabled) > 1;
	}

	private void RefreshConnectionDiagram(GroupBoxExtended feedbackGroupBox)
	{
		// Usage is read from the dialog, not from the group box.
		var dialog = feedbackGroupBox.FindForm() as CNodeDialog;
		var usageTypeComboBox = this.FindUsageTypeComboBox(dialog);
		var connectionDiagram = this.FindConnectionDiagramPictureBox(feedbackGroupBox);
		// The previous image is disposed before a new one is assigned.
		connectionDiagram.Image?.Dispose();

		// The unused picture is shown only while the usage combo is visible and set to Unused, and
		// it takes priority over every other choice.
		if (usageTypeComboBox?.Visible == true && usageTypeComboBox.SelectedExtendedItem.CastValueTo<string>()
			    .ToUsageType() == UsageType.Unused)
		{
			connectionDiagram.Image = Resources.FLM430_I2M1_Input_Unused;
			connectionDiagram.AccessibleName = "diagram.UNUSED";
			return;
		}

		// Missing selections fall back to None, RESISTOR_3K3 and ST_NO.
		var operatingMode =
			this.FindOperatingModeComboBox(feedbackGroupBox).SelectedExtendedItem?.CastValueTo<string>() ??
			OperatingMode.None.Value;
		var resistor = this.FindResistorComboBox(feedbackGroupBox)?.SelectedExtendedItem?.CastValueTo<string>() ??
		               "RESISTOR_3K3";
		var invertActivation =
			this.FindInvertActivationComboBox(feedbackGroupBox).SelectedExtendedItem?.CastValueTo<string>() ??
			"ST_NO";

		// An extinguishing interface shows one fixed picture whatever the selections are. The
		// selections still go into the accessible name.
		if (this.IsConfiguredAsExtinguishingInterface(dialog))
		{
			connectionDiagram.Image = Resources.RelayOutput_Extinguishing;
			connectionDiagram.AccessibleName =
				$"diagram.{SecurityItemType.MpSiFireExtinguisher}.{operatingMode}.{invertActivation}.{resistor}";
			return;
		}

		// Combinations without a picture give null and leave the box empty. Examples:
		// DOUBLE_RESISTOR with ST_NO, NONE with RESISTOR_3K9, or DOUBLE_RESISTOR_EXTENDED with
		// anything other than ST_YES and RESISTOR_3K3.
		Image diagram = operatingMode switch
		{
			"SINGLE_RESISTOR" => invertActivation switch
			{
				"ST_YES"
					=> resistor switch
					{
						"RESISTOR_3K9" => Resources.Input_NO_Single_3k9_Resistor,
						"RESISTOR_3K3" => Resources.FLM430_I2M1_Input_NO_Single_Resistor,
						_ => null
					},
				"ST_NO"
					=> resistor switch
					{
						"RESISTOR_3K9" => Resources.Input_NC_Single_3k9_Resistor,
						"RESISTOR_3K3" => Resources.FLM430_I2M1_Input_NC_Single_Resistor,
						_ => null
					},
				_ => null
			},
			"DOUBLE_RESISTOR"
				when invertActivation == "ST_YES"
				=> resistor switch
				{
					"RESISTOR_3K9" => Resources.Input_NO_Double_Resistor_3K9,
					"RESISTOR_3K3" => Resources.FLM430_I2M1_Input_NO_Double_Resistor,
					_ => null
				},
			"TRIPLE_RESISTOR" => invertActivation switch
			{
				"ST_YES"
					=> resistor switch
					{
						"RESISTOR_3K9" => Resources.Input_Special_Detector_3K9,
						"RESISTOR_3K3" => Resources.FLM430_I4R2_Input_Triple_Resistor_NO,
						_ => null
					},
				"ST_NO"
					=> resistor switch
					{
						"RESISTOR_3K9" => Resources.Input_Damper_3K9,
						"RESISTOR_3K3" => Resources.FLM430_I2M1_Input_Triple_Resistor,
						_ => null
					},
				_ => null
			},
			"NONE" => invertActivation switch
			{
				"ST_YES"
					=> resistor switch
					{
						"RESISTOR_3K3" => Resources.FLM430_I2M1_Input_Simple_NO,
						_ => null
					},
				"ST_NO"
					=> resistor switch
					{
						"RESISTOR_3K3" => Resources.FLM430_I2M1_Input_Simple_NC,
						_ => null
					},
				_ => null
			},
			"DOUBLE_RESISTOR_EXTENDED"
				when invertActivation == "ST_YES"
				=> resistor switch
				{
					"RESISTOR_3K3" => Resources.FLM430_I2M1_Input_ELS_Detector,
					_ => null
				},
			_ => null
		};

		connectionDiagram.Image = diagram;
		// The resistor is left out only for NONE. Example: "diagram.NONE.ST_YES" versus
		// "diagram.SINGLE_RESISTOR.ST_NO.RESISTOR_3K9".
		connectionDiagram.AccessibleName = operatingMode == "NONE"
			? "diagram." + operatingMode + "." + invertActivation
			: "diagram." + operatingMode + "." + invertActivation + "." + resistor;
	}

	/// <summary>
	/// The resistor list is always rebuilt. The operating mode and invert activation items are
	/// replaced from the default feedback input node's property modifiers, except for I2M1 children
	/// and for inputs not used as feedback, which keep their dialog items.
	/// </summary>
	private void PopulateComboBoxes(GroupBoxExtended feedbackGroupBox, IConfigurationNode configurationNode)
	{
		this.PopulateResistorComboBox(feedbackGroupBox);


		if (configurationNode.Parent().IsDevice(DeviceNodeName.Flm430I2M1) ||
		    (configurationNode.IsDevice(DeviceNodeName.Flm430Input) &&
		     !FeedbackConfigurationNodeLogic.IsUsedAsFeedback(configurationNode)))
		{
			return;
		}

		var feedbackInput = configurationNode.m_oDefaultNode.GetDefaultNode(DeviceNodeName.FeedbackInput);
		// Without a default feedback input node, the existing items are kept.
		if (feedbackInput == null) return;

		var operatingModeComboBox = this.FindOperatingModeComboBox(feedbackGroupBox);
		var operatingModeProperties =
			feedbackInput.GetDefaultPropertyModifier(DevicePropertyName.OperatingMode);
		_enumsTranslator.ReplaceComboBoxItems(operatingModeComboBox, operatingModeProperties.Enum,
			operatingModeProperties.SortedComboBox);

		var invertActivationComboBox = this.FindInvertActivationComboBox(feedbackGroupBox);
		var invertActivationProperties =
			feedbackInput.GetDefaultPropertyModifier(DevicePropertyName.InvertActivation);
		_enumsTranslator.ReplaceComboBoxItems(invertActivationComboBox, invertActivationProperties.Enum,
			invertActivationProperties.SortedComboBox);
	}

	private void PopulateResistorComboBox(GroupBoxExtended feedbackGroupBox)
	{
		var resistorComboBox = this.FindResistorComboBox(feedbackGroupBox);
		if (resistorComboBox == null) return;

		var isSingleResistor =
			this.FindOperatingModeComboBox(feedbackGroupBox).SelectedExtendedItem?.CastValueTo<string>() ==
			"SINGLE_RESISTOR";
		// One of two translation entries is chosen, depending on whether the single resistor mode
		// is selected.
		var stringNumber = isSingleResistor ? "91393" : "91392";

		_enumsTranslator.ReplaceComboBoxItems(resistorComboBox, _translation.GetString(stringNumber), true);
	}

	private bool IsTripleResistorAllowed(IConfigurationNode configurationNode)
	{
		// Triple resistor is allowed for children of an I4R2 or for nodes used as feedback.
		return configurationNode.Parent().IsDevice(DeviceNodeName.Flm430I4R2) ||
		       FeedbackConfigurationNodeLogic.IsUsedAsFeedback(configurationNode);
	}

	/// <summary>
	/// Returns false outside an I4R2. A relay output reads its own SI type combo, so unsaved
	/// selections count. An input reads the stored SiType of the parent's first relay output.
	/// </summary>
	private bool IsConfiguredAsExtinguishingInterface(CNodeDialog dialog)
	{
		// limit usage depending on whether it is used as fire extinguishing interface
		if (!dialog.ConfigurationNode.Parent().IsDevice(DeviceNodeName.Flm430I4R2)) return false;
		
		if (dialog.ConfigurationNode.IsDevice(DeviceNodeName.RelayOutput))
		{
			var siType = dialog.FindForm().FirstControl<ComboBoxExtended>("m_ocmb_rr20010");
			return (SecurityItemType)siType.SelectedExtendedItem.ValueAs<string>() ==
			       SecurityItemType.MpSiFireExtinguisher;
		}

		var siTypeProperty = dialog.ConfigurationNode.Parent().FirstChildOf(DeviceNodeName.RelayOutput)
			.GetPropertyRaw(DevicePropertyName.SiType);
		// The result is a one-based position among the parent's input children. Example: the third
		// input gives 3, which is not in the list, so the result is false. A node not found gives
		// -1 + 1 = 0, which is also false.
		var inputIndex = Array.IndexOf(dialog.ConfigurationNode.Parent()
			.ChildrenOf(DeviceNodeName.Flm430Input), dialog.ConfigurationNode) + 1;
		return (SecurityItemType)siTypeProperty == SecurityItemType.MpSiFireExtinguisher &&
		       this._fireExtinguishingFeedbackInputs.Contains(inputIndex);
	}
}
