/*
 * A grid text cell that edits its value through a NumericUpDown editing control limited by the
 * cell's increment, maximum and minimum. The grid creates the editor from EditType, and
 * InitializeEditingControl copies these limits onto it each time editing starts.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;

namespace BRATEZA.UTIL
{
    [PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
    [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
    [SuppressMessage("ReSharper", "ParameterHidesMember")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "FieldCanBeMadeReadOnly.Local")]
    public class NumericUpDownDataGridViewCell : System.Windows.Forms.DataGridViewTextBoxCell
    {
        private static readonly Type _defaultEditType = typeof (NumericUpDownDataGridViewEditingControl);

        private static readonly Type _defaultValueType = typeof (decimal);

        /// <summary>
        /// With the parameterless constructor the editor allows 1 to 10000 in steps of 1.
        /// </summary>
        private int _incrementValue = 1;

        private int _maximumValue = 10000;

        private int _minimumValue = 1;

        public NumericUpDownDataGridViewCell() { }

        /// <summary>
        /// Arguments go in the order increment, maximum, minimum.
        /// </summary>
        public NumericUpDownDataGridViewCell(int incrementValueValue, int maximumValue, int minimumValue) {
            _incrementValue = incrementValueValue;
            _maximumValue   = maximumValue;
            _minimumValue   = minimumValue;
        }

        public override Type EditType {
            get { return _defaultEditType; }
        }

        public override Type ValueType {
            // Falls back to decimal, the type NumericUpDown.Value uses, when no value type has
            // been set.
            get { return base.ValueType ?? _defaultValueType; }
        }

        public override object Clone() {
            // The limits are private fields, so they are copied by hand onto the cloned cell. A
            // clone of any other type yields null.
            if (!(base.Clone() is NumericUpDownDataGridViewCell cell)) {
                return null;
            }

            cell._incrementValue = _incrementValue;
            cell._maximumValue   = _maximumValue;
            cell._minimumValue   = _minimumValue;
            return cell;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle) {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            // Stops without applying limits if the grid's current editor is not a NumericUpDown.
            if (!(DataGridView.EditingControl is System.Windows.Forms.NumericUpDown nc)) {
                return;
            }

            nc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            nc.Increment   = _incrementValue;
            nc.Maximum     = _maximumValue;
            nc.Minimum     = _minimumValue;
            // Read-only means the typed text cannot be edited directly.
            nc.ReadOnly  = true;
            nc.Text      = initialFormattedValue as string ?? string.Empty;
        }
    }
}
