using System;
using System.Collections;

using Alrovik.Parser.ObjectModel.Interfaces;

namespace Alrovik.Parser.ObjectModel
{
	/// <summary>
	/// Base for all model objects: keeps the parent link and rejects children whose names were
	/// already used in this parent.
	/// </summary>
	internal class ObjectRelation : IObjectRelation
	{
		/// <summary> Reference to the parent object</summary>
		protected IObjectBase parent;

		private readonly Hashtable _usedNames;

		internal ObjectRelation()
		{
			_usedNames = new Hashtable();
		}

		/// <summary>
		/// Add a new sub object to this instance
		/// </summary>
		/// <param name="item">The new object to add</param>
		/// <returns> true if the object was added</returns>
		public virtual bool AddChild(IObjectBase item)
		{
			if (item == null)
			{
				return false;
			}
			// A null item name throws here, because Hashtable keys cannot be null.
			if (_usedNames.ContainsKey(item.Name))
			{
				return false;
			}
			// The name is recorded before the subclass stores the child, so a second child with
			// the same name is refused even if it is of another kind.
			_usedNames.Add(item.Name, null);
			return true;
		}

		/// <summary>
		/// Set a new parent object (the owner) to this object
		/// </summary>
		/// <param name="parent">The new parent object.</param>
		public virtual void SetParent(IObjectBase parent)
		{
			this.parent = parent;
		}

		/// <summary>
		/// Sets the attribute to the specified value.
		/// </summary>
		/// <param name="attributeName"> The attribute to set </param>
		/// <param name="value"> Attribute value, or null if the attribute value is out of scope </param>
		/// <returns> true if the attribute should be tested for resolution, false otherwise.</returns>
		public virtual bool SetAttribute(string attributeName, string value)
		{
			// True by default so every attribute is tested for resolution unless a subclass says
			// otherwise.
			return true;
		}

		/// <summary>
		/// Sets an "inner" value for the object of the element, used for enumerations.
		/// </summary>
		/// <param name="value"> Value to add </param>
		public virtual void SetValue(int value)
		{
		}

		/// <summary>Gets state of the "inner" value flag</summary>
		public virtual bool SupportsInnerValue => false;

		/// <summary>
		/// Null means nothing needs resolving; subclasses return the attribute names still missing.
		/// </summary>
		public virtual string[] GetAttributesToResolve()
		{
			return null;
		}
	}
}
