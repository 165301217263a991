/*
 * Hosts the four-octet IP address box inside a DataGridView cell as its editing control. The grid
 * assigns the grid and row index, then reads the edited text through
 * GetEditingControlFormattedValue. Entering the control marks the cell dirty. The value-changed
 * flag can only turn true when the octets are all blank or all filled.
 */
using System;
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
	/// <summary>
	/// Summary description for IPAddressEditingControl.
	/// </summary>
	internal class ipAddressEditingControl : BRATEZA.UTIL.CIPAddressTextBox, IDataGridViewEditingControl
	{
		private DataGridView dataGridViewControl;

		private bool valueIsChanged;

		private int rowIndexNum;

		public ipAddressEditingControl()
		{
		}


		#region IDataGridViewEditingControl Members

		public object EditingControlFormattedValue
		{
			get
			{
				return m_sIPAddress.ToString();
			}
			set
			{
				if (value is String)
				{
					this.m_sIPAddress = this.m_sIPAddress;
				}
			}
		}

		public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
		{
			String strText = m_sIPAddressForGridView.ToString();

			if (strText == "...")
				strText = String.Empty;
			
			return strText;
		}

		public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
		{
			this.Font = dataGridViewCellStyle.Font;
		}

		public int EditingControlRowIndex
		{
			get
			{
				return rowIndexNum;
			}
			set
			{
				rowIndexNum = value;
			}
		}

		public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
		{
			return false;
		}

		public void PrepareEditingControlForEdit(bool selectAll)
		{}

		public bool RepositionEditingControlOnValueChange
		{
			get
			{
				return false;
			}		
		}

		public DataGridView EditingControlDataGridView
		{
			get
			{
				return dataGridViewControl;
			}
			set
			{
				dataGridViewControl = value;
			}
		}

		public bool EditingControlValueChanged
		{
			get
			{
				return valueIsChanged;
			}
			set
			{
				// inform the user of invalid format
				if (this.IsValid == false)
				{
					String sIPFormat = "The general format is (0-255).(0-255).(0-255).(0-255)";
					String sMessage = "TCP/IP format error. Configuration could not be updated" + Environment.NewLine + sIPFormat;
					valueIsChanged = false;
				}
				else
					valueIsChanged = value;
			}
		}

		public Cursor EditingControlCursor
		{
			get
			{
				return this.Cursor;
			}
		}
		protected override void OnEnter(EventArgs e)
		{
			// The cell is marked dirty on entry, before any typing, so the grid treats it as
			// edited even if no key is pressed.
			valueIsChanged = true;
			this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
			base.OnEnter(e);
		}

		#endregion

		#region IDataGridViewEditingControl Members


		Cursor System.Windows.Forms.IDataGridViewEditingControl.EditingPanelCursor
		{
			get
			{
				return this.Cursor;
			}
		}

		#endregion
	}
}
