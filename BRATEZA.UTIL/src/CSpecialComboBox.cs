using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
	/// <summary>
	/// Combo box whose items are CSpecialComboBoxItem objects; its Items property is the
	/// CSpecialComboBoxItemCollection, which hands every call back to the methods below.
	/// </summary>
	public class CSpecialComboBox : ComboBox
	{
		private CSpecialComboBoxItemCollection m_oItems;

		public CSpecialComboBox()
		{
			m_oItems = new CSpecialComboBoxItemCollection(this);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new CSpecialComboBoxItemCollection Items
		{
			get { return m_oItems; }
		}

		public new CSpecialComboBoxItem SelectedItem
		{
			get { return (CSpecialComboBoxItem)base.SelectedItem; }
			set { base.SelectedItem = value; }
		}

		internal CSpecialComboBoxItem ComboBoxGetItem(int index)
		{
			return (CSpecialComboBoxItem)base.Items[index];
		}

		internal void ComboBoxSetItem(int index, CSpecialComboBoxItem item)
		{
			base.Items[index] = item;
		}

		internal int ComboBoxGetItemCount()
		{
			return base.Items.Count;
		}

		internal IEnumerator ComBoBoxGetEnumerator()
		{
			return base.Items.GetEnumerator();
		}

		internal int ComboBoxInsertItem(int index, CSpecialComboBoxItem item)
		{
			base.Items.Insert(index, item);
			return index;
		}

		internal void ComboBoxClear()
		{
			base.Items.Clear();
		}

		internal void ComboBoxRemoveItemAt(int index)
		{
			base.Items.RemoveAt(index);
		}
	}
}
