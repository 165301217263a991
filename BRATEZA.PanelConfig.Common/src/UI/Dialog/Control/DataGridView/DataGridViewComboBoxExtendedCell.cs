/*
 * A grid combo-box cell that maps its current value back to an extended item. When that item is
 * disabled, the cell paints the value in gray and keeps the error text; otherwise it drops any
 * error text. Editing happens in the extended editing control, which draws the list itself.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control.DataGridView
{
    public class DataGridViewComboBoxExtendedCell : DataGridViewComboBoxCell
    {
        public override Type EditType => typeof(DataGridViewComboBoxExtendedEditingControl);

        protected ComboBoxExtendedItem SelectedItem
        {
            get
            {
                if (Value == null)
                {
                    return null;
                }

                var items = Items.OfType<ComboBoxExtendedItem>();

                // Matching follows whichever binding is set: ValueMember compares item values,
                // DisplayMember compares item text, and with neither set, the item's ToString
                // result is used.
                if (!string.IsNullOrEmpty(ValueMember))
                {
                    // Compares with value equality, so separately boxed values that are equal
                    // still match.
                    return items.FirstOrDefault(a => object.Equals(a.Value, Value));
                }
                if (!string.IsNullOrEmpty(DisplayMember))
                {
                    // Text is compared through string equality with the object, so only a string
                    // Value with the same characters matches, and a null Text never matches.
                    return items.FirstOrDefault(a => a.Text?.Equals(Value) ?? false);
                }
                return items.FirstOrDefault(a => a.ToString().Equals(Value));
            }
        }

        public bool HasError()
        {
            var item = SelectedItem;
            return item != null && !item.Enabled;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Handles the invalid selection
            if (HasError())
            {
                cellStyle.ForeColor = SystemColors.GrayText;
            }
            else
            {
                errorText = string.Empty;
            }

            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        }
    }
}
