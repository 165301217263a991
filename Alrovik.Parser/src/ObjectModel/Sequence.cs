using System.Collections;

using Alrovik.Parser.ObjectModel.Interfaces;

namespace Alrovik.Parser.ObjectModel
{
	/// <summary>
	/// An ordered list of elements; it may extend another sequence, which is resolved after
	/// loading.
	/// </summary>
	internal sealed class Sequence : ObjectRelation, ISequence
	{
		private string classTag;
		private string sequenceName;
		/// <summary>
		/// Null until the "extends" reference is resolved and set through the property.
		/// </summary>
		private ISequence baseSequence;
		private readonly ArrayList containedElements;
		private string comment;

		public static string Tag => "sequence";

		public Sequence()
		{
			containedElements = new ArrayList();
		}

		#region ISequence Members

		/// <summary>
		/// Returns the elements in this sequence.
		/// </summary>
		/// <returns> An array containing the elements of the sequence </returns>
		public IElement[] GetElements()
		{
			// Holds only this sequence's own elements; elements of the base sequence are not
			// included.
			return (IElement[])containedElements.ToArray(typeof(IElement));
		}

		/// <summary>
		/// Gets the sequence that this sequence extends (inherits from)
		/// </summary>
		public ISequence BaseSequence
		{
			get => baseSequence;
			set => baseSequence = value;
		}

		/// <summary>
		/// Gets an element by name.
		/// </summary>
		/// <param name="name"> The name of the item to retrieve </param>
		/// <returns> The element of the complex type </returns>
		public IElement GetElement(string name)
		{
			foreach (IElement c in containedElements)
			{
				if (c.Name == name)
				{
					return c;
				}
			}
			return null;
		}

		#endregion ISequence Members

		#region IComplexDataObject Members

		public IModule ParentModule => parent as IModule;

		#endregion IComplexDataObject Members

		#region IDescribable Members

		/// <summary>Gets the class tag for this sequence.</summary>
		public string ClassTag => classTag;

		#endregion IDescribable Members

		#region IObjectBase Members

		/// <summary>Gets the name for this element</summary>
		public string Name => sequenceName;

		/// <summary>Gets the parent element for this element</summary>
		public IObjectBase Parent => parent;

		/// <summary>Gets the comment for this element</summary>
		public string Comment => comment;

		#endregion IObjectBase Members

		#region ObjectRelation Members

		/// <summary>
		/// Add a new sub object to this instance
		/// </summary>
		/// <param name="item">The new object to add</param>
		public override bool AddChild(IObjectBase item)
		{
			var retVal = base.AddChild(item);
			if (retVal)
			{
				// Children that are not elements still take up a name but are not stored.
				var element = item as IElement;
				if (element != null)
				{
					containedElements.Add(element);
				}
			}
			return retVal;
		}

		/// <summary>
		/// Sets the attribute to the specified value.
		/// </summary>
		/// <param name="attributeName"> the attribute to set </param>
		/// <param name="value"> attribute value, or null if the attribute value is out of scope </param>
		/// <returns> true if the attribute should be tested for resolution, false otherwise </returns>
		public override bool SetAttribute(string attributeName, string value)
		{
			var needResolve = true;
			if (attributeName == "name")
			{
				sequenceName = value;
			}
			else if (attributeName == "comment")
			{
				comment = value;
			}
			else if (attributeName == "classTag")
			{
				classTag = value;
			}
			else if (attributeName == "extends")
			{
				// The base sequence is another type resolved later, so it is cleared and false
				// skips the resolution test.
				baseSequence = null;
				needResolve = false;
			}
			return needResolve;
		}

		#endregion ObjectRelation Members
	}
}
