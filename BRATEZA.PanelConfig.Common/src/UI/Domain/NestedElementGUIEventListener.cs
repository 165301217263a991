/*
 * Binds combo boxes and text boxes in a configuration dialog to properties of child nodes of the
 * given tree node, using a naming convention on the control names. When the tab loads, each
 * control whose name matches is filled from the child's current property value. If the control is
 * editable, it also gets an OnPersistValue callback that writes back to that child. When the tab
 * is applied, each control that has a callback has it invoked with its current selection or text,
 * and the environment is marked as changed if any callback was found.
 */
using BRATEZA.PanelConfig.Common.Domain.Data;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using BRATEZA.PanelConfig.Common.UI.Event;
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.Common.UI.Domain
{
    /// <summary>
    /// Special implementation of IGUIEventListener to handle of nested element
    /// </summary>
    [RegisterAs(typeof(IGUIEventListener))]
    public class NestedElementGUIEventListener : IGUIEventListener
    {
        /// <summary>
        /// Depth limit passed to ControlsOf when it searches the dialog's nested controls.
        /// </summary>
        private const int MaxDeepthRecursiveSearch = 300;

        private readonly IEnvironmentProvider _environmentProvider;

        public NestedElementGUIEventListener(IEnvironmentProvider environmentProvider)
        {
            _environmentProvider = environmentProvider;
        }

        /// <summary>
        /// Never filters out any node or account version.
        /// </summary>
        public bool IsUsable(IConfigurationNode treeNode, Version accountVersion)
        {
            return true;
        }

        public void OnConfigurationTabLoaded(CNodeDialog dialog, IConfigurationNode treeNode, Version accountVersion)
        {
            // A translator is built for the environment that is current when the tab loads.
            var enumTranslator = new CEnumsTranslater(_environmentProvider.GetCurrentEnvironment());

            // Fill all exists combobox with correct regex
            foreach (var comboBox in dialog.ControlsOf<ComboBoxExtended>(MaxDeepthRecursiveSearch))
            {
                // For example, "m_ocmb_Zone_Mode" gives child "Zone" and property "Mode". Because
                // \w also matches underscores and the first group is greedy, "m_ocmb_A_B_C" gives
                // child "A_B" and property "C".
                var match = Regex.Match(comboBox.Name, @"m_ocmb_(?<child>\w+)_(?<property>\w+)");
                if (match.Success)
                {
                    // Only the first child with that name is bound. If there is none, the control
                    // is left untouched.
                    var child = treeNode.FirstChildOf(DeviceNodeName.FromString(match.Groups["child"].Value));
                    if (child != null)
                    {
                        var pm = child.m_oDefaultNode.GetDefaultPropertyModifier(match.Groups["property"].Value);
                        // A combo box whose property has no enum is skipped, so it stays unfilled
                        // and gets no callback.
                        if (!pm.EnumSpecified) continue;

                        enumTranslator.PopulateComboBox(comboBox, pm.Enum, pm.SortedComboBox);

                        /* Select current item */
                        foreach (var item in comboBox.Items)
                        {
                            // Compares each item's value with the stored raw string. If none is
                            // equal, the selection is not changed.
                            if (((ComboBoxExtendedItem)item).GetValue<string>() == child.GetPropertyRaw(match.Groups["property"].Value))
                            {
                                comboBox.SelectedItem = item;
                                break;
                            }
                        }

                        // && binds before ||, so AlwaysEnabled enables the box even when the
                        // property is Disabled or ReadOnly.
                        comboBox.Enabled = !pm.Disabled && !pm.ReadOnly || pm.AlwaysEnabled;
                        if (comboBox.Enabled)
                        {
                            // The lambda captures child and match, and it reads the property name
                            // again when it runs at apply time.
                            comboBox.OnPersistValue = (item) =>
                            {
                                // The selected item may be null when nothing is chosen, and then
                                // the stored value is left as it is.
                                if (item == null) return;
                                child.SetPropertySaveValue(match.Groups["property"].Value, item.Value.ToString());
                            };
                        }
                    }
                }
            }

            // Fill all exists textbox with correct regex
            foreach (var textbox in dialog.ControlsOf<TextBoxExtended>(MaxDeepthRecursiveSearch))
            {
                // Accepts "m_otxt" with an optional i, r or x, so "m_otxti_Zone_Delay" gives child
                // "Zone" and property "Delay".
                var match = Regex.Match(textbox.Name, @"m_otxt[irx]?_(?<child>\w+)_(?<property>\w+)");
                if (match.Success)
                {
                    var child = treeNode.FirstChildOf(DeviceNodeName.FromString(match.Groups["child"].Value));
                    if (child != null)
                    {

                        var pm = child.m_oDefaultNode.GetDefaultPropertyModifier(match.Groups["property"].Value);
                        textbox.Text = child.GetPropertyRaw(match.Groups["property"].Value);
                        // Unlike a combo box, a ReadOnly text box stays enabled but cannot be
                        // edited, and AlwaysEnabled does not lift ReadOnly here. A callback is set
                        // only when the box is both enabled and writable.
                        textbox.Enabled = !pm.Disabled || pm.AlwaysEnabled;
                        textbox.ReadOnly = pm.ReadOnly;

                        if (textbox.Enabled && !textbox.ReadOnly)
                        {
                            textbox.OnPersistValue = (item) =>
                            {
                                child.SetPropertyValue(match.Groups["property"].Value, item);
                            };
                        }
                    }
                }
            }
        }

        public void OnConfigurationTabApply(CNodeDialog dialog, IConfigurationNode treeNode, Version accountVersion, CancelEventArgs cancelEventArgs)
        {
            // If the apply is already cancelled, nothing is written and the configuration is not
            // marked as changed.
            if (cancelEventArgs.Cancel) return;

            var configurationChanged = false;

            // Persist value in combobox
            foreach (var comboBox in dialog.ControlsOf<ComboBoxExtended>(MaxDeepthRecursiveSearch))
            {
                var persistValue = comboBox.OnPersistValue;
                if (persistValue != null)
                {
                    // The flag is set whenever a callback exists, even if the value is unchanged
                    // or the callback returns early. So any bound editable control marks the
                    // configuration as changed.
                    configurationChanged = true;
                    // The "as" cast turns a selection of any other item type into null, which the
                    // callback set at load ignores.
                    persistValue(comboBox.SelectedItem as ComboBoxExtendedItem);
                }
            }

            // Persist value in textbox
            foreach (var textbox in dialog.ControlsOf<TextBoxExtended>(MaxDeepthRecursiveSearch))
            {
                var persistValue = textbox.OnPersistValue;
                if (persistValue != null)
                {
                    configurationChanged = true;
                    persistValue(textbox.Text);
                }
            }

            if (configurationChanged)
            {
                _environmentProvider.MarkConfigurationAsChanged();
            }
        }
    }
}
