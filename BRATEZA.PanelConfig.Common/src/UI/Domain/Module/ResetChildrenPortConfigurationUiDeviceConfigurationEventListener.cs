/*
 * Acts when a Bcm0000BModule dialog is shown and
 * ModuleChildrenPortConsistencyCheckListener.ResetChildrenPortProperty returns true for its node.
 * In that case it marks the current environment's configuration as changed and arranges an
 * information notice for when the dialog appears. The reset call sits last in the condition, so
 * short-circuiting means it runs only for Shown events on that device.
 */
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener;
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.UI.Event;
using System.Drawing;
using System.Windows.Forms;
using Ixdalin.ST.RPS.CrossCutting.l10n;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Module
{
    /// <summary>
    ///     The event listener for <see cref="UiDeviceConfigurationEvent" />.
    /// </summary>
    internal class ResetChildrenPortConfigurationUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        /// <summary>
        /// The translation
        /// </summary>
        private readonly ITranslation _translation;

        /// <summary>
        ///     The environment provider.
        /// </summary>
        private readonly IEnvironmentProvider _environmentProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResetChildrenPortConfigurationUiDeviceConfigurationEventListener" /> class.
        /// </summary>
        /// <param name="translation">The translation.</param>
        /// <param name="environmentProvider">The environment provider.</param>
        public ResetChildrenPortConfigurationUiDeviceConfigurationEventListener(
            ITranslation translation,
            IEnvironmentProvider environmentProvider)
        {
            _translation = translation;
            _environmentProvider = environmentProvider;
        }

        /// <inheritdoc />
        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            var isProperConditionMet =
              deviceConfigurationEvent.EventName == UiEventName.Shown &&
              deviceConfigurationEvent.Dialog.ConfigurationNode.IsDevice(DeviceNodeName.Bcm0000BModule) &&
              ModuleChildrenPortConsistencyCheckListener.ResetChildrenPortProperty(deviceConfigurationEvent.Dialog.ConfigurationNode);
            // A false result means no flag is set and no notice is shown.
            if (!isProperConditionMet)
            {
                return;
            }
            // Set config file changed flag
            _environmentProvider.GetCurrentEnvironment().m_bConfigFileChanged = true;

            // Present notification
            deviceConfigurationEvent.Dialog.Shown += (_, __) => {
                 // The notice is raised from the dialog's own Shown event, with the dialog as
                 // owner, so it waits until the form is displayed; a new handler is attached each
                 // time this branch runs.
                 Notification.ShowDialog(
                    _translation.GetString("94091"),
                    _translation.GetString("94318"),
                    MessageBoxButtons.OK,
                    SystemIcons.Information,
                    deviceConfigurationEvent.Dialog);
            };
        }
    }
}
