using System;
using System.Collections;
using System.ComponentModel;

namespace BRATEZA.UTIL
{
	// Class that is returned by the ComboBoxSpecial Items property
	public sealed class CSpecialComboBoxItemCollection : IList
	{
		// Private fields
		private CSpecialComboBox m_oOwner;

		// Public Constructors
		public CSpecialComboBoxItemCollection(CSpecialComboBox owner) 
		{
			// The collection holds no items of its own; every call goes to the owning combo box,
			// so the owner must not be null.
			m_oOwner = owner;
		}

		// Private Methods

		// ICollection.CopyTo 
		void ICollection.CopyTo(Array array, int index)
		{
			// Copies in enumeration order from index; the array must have room for Count slots
			// past index or SetValue throws.
			IEnumerator e = GetEnumerator();
			while(e.MoveNext())
			{  
				array.SetValue(e.Current, index++);
			}
		}

		// ICollection.IsSynchronized 
		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		// ICollection.SyncRoot 
		object ICollection.SyncRoot
		{
			get { return this; }
		}

		// Sets and gets an Object at a specific index
		// IList.this
		object IList.this[int index]
		{
			get { return this[index]; }
			// A value of any other type throws InvalidCastException here.
			set { this[index] = (CSpecialComboBoxItem) value; }
		}

		// IList.Contains
		bool IList.Contains(object item)
		{
			// Lookup by value is not offered, so Contains, IndexOf and Remove all throw
			// NotSupportedException.
			throw new System.NotSupportedException();
		}
	
		// Inserts Object passed in at the end of the array
		// IList.Add
		int IList.Add(object item)
		{
			CSpecialComboBoxItem boxItem = (CSpecialComboBoxItem)item;
			return Add(boxItem);
		}

		// IList.IsFixedSize
		bool IList.IsFixedSize
		{
			get { return false; }
		}
	
		// IList.IndexOf
		int IList.IndexOf(object item)
		{
			throw new System.NotSupportedException();
		}

		// IList.Insert
		void IList.Insert(int index, object item)
		{
			CSpecialComboBoxItem boxItem = (CSpecialComboBoxItem)item;
			Insert(index, boxItem);
		}

		// IList.Remove
		void IList.Remove(object item)
		{
			throw new System.NotSupportedException();
		}

		// Removes the Object at Index
		// IList.RemoveAt
		void IList.RemoveAt(int index)
		{
			RemoveAt(index);
		}

		// CSpecialComboBoxItemCollection properties
		
		// ComboBoxItemCollection type indexer
		// CSpecialComboBoxItemCollection.this
		[Browsable(false)]
		public CSpecialComboBoxItem this[int index]
		{
			// Index range checks are left to the owner.
			get { return m_oOwner.ComboBoxGetItem(index); }
			set { m_oOwner.ComboBoxSetItem(index, value); }
		}

		// Returns the number of items in the array
		// CSpecialComboBoxItemCollection.Count
		public int Count
		{
			get { return m_oOwner.ComboBoxGetItemCount(); }
		}

		// Returns if the array is read only, which is false on default arrays
		// CSpecialComboBoxItemCollection.IsReadOnly
		public bool IsReadOnly
		{
			get { return false; }
		}

		// CSpecialComboBoxItemCollection Methods

		// Returns an Enumerator of this array	
		// CSpecialComboBoxItemCollection.GetEnumerator
		public IEnumerator GetEnumerator()
		{
			return m_oOwner.ComBoBoxGetEnumerator();
		}

		// Returns boolean value if contains ComboBoxItem
		public bool Contains(object item)
		{
			throw new System.NotSupportedException();
		}

		// Returns an Int32 value for Index of ComboBoxItem
		public int IndexOf(object item)
		{
			throw new System.NotSupportedException();
		}

		// Removes CSpecialComboBoxItem from the array
		// CSpecialComboBoxItemCollection.Remove
		public void Remove(CSpecialComboBoxItem item)
		{
			throw new System.NotSupportedException();
		}

		// Inserts a CSpecialComboBoxItem at Index
		// CSpecialComboBoxItemCollection.Insert
		public void Insert(int index, CSpecialComboBoxItem item)
		{
			m_oOwner.ComboBoxInsertItem(index, item);
		}

		// Inserts CSpecialComboBoxItem at end of array
		// CSpecialComboBoxItemCollection.Add
		public int Add(CSpecialComboBoxItem item)
		{
			// Appends by inserting at the current Count, so with three items the new one goes to
			// index 3.
			return m_oOwner.ComboBoxInsertItem(Count, item);
		}

		// Adds an array of items to the collection
		public void AddRange(CSpecialComboBoxItem[] items)
		{
			IEnumerator it = items.GetEnumerator();
			while(it.MoveNext())
			{
				// Count is read again on each pass, so each item lands after the one added before
				// it and the array order is kept.
				m_oOwner.ComboBoxInsertItem(Count, (CSpecialComboBoxItem)it.Current);
			}
		}

		// Clears the List
		// CSpecialComboBoxItemCollection.Clear
		public void Clear()
		{
			m_oOwner.ComboBoxClear();
		}

		// Removes CSpecialComboBoxItem at index specified
		// CSpecialComboBoxItemCollection.RemoveAt
		public void RemoveAt(int index)
		{
			m_oOwner.ComboBoxRemoveItemAt(index);
		}
	}
}
