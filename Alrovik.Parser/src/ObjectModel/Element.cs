using System;
using System.Collections;
using System.Globalization;

using Alrovik.Parser.ObjectModel.Interfaces;

namespace Alrovik.Parser.ObjectModel
{
	/// <summary>
	/// Provides an element object model
	/// </summary>
	internal sealed class Element : ObjectRelation, IElement, ITypeReference
	{
		private string choiceTag;

		private uint elementCount;

		private IElement elementDependency;
		private uint maxCount;

		private uint elementSize;
		private IComplexDataObject elementType;

		private string elementName;

		private readonly ArrayList containedValues;

		private string comment;

		private ushort codePage;
		private ushort codePageOffset;
		private IElement codePageDependency;

		public static string Tag => "element";

		public Element()
		{
			containedValues = new ArrayList();
		}

		#region IElement Members

		/// <summary>Get element Choice tag</summary>
		public string ChoiceTag => choiceTag;

		/// <summary>Get the element count</summary>
		public uint Count => elementCount;

		/// <summary>Gets the element instance dependency to another element in the sequence.</summary>
		public IElement Dependency
		{
			get => elementDependency;
			set => elementDependency = value;
		}

		/// <summary>Gets the maximum count of instances of the element in the sequence.</summary>
		public uint MaxCount => maxCount;

		/// <summary>Get element size</summary>
		public uint Size
		{
			get => elementSize;
			set => elementSize = value;
		}

		/// <summary>Get element type</summary>
		public IComplexDataObject Type => elementType;

		/// <summary>
		/// Returns the values in this complex type.
		/// </summary>
		/// <returns> An array containing the values in the complex type </returns>
		public IValue[] GetValues()
		{
			return (IValue[])containedValues.ToArray(typeof(IValue));
		}

		/// <summary>
		/// Gets a value by name.
		/// </summary>
		/// <param name="name"> The name of the value to retrieve </param>
		/// <returns> The element of the complex type </returns>
		public IValue GetValue(string name)
		{
			foreach (IValue c in containedValues)
			{
				if (c.Name == name)
				{
					return c;
				}
			}
			return null;
		}

		/// <summary>Get a pointer to the Choice this element belongs to</summary>
		public IChoice ParentChoice => parent as IChoice;

		/// <summary>Get a pointer to the Sequentail this element belongs to</summary>
		public ISequence ParentSequence => parent as ISequence;

		/// <summary>
		/// Gets the element codepage conversion dependency to another element in the
		/// sequence. The element must be of type integer. If both a codePage attribute
		/// and a codePageDependency are given and the element will result in a value that
		/// differes from the given attribute, an instance will not be accepted.
		/// </summary>
		public IElement CodePageDependency
		{
			get => codePageDependency;
			set => codePageDependency = value;
		}

		/// <summary>
		/// The codepage to use for conversion, unless there is a code page dependency.
		/// </summary>
		public ushort CodePage
		{
			get => codePage;
			set => codePage = value;
		}

		/// <summary>Gets or sets the code page offset.</summary>
		public ushort CodePageOffset
		{
			get => codePageOffset;
			set => codePageOffset = value;
		}

		#endregion IElement Members

		#region IObjectBase Members

		/// <summary>Gets the name for this element</summary>
		public string Name => elementName;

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
				var value = item as IValue;
				if (value != null)
				{
					var element = value;
					containedValues.Add(element);
				}
			}
			return retVal;
		}

		/// <summary>
		/// Sets the attribute to the specified value.
		/// </summary>
		/// <param name="attributeName"> the attribute to set </param>
		/// <param name="value"> attribute value, or null if the attribute value is out of scope </param>
		public override bool SetAttribute(string attributeName, string value)
		{
			var needResolve = true;
			if (attributeName == "name")
			{
				elementName = value;
			}
			else if (attributeName == "choiceTag")
			{
				choiceTag = value;
			}
			else if (attributeName == "count")
			{
				// Convert.ToUInt32 throws on a malformed or negative count and leaves the old
				// count; a null value gives 0.
				elementCount = Convert.ToUInt32(value, NumberFormatInfo.InvariantInfo);
			}
			else if (attributeName == "depends")
			{
				// The dependency names another element, so it is cleared here and filled in later
				// through the Dependency setter once resolution runs; false keeps it off the
				// resolution check.
				elementDependency = null;
				needResolve = false;
			}
			else if (attributeName == "maxCount")
			{
				maxCount = Convert.ToUInt32(value, NumberFormatInfo.InvariantInfo);
			}
			else if (attributeName == "size")
			{
				elementSize = Convert.ToUInt32(value, NumberFormatInfo.InvariantInfo);
			}
			else if (attributeName == "type")
			{
				// The type names another definition, resolved later through SetType; false means
				// no resolution test for this attribute now.
				elementType = null;
				needResolve = false;
			}
			else if (attributeName == "comment")
			{
				comment = value;
			}
			else if (attributeName == "codePage")
			{
				// Only a bad code page format is caught; on failure both the code page and its
				// dependency are cleared and false reports the attribute as not to be resolved.
				try
				{
					codePage = Convert.ToUInt16(value, NumberFormatInfo.InvariantInfo);
				}
				catch (FormatException)
				{
					codePage = 0;
					codePageDependency = null;
					return false;
				}
			}
			return needResolve;
		}

		/// <summary>
		/// A size of 0 means none was given, so the loader is asked to resolve "size", for example
		/// from a default; null means nothing is left to resolve.
		/// </summary>
		public override string[] GetAttributesToResolve()
		{
			string[] attributes = null;
			if (elementSize == 0)
			{
				attributes = new string[] { "size" };
			}
			return attributes;
		}

		#endregion ObjectRelation Members

		#region ITypeReference Members

		public void SetType(IComplexDataObject type)
		{
			elementType = type;
		}

		#endregion ITypeReference Members
	}
}
