/*
 * A combo box for data-grid use that drops key-up messages and reads item texts by briefly
 * selecting the wanted item. Each reader saves SelectedIndex, selects the target between
 * BeginUpdate and EndUpdate, reads SelectedValue or SelectedItem, and then sets the saved index
 * back, so selection-change events fire during every read.
 */
using System;
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
	public class CDataGridComboBox : ComboBox
	{
		private const int WM_KEYUP = 0x0101;

		/// <summary>
		/// Key-up messages return before base processing, so neither the control nor its KeyUp
		/// handlers see them; every other message goes on to ComboBox.
		/// </summary>
		protected override void WndProc(ref Message message)
		{
			if (message.Msg == WM_KEYUP)
			{
				return;
			}
			base.WndProc (ref message);
		}

		public string GetValueText(int iIndex)
		{
			if(iIndex < 0 && iIndex >= this.Items.Count)
			{
				throw new System.IndexOutOfRangeException("Invalid index.");
			}
			string sValue = String.Empty;
			int iSelectedIndex = -1;
			// Any exception is shown in a message box, and the method returns what it had read,
			// which is an empty string if the read failed.
			try
			{
				this.BeginUpdate();
				iSelectedIndex = this.SelectedIndex;
				this.SelectedIndex = iIndex;
				sValue = this.SelectedValue.ToString();
				this.SelectedIndex = iSelectedIndex;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			finally
			{
				this.EndUpdate();
			}
			return sValue;
		}

		public string GetDisplayText(int iIndex)
		{
			if(iIndex < 0 && iIndex >= this.Items.Count)
			{
				throw new System.IndexOutOfRangeException("Invalid index.");
			}
			string sValue = String.Empty;
			int iSelectedIndex = -1;
			try
			{
				this.BeginUpdate();
				iSelectedIndex = this.SelectedIndex;
				this.SelectedIndex = iIndex;
				sValue = this.SelectedItem.ToString();
				this.SelectedIndex = iSelectedIndex;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			finally
			{
				this.EndUpdate();
			}
			return sValue;
		}

		public string GetDisplayText(object value)
		{
			string sValue = String.Empty;
			int iSelectedIndex = -1;
			try
			{
				this.BeginUpdate();
				iSelectedIndex = this.SelectedIndex;
				// Selection is made by value text, so an argument of 5 looks for the item whose
				// value equals the string "5"; a null argument throws inside the try and is
				// reported.
				this.SelectedValue = value.ToString();
				sValue = this.SelectedItem.ToString();
				this.SelectedIndex = iSelectedIndex;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			finally
			{
				this.EndUpdate();
			}
			return sValue;
		}

		public string[] GetDisplayText()
		{
			// The array has one slot per item; if a read fails part way, the later slots stay
			// null.
			string[] sValue = new string[this.Items.Count];
			int iSelectedIndex = -1;
			try
			{
				this.BeginUpdate();
				iSelectedIndex = this.SelectedIndex;
				for(int i = 0; i < this.Items.Count; i++)
				{
					this.SelectedIndex = i;
					sValue[i] = this.SelectedItem.ToString();
				}
				this.SelectedIndex = iSelectedIndex;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			finally
			{
				this.EndUpdate();
			}
			return sValue;
		}
	}
}
