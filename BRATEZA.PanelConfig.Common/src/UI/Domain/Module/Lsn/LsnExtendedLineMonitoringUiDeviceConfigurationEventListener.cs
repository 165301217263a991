/*
 * Refuses to apply an LSN module dialog when extended line monitoring would be combined with
 * detectors whose class is not flagged LSN_CONV_5413. OnEvent forwards only Apply events for
 * LsnModules-type nodes to OnApply. OnApply goes on only if the monitoring checkbox is ticked or
 * absent and En5413Enabled is not YesType. It then finds GltzoneLsniConv4 descendants that use
 * such a class, shows the warning text built by Build2WireDeviceTypeMessage, and cancels the
 * apply.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using Localization;
using Message = Localization.Message;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Event;
using BRATEZA.PanelConfig.Common.Domain;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Module.Lsn
{
    /// <summary>
    /// The event listener for <see cref="UiDeviceConfigurationEvent"/>.
    /// </summary>
    internal class LsnExtendedLineMonitoringUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        /// <summary>
        /// The environment provider.
        /// </summary>
        private readonly IEnvironmentProvider _environmentProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="LsnExtendedLineMonitoringUiDeviceConfigurationEventListener"/> class.
        /// </summary>
        /// <param name="environmentProvider">The environment provider.</param>
        public LsnExtendedLineMonitoringUiDeviceConfigurationEventListener(IEnvironmentProvider environmentProvider)
        {
            _environmentProvider = environmentProvider;
        }

        /// <inheritdoc/>
        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            // Any other event or node type passes through untouched, so the apply proceeds as
            // normal.
            if (deviceConfigurationEvent.EventName != UiEventName.Apply ||
                !deviceConfigurationEvent.Dialog.ConfigurationNode.IsType(DeviceType.LsnModules))
            {
                return;
            }

            OnApply(
                deviceConfigurationEvent.Dialog,
                deviceConfigurationEvent.Dialog.ConfigurationNode,
                deviceConfigurationEvent.CancelEventArgs);
        }

        /// <summary>
        /// On apply
        /// </summary>
        /// <param name="dialog">The UI node dialog object.</param>
        /// <param name="treeNode">The configuration node.</param>
        /// <param name="cancelEventArgs">The cancel event.</param>
        public void OnApply(CNodeDialog dialog, IConfigurationNode treeNode, CancelEventArgs cancelEventArgs)
        {
            #region Early exits

            var extendedLineMonitoringCheckbox = dialog.FirstControl<CheckBox>("m_ochk_rr90919");
            // A missing checkbox yields null, and null == false is false, so the check goes on as
            // if the box were ticked; only an explicitly unchecked box exits here.
            if (extendedLineMonitoringCheckbox?.Checked == false)
            {
                return;
            }

            // The raw property value is cast straight to StandardType, so it must hold that enum
            // type; YesType here skips the whole check.
            if ((StandardType)treeNode.GetPropertyRaw(DevicePropertyName.En5413Enabled) == StandardType.YesType)
            {
                return;
            }

            #endregion

            // Collects the DetectorClass of every table entry whose LSN_CONV_5413 flag is false;
            // these are the classes that trigger the warning.
            var nonFourWireDevices = _environmentProvider.GetCurrentEnvironment().ConvDeviceTable
                .Where(a => a.Value.LSN_CONV_5413 == false)
                .Select(a => a.Value.DetectorClass)
                .ToArray();

            // A port matches when its integer DetectorClass equals one of the collected classes.
            var portsWithNonFourWireDevicesConfigured = treeNode.DescendantsOf(DeviceNodeName.GltzoneLsniConv4)
                .Where(
                    a => nonFourWireDevices.Contains(a.GetPropertyValueAsInteger(DevicePropertyName.DetectorClass)))
                .ToArray();
            if (!portsWithNonFourWireDevicesConfigured.Any())
            {
                return;
            }

            // The caption is formed as "<general caption> - <Ctn>", falling back to the node's
            // default display name when it has no device meta.
            Notification.ShowDialog(
                Build2WireDeviceTypeMessage(portsWithNonFourWireDevicesConfigured),
                _environmentProvider.GetCurrentEnvironment().m_sGeneralCaption + " - " +
                (treeNode.GetDeviceMeta()?.Ctn ?? treeNode.DefaultDisplayName),
                MessageBoxButtons.OK,
                SystemIcons.Warning,
                dialog);

            // Setting Cancel is what refuses the apply; the warning alone does not stop it.
            cancelEventArgs.Cancel = true;
        }

        /// <summary>
        /// Builds the 2-Wire device type message.
        /// </summary>
        /// <param name="portsWithNonFourWireDevicesConfigured">The ports with non 4-wire devices configured.</param>
        /// <returns>The message</returns>
        private string Build2WireDeviceTypeMessage(IConfigurationNode[] portsWithNonFourWireDevicesConfigured)
        {
            var stringBuilder = new StringBuilder();

            stringBuilder.AppendLine(
                Message.ExtendedLineMonitoringCanNotBeSelectedWhileHaving2WireDetectorTypeConnected + ":");

            foreach (var portWithNonFourWireDeviceConfigured in portsWithNonFourWireDevicesConfigured)
            {
                // The port's DetectorClass is used as the key into the same table, and the class
                // name is then picked for the current culture's two-letter language, e.g. "en".
                var convMeta = _environmentProvider.GetCurrentEnvironment().ConvDeviceTable[
                    portWithNonFourWireDeviceConfigured.GetPropertyValueAsInteger(DevicePropertyName.DetectorClass)];
                var detectorClassName = convMeta.NameDictionary[AppCulture.CurrentCulture.TwoLetterISOLanguageName];
                var lsniFpp5000SchemaUIConvNode = portWithNonFourWireDeviceConfigured.Parent();
                // The port's parent is the converter node, and that converter's nearest LsnBus
                // ancestor supplies the first pair of values.
                var lsniFpp5000SchemaNode = lsniFpp5000SchemaUIConvNode.FirstParentOf(DeviceNodeName.LsnBus);

                stringBuilder.AppendLine();
                // Each entry reads "  port - Ctn | address - Ctn | port - Ctn > class name", going
                // from bus to converter to port.
                stringBuilder.AppendFormat(
                    "  {0} - {1} | {2} - {3} | {4} - {5} > {6}",
                    lsniFpp5000SchemaNode.GetProperty(DevicePropertyName.Port),
                    lsniFpp5000SchemaNode.GetDeviceMeta()?.Ctn ?? lsniFpp5000SchemaNode.DefaultDisplayName,
                    lsniFpp5000SchemaUIConvNode.GetProperty(DevicePropertyName.ComAdr),
                    lsniFpp5000SchemaUIConvNode.GetDeviceMeta()?.Ctn ??
                    lsniFpp5000SchemaUIConvNode.DefaultDisplayName,
                    portWithNonFourWireDeviceConfigured.GetProperty(DevicePropertyName.Port),
                    portWithNonFourWireDeviceConfigured.GetDeviceMeta()?.Ctn ??
                    portWithNonFourWireDeviceConfigured.DefaultDisplayName,
                    detectorClassName);
            }

            // AppendFormat adds no line break, so this writes two: one ends the last entry and one
            // leaves a blank line before the closing hint.
            stringBuilder.AppendLine(Environment.NewLine);
            stringBuilder.Append(Message.InCaseExtendedLineMonitoringIsNeededChangeTheDetectorTypeFor4WireDetector);

            return stringBuilder.ToString();
        }
    }
}
