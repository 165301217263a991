/*
 * Binds combo boxes and text boxes to properties of child configuration nodes, using a child name
 * and a property name encoded in each control's name. On Load, each matching control is filled
 * from the child's raw property value. Its enabled and read-only state comes from the property
 * modifiers of the child's default node. Each editable control gets an OnPersistValue callback
 * that captures its child and property. On Apply, unless an earlier listener cancelled the event,
 * every control with a callback writes its value back, and the environment is marked as changed.
 * Apply can therefore only persist what Load wired up.
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Domain
{
    internal sealed class NestedElementsUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        /// <summary>
        /// Supplies the current environment for enum translation and receives the flag that the
        /// configuration has changed.
        /// </summary>
        private readonly IEnvironmentProvider _environmentProvider;

        public NestedElementsUiDeviceConfigurationEventListener(IEnvironmentProvider environmentProvider)
        {
            _environmentProvider = environmentProvider;
        }

        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            switch (deviceConfigurationEvent.EventName)
            {
                case UiEventName.Load:
                    OnLoad(deviceConfigurationEvent);
                    break;
                case UiEventName.Apply:
                    OnApply(deviceConfigurationEvent);
                    break;
                default:
                    return;
            }
        }

        private void OnLoad(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            var enumsTranslater = new CEnumsTranslater(_environmentProvider.GetCurrentEnvironment());
            foreach (var comboBox in deviceConfigurationEvent.Dialog.ControlsOf<ComboBoxExtended>())
            {
                // \w also matches underscores and the child group is greedy, so only the last
                // segment becomes the property: "m_ocmb_io_module_mode" gives child "io_module"
                // and property "mode".
                var match = Regex.Match(comboBox.Name, @"m_ocmb_(?<child>\w+)_(?<property>\w+)");
                if (!match.Success)
                {
                    continue;
                }

                // Only the first child with that node name is bound, and names without a matching
                // child are skipped.
                var child = deviceConfigurationEvent.Dialog.ConfigurationNode.FirstChildOf(DeviceNodeName.FromString(match.Groups["child"].Value));
                if (child == null)
                {
                    continue;
                }

                var propertyName = match.Groups["property"].Value;
                var propertyModifiers = child.m_oDefaultNode.GetDefaultPropertyModifier(propertyName);
                // Combo boxes are bound only when the property defines an enum; otherwise they
                // stay unfilled and get no callback.
                if (!propertyModifiers.EnumSpecified)
                {
                    continue;
                }

                enumsTranslater.PopulateComboBox(comboBox, propertyModifiers.Enum, propertyModifiers.SortedComboBox);
                // Selects the first item whose value as a string equals the stored raw value; if
                // none matches, the selection is left unchanged.
                foreach (ComboBoxExtendedItem item in comboBox.Items)
                {
                    if (item.CastValueTo<string>() == child.GetPropertyRaw(propertyName))
                    {
                        comboBox.SelectedItem = item;
                        break;
                    }
                }

                // && binds tighter than ||, so the box is enabled when the property is neither
                // disabled nor read-only, or when AlwaysEnabled is set. Example: ReadOnly true
                // with AlwaysEnabled false gives a disabled box.
                comboBox.Enabled = !propertyModifiers.Disabled && !propertyModifiers.ReadOnly || propertyModifiers.AlwaysEnabled;
                if (!comboBox.Enabled)
                {
                    continue;
                }

                // The lambda captures this iteration's child and propertyName. A null selection
                // writes nothing.
                comboBox.OnPersistValue = item =>
                {
                    if (item != null)
                    {
                        child.SetPropertySaveValue(propertyName, item.Value.ToString());
                    }
                };
            }
            
            foreach (var textBox in deviceConfigurationEvent.Dialog.ControlsOf<TextBoxExtended>())
            {
                // The optional i, r or x lets prefixes such as "m_otxti_" match; "m_otxti_io_port"
                // gives child "io" and property "port".
                var match = Regex.Match(textBox.Name, @"m_otxt[irx]?_(?<child>\w+)_(?<property>\w+)");
                if (!match.Success)
                {
                    continue;
                }

                var child = deviceConfigurationEvent.Dialog.ConfigurationNode.FirstChildOf(DeviceNodeName.FromString(match.Groups["child"].Value));
                if (child == null)
                {
                    continue;
                }

                var propertyName = match.Groups["property"].Value;
                var propertyModifiers = child.m_oDefaultNode.GetDefaultPropertyModifier(propertyName);

                textBox.Text = child.GetPropertyRaw(propertyName);
                // Unlike the combo box, ReadOnly does not disable a text box; it is applied
                // separately on the next line.
                textBox.Enabled = !propertyModifiers.Disabled || propertyModifiers.AlwaysEnabled;
                textBox.ReadOnly = propertyModifiers.ReadOnly;
                // Disabled or read-only text boxes get no callback, so Apply never writes them.
                if (!textBox.Enabled || textBox.ReadOnly)
                {
                    continue;
                }

                textBox.OnPersistValue = item => child.SetPropertyValue(propertyName, item);
            }
        }

        private void OnApply(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            // An earlier listener in priority order may have cancelled the apply; then nothing is
            // written back.
            if (deviceConfigurationEvent.CancelEventArgs.Cancel)
            {
                return;
            }

            // Set as soon as any callback runs, even if no value actually changed.
            var toBePersisted = false;
            foreach (var comboBox in deviceConfigurationEvent.Dialog.ControlsOf<ComboBoxExtended>())
            {
                var onPersistValue = comboBox.OnPersistValue;
                if (onPersistValue == null)
                {
                    continue;
                }

                toBePersisted = true;
                // The as cast yields null for a missing or foreign selection, which the callback
                // ignores.
                onPersistValue(comboBox.SelectedItem as ComboBoxExtendedItem);
            }
            
            foreach (var textBox in deviceConfigurationEvent.Dialog.ControlsOf<TextBoxExtended>())
            {
                var onPersistValue = textBox.OnPersistValue;
                if (onPersistValue == null)
                {
                    continue;
                }

                toBePersisted = true;
                onPersistValue(textBox.Text);
            }

            if (toBePersisted)
            {
                _environmentProvider.MarkConfigurationChangedAs(true);
            }
        }
    }
}
