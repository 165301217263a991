/*
 * The NumericUpDown hosted by NumericUpDownDataGridViewCell while a cell is edited. Each value
 * change marks the control as changed and the current grid cell as dirty. The grid reads the
 * result back as an invariant-culture string.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Security.Permissions;
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
    [PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
    [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    internal class NumericUpDownDataGridViewEditingControl : NumericUpDown, IDataGridViewEditingControl
    {
        public NumericUpDownDataGridViewEditingControl() {
            // Removed from the tab order while hosted in the grid.
            TabStop = false;
        }

        public DataGridView EditingControlDataGridView { get; set; }

        public object EditingControlFormattedValue {
            get { return Value; }
            set {
                if (value is string) {
                    Value = Convert.ToInt32(Value);
                }
            }
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public Cursor EditingPanelCursor {
            get { return Cursor; }
        }

        public bool RepositionEditingControlOnValueChange {
            get { return false; }
        }

        public virtual void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle) {
            Font       = dataGridViewCellStyle.Font;
            ForeColor  = dataGridViewCellStyle.ForeColor;
            BackColor  = dataGridViewCellStyle.BackColor;
        }

        /// <summary>
        /// Returning false leaves every key to the grid's own handling.
        /// </summary>
        public virtual bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey) { return false; }

        public virtual object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) { return Value.ToString(CultureInfo.InvariantCulture); }

        protected override void OnValueChanged(EventArgs e) {
            EditingControlValueChanged = true;
            // Needs EditingControlDataGridView to be set before any value change. Notifying the
            // grid lets it commit the new value.
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(e);
        }

        public virtual void PrepareEditingControlForEdit(bool selectAll) {}

        /// <summary>
        /// Left empty, so neither the base handler nor KeyPress event subscribers run for this
        /// control.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e) {}
    }
}
