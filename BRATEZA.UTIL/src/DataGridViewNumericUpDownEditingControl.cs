using System;
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
    /// <summary>
    /// Editing control for the data grid view column
    /// </summary>
    internal class DataGridViewNumericUpDownEditingControl : NumericUpDown, IDataGridViewEditingControl
    {
        #region Private component(s)

        /// <summary>
        /// dat grid view for control
        /// </summary>
        private DataGridView dataGridViewControl;

        /// <summary>
        /// boolen value to find if it is changed
        /// </summary>
        private bool valueIsChanged;

        /// <summary>
        /// row number to be assigned
        /// </summary>
        private int rowIndexNum;

        #endregion

        #region Public component(s)

        /// <summary>
        /// create the constructor for the numeric up down editing control
        /// </summary>
        public DataGridViewNumericUpDownEditingControl()
        {
            // tab stop not shown
            this.TabStop = false;
        }

        #endregion

        /// <summary>
        /// property to get and set data grid control
        /// </summary>
        public DataGridView EditingControlDataGridView
        {
            get
            {
                // The grid assigns this before editing starts.
                return dataGridViewControl;
            }

            set
            {
                dataGridViewControl = value;
            }
        }

        /// <summary>
        /// property to get and set formatted value
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                // Returns the decimal itself, while GetEditingControlFormattedValue returns it as
                // text.
                return this.Value;
            }

            set
            {
                if (value is string)
                {
                    // Only a string value triggers an update. The new value is parsed from the
                    // argument using the current culture, keeping any fractional part, and kept
                    // within the limits as the cell does; text that is not a number is ignored.
                    if (decimal.TryParse((string)value, out decimal dValue))
                    {
                        this.Value = Math.Max(this.Minimum, Math.Min(this.Maximum, dValue));
                    }
                }
            }
        }

        /// <summary>
        /// property to get and set row index value
        /// </summary>
        public int EditingControlRowIndex
        {
            get
            {
                return this.rowIndexNum;
            }

            set
            {
                // Stores the row index exactly as the grid supplies it.
                this.rowIndexNum = value;
            }
        }

        /// <summary>
        /// property to get and set the value changed flag
        /// </summary>
        public bool EditingControlValueChanged
        {
            get
            {
                // Set to true in OnValueChanged. The grid clears it once the edit is committed.
                return this.valueIsChanged;
            }

            set
            {
                this.valueIsChanged = value;
            }
        }

        /// <summary>
        /// property to get and set editing panel cursor
        /// cursor value is base class value
        /// </summary>
        public Cursor EditingPanelCursor
        {
            get
            {
                // Reports the control's own cursor, because the setter below ignores assignments.
                return base.Cursor;
            }

            set
            {
                // no changes will be added
            }
        }

        /// <summary>
        /// property to get and set repositioning
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                // False, so the grid keeps the control where it is when the value changes.
                return false;
            }
        }

        /// <summary>
        /// Property to get and set the editing cursor
        /// </summary>
        public Cursor EditingControlCursor
        {
            get
            {
                // Uses the same cursor as the control itself.
                return base.Cursor;
            }
        }
        /// <summary>
        /// event to apply style to editing control
        /// </summary>
        /// <param name="dataGridViewCellStyle">cell style for the grid view</param>
        public virtual void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            // control font is data grid cell font
            this.Font = dataGridViewCellStyle.Font;

            // forecolor is grid view cell fore color
            this.ForeColor = dataGridViewCellStyle.ForeColor;

            // backcolor is grid view cell back color
            this.BackColor = dataGridViewCellStyle.BackColor;
        }
        /// <summary>
        /// event to check the editing control wants input key
        /// </summary>
        /// <param name="keyData">key data to be compared</param>
        /// <param name="dataGridViewWantsInputKey">grid vieew control input key</param>
        /// <returns>returns boolean value </returns>
        public virtual bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Every key is left to the grid, including the arrow, Page, Home and End keys.
            return false;
        }

        /// <summary>
        /// event to return formatted value for the current content / row index to be checked
        /// </summary>
        /// <param name="context">Context for the data grid  view error</param>
        /// <returns>return the formatted values for the grid</returns>
        public virtual object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // Uses the current culture's decimal formatting, so a Value of 5 gives "5".
            return this.Value.ToString();
        }

        /// <summary>
        /// Event to prepare the editing control
        /// </summary>
        /// <param name="selectAll">boolean check for the select all</param>
        public virtual void PrepareEditingControlForEdit(bool selectAll)
        {
            // No preparation needs to be done.
        }

        /// <summary>
        /// Event to overide the editing control
        /// </summary>
        /// <param name="e">accessign default key press</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // no change required to the key press
        }

        /// <summary>
        /// Overessided value changed event
        /// </summary>
        /// <param name="e">event arguments</param>
        protected override void OnValueChanged(EventArgs e)
        {
            // Notify the DataGridView that the contents of the cell have changed.
            valueIsChanged = true;

            // notoify the selected data grid is on dirty mode
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
            // The dirty flag is set and the grid is notified before ValueChanged is raised, so
            // handlers already see the cell as dirty. This relies on EditingControlDataGridView
            // having been assigned.
            base.OnValueChanged(e);
        }
    }
}
