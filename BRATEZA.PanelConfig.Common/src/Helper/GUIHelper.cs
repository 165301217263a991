/*
 * Static helpers for WinForms combo boxes and for normalizing display strings. The
 * ComboBoxSelectItem overloads choose the first matching item and leave the selection untouched
 * when nothing matches. Two string formatters pad detector serial numbers and tidy " - "-separated
 * display names.
 */
#region Namespaces

using System;
using System.Collections;
using System.Linq;
using System.Security.AccessControl;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;
using Ixdalin.ST.RPS.CrossCutting;

#endregion

namespace BRATEZA.PanelConfig.Common.Helper
{
    ///<summary>
    /// For different Methods in GUI
    ///</summary>
    public static class GUIHelper
    {
        private static readonly string _displayNameSeparator = " - ";
        private static readonly char[] _displayNameTrimmableChars = new[] { ' ', '-' };

        /// <summary>
        /// Tries a key match against ComboBoxExtendedItem values first, using the ordinal,
        /// case-sensitive string.Equals and ignoring comparison; only if no key matches does it
        /// compare selectText with each item's string form.
        /// </summary>
        public static void ComboBoxSelectItem(ComboBox control, string selectText, string selectKey, StringComparison comparison = StringComparison.OrdinalIgnoreCase)
        {
            var extendedBoxItem = control.Items.OfType<ComboBoxExtendedItem>().FirstOrDefault(item => string.Equals(selectKey, Convert.ToString(item.Value)));
            if (extendedBoxItem != null)
            {
                control.SelectedItem = extendedBoxItem;
                return;
            }

            var comboBoxItem = control.Items.OfType<object>().FirstOrDefault(item => string.Equals(selectText, Convert.ToString(item), comparison));
            if (comboBoxItem != null)
            {
                control.SelectedItem = comboBoxItem;
            }
        }

        public static void ComboBoxSelectItem(ComboBox control, string selectItem)
        {
            // Binds to the StringComparison overload below, not the text-and-key one, giving
            // current-culture case-insensitive matching.
            ComboBoxSelectItem(control, selectItem, StringComparison.CurrentCultureIgnoreCase);
        }

        public static void ComboBoxSelectItem(ComboBox control, string selectItem, StringComparison comparison)
        {
            // Any exception from lookup or assignment is swallowed, so callers never see a
            // failure.
            try
            {
                var selectedItem = ComboBoxGetSelectableItem(control.Items, selectItem, comparison);

                if (selectedItem == null)
                {
                    return;
                }

                control.SelectedItem = selectedItem;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the first item whose Convert.ToString form equals selectItem under comparison,
        /// or null; null items are skipped by OfType.
        /// </summary>
        public static object ComboBoxGetSelectableItem(IEnumerable items, string selectItem, StringComparison comparison)
        {
            return items.OfType<object>().FirstOrDefault(item => string.Equals(Convert.ToString(item), selectItem, comparison));
        }

        /// <summary>
        /// Blank input yields an empty string; otherwise " 123 " trims to 123, pads to 00000123,
        /// then XX00000123, while ten or more characters stay unpadded.
        /// </summary>
        public static string FormatDetectorSerialNumber(this string serialNumber)
        {
            return !string.IsNullOrWhiteSpace(serialNumber)
                ? serialNumber.TrimSafe().PadLeft(8, '0').PadLeft(10, 'X')
                : string.Empty;
        }

        /// <summary>
        /// Splits on " - ", drops blank parts, trims spaces and hyphens from each part, and
        /// rejoins, so parts "-A" and "B- " become "A - B".
        /// </summary>
        public static string TrimDisplayName(string displayName)
        {
            if (string.IsNullOrEmpty(displayName)) return string.Empty;

            return string.Join(_displayNameSeparator,
                displayName
                    .TrimExcessSpaces()
                    .Split(new[] { _displayNameSeparator }, StringSplitOptions.RemoveEmptyEntries)
                        .Where(part => !string.IsNullOrWhiteSpace(part))
                			.Select(part => part.Trim(_displayNameTrimmableChars)).ToArray());
        }
    }
}
