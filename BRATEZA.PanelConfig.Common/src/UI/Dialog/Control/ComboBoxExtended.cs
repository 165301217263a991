using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control
{
    /// <summary>
    /// Combo box whose entries (ComboBoxExtendedItem) can be disabled: a disabled entry is drawn
    /// grey and cannot be chosen (the choice goes back to the entry chosen before, or with
    /// SelectFirstEnabledItem to the first entry that can be chosen).
    /// </summary>
    public class ComboBoxExtended : ComboBox, IUiRequiresValidation
    {
        private int _lastEnabledIndex = -1;
        private string _error;

        /// <summary>
        /// The selected entry, null when none or a plain item is selected.
        /// </summary>
        public ComboBoxExtendedItem SelectedExtendedItem => SelectedItem as ComboBoxExtendedItem;

        /// <summary>
        /// The entry the dialog falls back to.
        /// </summary>
        public ComboBoxExtendedItem DefaultItem { get; set; }

        public bool SelectFirstEnabledItem { get; set; }

        /// <summary>
        /// The drop-down list widens to its longest entry (no wider than AutoMaxDropDownWidth when that is above 0).
        /// </summary>
        public bool AutoDropDownWidth { get; set; }

        public int AutoMaxDropDownWidth { get; set; }

        /// <summary>
        /// An object the dialog keeps with the box.
        /// </summary>
        public object Context { get; set; }

        /// <summary>
        /// The entry under the mouse in the open list shows its tool tip text.
        /// </summary>
        public bool ShowTooltip { get; set; }

        /// <summary>
        /// Writes the chosen entry to the node when the dialog is applied.
        /// </summary>
        public Action<ComboBoxExtendedItem> OnPersistValue { get; set; }

        /// <summary>
        /// The input error shown on the box (red text); empty when the choice is valid.
        /// </summary>
        public string Error
        {
            get => _error;
            set
            {
                if (_error == value)
                    return;

                _error = value;
                ForeColor = string.IsNullOrWhiteSpace(_error) ? SystemColors.ControlText : Color.FromArgb(237, 0, 7);
                ErrorChanged?.Invoke(this, _error);
            }
        }

        public event EventHandler<string> ErrorChanged;

        /// <summary>
        /// A hidden or disabled box always counts as validated.
        /// </summary>
        public bool IsValidated => !Visible || !Enabled || string.IsNullOrEmpty(Error);

        public IEnumerable<ComboBoxExtendedItem> ItemsExtended() => Items.OfType<ComboBoxExtendedItem>().ToList();

        /// <summary>
        /// Selects the entry whose value reads as the text; false when there is none.
        /// </summary>
        public bool SelectByValueString(string value) => TrySelect((ComboBoxExtendedItem item) => Convert.ToString(item.Value) == value);

        /// <summary>
        /// Selects the first entry that matches; false (selection unchanged) when none does.
        /// </summary>
        public bool TrySelect(Func<ComboBoxExtendedItem, bool> predicate) => TrySelect<ComboBoxExtendedItem>(predicate);

        public bool TrySelect<T>(Func<T, bool> predicate)
        {
            var item = Items.OfType<T>().FirstOrDefault(predicate);
            if (item == null)
            {
                return false;
            }
            SelectedItem = item;
            return true;
        }

        public ComboBoxExtended()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                var item = Items[e.Index];
                var enabled = !(item is ComboBoxExtendedItem extendedItem) || extendedItem.Enabled;
                var color = !enabled ? SystemColors.GrayText : (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;
                TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font ?? Font, e.Bounds, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                if (ShowTooltip && DroppedDown && (e.State & DrawItemState.Selected) != 0 && item is ComboBoxExtendedItem { ToolTipText: { Length: > 0 } } hovered)
                {
                    hovered.ToolTip.Show(hovered.ToolTipText, this, e.Bounds.Right, e.Bounds.Bottom + Height);
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            if (AutoDropDownWidth)
            {
                var width = Items.Cast<object>().Select(item => TextRenderer.MeasureText(GetItemText(item), Font).Width).DefaultIfEmpty(0).Max() + SystemInformation.VerticalScrollBarWidth;
                width = Math.Max(width, Width);
                DropDownWidth = AutoMaxDropDownWidth > 0 ? Math.Min(width, AutoMaxDropDownWidth) : width;
            }
            base.OnDropDown(e);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            foreach (var item in ItemsExtended())
            {
                item.ToolTip.Hide(this);
            }
            base.OnDropDownClosed(e);
        }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            if (SelectedItem is ComboBoxExtendedItem { Enabled: false })
            {
                SelectedIndex = SelectFirstEnabledItem ? Items.IndexOf(Items.Cast<object>().FirstOrDefault(item => !(item is ComboBoxExtendedItem { Enabled: false }))) : _lastEnabledIndex;
                return;
            }
            _lastEnabledIndex = SelectedIndex;
            base.OnSelectedIndexChanged(e);
        }
    }
}
