/*
 * When a dialog is shown for a node marked PreventEdit, this listener walks every control
 * breadth-first. It starts with the dialog itself and disables each control that is not exempt. If
 * the node's exception list is empty, every control is disabled, the dialog included. Otherwise a
 * control stays enabled when any of these is on the list: its full name, its trailing segment
 * after the last underscore, or, for a segment starting with "rr", the translation of the rest. A
 * control with no such segment also stays enabled.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Domain
{
    internal class PreventEditUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        private readonly ITranslation _translation;

        public PreventEditUiDeviceConfigurationEventListener(ITranslation translation)
        {
            _translation = translation;
        }

        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            if (deviceConfigurationEvent.EventName != UiEventName.Shown || !deviceConfigurationEvent.Dialog.ConfigurationNode.PreventEdit)
            {
                return;
            }

            // 1024 is only the starting capacity; the queue grows as needed.
            var queue = new Queue<Control>(1024);
            queue.Enqueue(deviceConfigurationEvent.Dialog);
            do
            {
                var item = queue.Dequeue();

                ApplyPreventEditToControl(item, deviceConfigurationEvent.Dialog.ConfigurationNode);

                // Children are queued after their parent is handled, so the walk is breadth-first
                // and parents come before children.
                foreach (Control control in item.Controls)
                {
                    queue.Enqueue(control);
                }
            }
            while (queue.Count > 0);
        }

        private void ApplyPreventEditToControl(Control control, IConfigurationNode node)
        {
            var properties = control.Name;
            var apply = true;
            if (node.PreventEditExceptionProperties.Count > 0)
            {
                // if the whole name of control (Control.Name) is on the exception list, no disable
                if (IsPropertyOnPreventEditExceptionsList(properties, node))
                {
                    apply = false;
                }

                // if the child property of control (Control.Name ends with "_[a-z0-9-]+" is on the exception list, no disable
                var propertyPattern = new Regex(@"_(?<property>[a-z0-9-]+)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                // The segment allows letters, digits and hyphens but not underscores, so it is the
                // part after the last underscore: "m_olbl_Serial" gives "Serial", while a name
                // such as "panel1" does not match.
                if (propertyPattern.IsMatch(properties))
                {
                    var property = propertyPattern.Match(properties).Groups["property"].Value;
                    if (IsPropertyOnPreventEditExceptionsList(property, node))
                    {
                        apply = false;
                    }

                    // For "rr20005" the key looked up is "20005", and the translated text is
                    // checked against the list.
                    if (property.StartsWith("rr"))
                    {
                        var translatedProperty = _translation.GetString(property.Substring(2));
                        if (IsPropertyOnPreventEditExceptionsList(translatedProperty, node))
                        {
                            apply = false;
                        }
                    }
                }
                else
                {
                    // With a non-empty exception list, controls without a trailing segment are
                    // never disabled.
                    apply = false;
                }
            }

            if (apply)
            {
                control.Enabled = false;
            }
        }

        /// <summary>
        /// Names that do not form a valid DevicePropertyName never count as exceptions.
        /// </summary>
        private bool IsPropertyOnPreventEditExceptionsList(string propertyName, IConfigurationNode node)
        {
            var deviceProperty = DevicePropertyName.FromString(propertyName);
            return deviceProperty.IsValid() && node.PreventEditExceptionProperties.Contains(deviceProperty);
        }
    }
}
