/*
 * Vetoes the Apply of a Czm0004AModule device dialog when all of these hold: the checkbox
 * m_ochk_rr90920 is set, EN5413 is not enabled on the first Gltport child, and at least one
 * Gltport child uses a detector class that ConvDeviceTable flags with LSN_CONV_5413 false. OnEvent
 * filters by event name and device type. OnApply runs the checks in order and sets Cancel, and
 * Build2WireDeviceTypeMessage lists every offending port for the warning dialog. Both methods read
 * the current environment from the injected provider on each call, so the table and caption are
 * those in effect at Apply time.
 */
using System;
using System.Linq;
using System.Text;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Event;
using Message = Localization.Message;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Module
{
    public class CzmExtendedLineMonitoringUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        private readonly IEnvironmentProvider _environmentProvider;

        public CzmExtendedLineMonitoringUiDeviceConfigurationEventListener(IEnvironmentProvider environmentProvider)
        {
            _environmentProvider = environmentProvider;
        }

        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            // Any event other than Apply, or a node of another device type, passes through
            // untouched, so no other dialog can be cancelled here.
            if (deviceConfigurationEvent.EventName != UiEventName.Apply ||
                !(bool) deviceConfigurationEvent.Dialog.ConfigurationNode.IsDevice(DeviceNodeName.Czm0004AModule))
            {
                return;
            }

            OnApply(deviceConfigurationEvent.Dialog, deviceConfigurationEvent.Dialog.ConfigurationNode,
                deviceConfigurationEvent.CancelEventArgs);
        }

        private void OnApply(CNodeDialog dialog, IConfigurationNode treeNode, System.ComponentModel.CancelEventArgs cancelEventArgs)
        {
            // When the checkbox is present and unchecked there is nothing to check. If the control
            // is not found, ?.Checked yields null, and null == false is false, so the checks still
            // run.
            if (dialog.FirstControl<System.Windows.Forms.CheckBox>("m_ochk_rr90920")?.Checked == false)
            {
                return;
            }

            // Only the first Gltport child's flag is read; with it on, the method returns before
            // any detector class is examined.
            if ((StandardType) treeNode.FirstChildOf(DeviceNodeName.Gltport).GetPropertyRaw(DevicePropertyName.En5413Enabled) ==
                StandardType.YesType)
            {
                // EN5413 is on
                return;
            }

            // Collects the DetectorClass values of each table entry whose LSN_CONV_5413 is false;
            // ports are then matched against this array by their integer DetectorClass property.
            var nonFourWireDevices = _environmentProvider.GetCurrentEnvironment().ConvDeviceTable
                                                     .Where(a => a.Value.LSN_CONV_5413 == false)
                                                     .Select(a => a.Value.DetectorClass).ToArray();

            var portsWithNonFourWireDevicesConfigured =
                treeNode.ChildrenOf(DeviceNodeName.Gltport)
                       .Where(a => nonFourWireDevices.Contains(a.GetPropertyValueAsInteger(DevicePropertyName.DetectorClass)))
                       .ToArray();

            if (!portsWithNonFourWireDevicesConfigured.Any())
            {
                return;
            }

            Notification.ShowDialog(Build2WireDeviceTypeMessage(portsWithNonFourWireDevicesConfigured),
                _environmentProvider.GetCurrentEnvironment().m_sGeneralCaption + " - " +
                (treeNode.GetDeviceMeta()?.Ctn ?? treeNode.DefaultDisplayName),
                System.Windows.Forms.MessageBoxButtons.OK, System.Drawing.SystemIcons.Warning, dialog);

            // Setting Cancel is how this listener rejects the Apply; showing the warning alone
            // does not stop it.
            cancelEventArgs.Cancel = true;
        }

        /// <summary>
        /// Builds the warning text: a header ending in a colon, one line per port, an empty line,
        /// then the advice text. Example: a port whose Port value is 3 and whose Ctn is X, with a
        /// detector class named Y in the current language, adds the line "  3 - X &gt; Y".
        /// </summary>
        private string Build2WireDeviceTypeMessage(IConfigurationNode[] portsWithNonFourWireDevicesConfigured)
        {
            var messageBuilder = new StringBuilder();

            messageBuilder.AppendLine($"{Message.ExtendedLineMonitoringCanNotBeSelectedWhileHaving2WireDetectorTypeConnected}:");
            foreach (var configurationNode in portsWithNonFourWireDevicesConfigured)
            {
                // The detector name is looked up first by the port's DetectorClass and then by the
                // two-letter ISO language of the current app culture, such as "en".
                var detectorType =
                    _environmentProvider.GetCurrentEnvironment().ConvDeviceTable[
                            configurationNode.GetPropertyValueAsInteger(DevicePropertyName.DetectorClass)]
                        .NameDictionary[Ixdalin.ST.RPS.CrossCutting.l10n.AppCulture.CurrentCulture.TwoLetterISOLanguageName];
                // AppendLine before AppendFormat puts each entry on its own line, because
                // AppendFormat adds no line break.
                messageBuilder.AppendLine();
                messageBuilder.AppendFormat("  {0} - {1} > {2}", configurationNode.GetProperty(DevicePropertyName.Port),
                    configurationNode.GetDeviceMeta()?.Ctn ?? configurationNode.DefaultDisplayName,
                    detectorType);
            }

            // AppendLine(Environment.NewLine) writes two line breaks, leaving an empty line
            // between the last port and the closing advice.
            messageBuilder.AppendLine(Environment.NewLine);
            messageBuilder.Append(Message
                .InCaseExtendedLineMonitoringIsNeededChangeTheDetectorTypeFor4WireDetector);
            return messageBuilder.ToString();
        }
    }
}
