using System;
using System.Runtime.InteropServices;

using Alrovik.Parser.ObjectModel.Interfaces;


namespace Alrovik.Parser
{
	/// <summary>
	/// A resolver for one kind of missing reference; it needs the root set before Resolve so it can
	/// search all modules.
	/// </summary>
	internal interface IResolveItem
	{
		string Tag { get; }

		/// <summary>
		/// Tries to resolve the missing type.
		/// </summary>
		/// <param name="data"> Data describing the item to resolve </param>
		/// <returns> <code>true</code> if the type was found, <code>false</code> otherwise. </returns>
		bool Resolve(ResolveData data);

		ResolveType Type { get; }

		IRootObject Root { set; }
	}

	/// <summary>
	/// Describes one pending reference: which kind it is, the name sought, the object that needs it
	/// and the raw attribute text.
	/// </summary>
	internal struct ResolveData
	{
		public ResolveType type;

		public string typeName;

		public IObjectBase currentObject;

		public string currentValue;
	}

	/// <summary>
	/// One entry per kind of unresolved reference; ResolveSize matches the "size" attribute an
	/// element asks for when its size is 0.
	/// </summary>
	internal enum ResolveType
	{
		ResolveDependency,
		ResolveExtension,
		ResolveComplexType,
		ResolveSize,
		ResolveString,
	}
}

namespace Alrovik.Parser.ObjectModel
{
	/// <summary>
	/// Defines the integer type used to represent an enumeration.
	/// </summary>
	[Guid("028158B7-2AC0-4add-AF92-3B1352B305E4")]
	[ComVisible(true)]
	public enum BaseTypeE
	{
		/// <summary>Unsigned type.</summary>
		UnsignedType,
		/// <summary>Signed type.</summary>
		SignedType,
		/// <summary>Sequence of characters.</summary>
		String
	}
}

namespace Alrovik.Parser.ObjectModel.Interfaces
{
	/// <summary>
	/// Represents an element of a sequence or choice.
	/// </summary>
	[Guid("0C72FB86-2C63-4498-869B-AAE143F9F6CE")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IElement : IObjectBase
	{
		string ChoiceTag { get; }

		uint Count { get; }

		IElement Dependency { get; }

		uint MaxCount { get; }

		uint Size { get; }

		IComplexDataObject Type { get; }

		IValue[] GetValues();

		IChoice ParentChoice { get; }

		ISequence ParentSequence { get; }

		IValue GetValue(string name);

		ushort CodePage { get; }

		ushort CodePageOffset { get; }

		IElement CodePageDependency { get; }
	}

	/// <summary>
	/// Represents a module holding choices, enumerations, defaults and sequences.
	/// </summary>
	[Guid("428E8815-3BCC-4d24-9706-E7B213D150EE")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IModule : IObjectBase
	{
		IChoice[] GetChoices();

		IEnumeration[] GetEnumerations();

		IDefault[] GetDefaults();

		ISequence[] GetSequences();

		IChoice GetChoice(string name);

		IEnumeration GetEnumeration(string name);

		ISequence GetSequence(string name);

		IDefault GetDefault(string name);
	}

	/// <summary>
	/// Used only while loading to build the tree; it is internal and not seen through COM.
	/// </summary>
	internal interface IObjectRelation
	{
		bool AddChild(IObjectBase item);

		void SetParent(IObjectBase parent);

		bool SetAttribute(string attributeName, string value);

		void SetValue(int value);

		bool SupportsInnerValue { get; }

		string[] GetAttributesToResolve();
	}

	/// <summary>
	/// Implemented by objects whose "type" attribute refers to another definition found during
	/// resolution.
	/// </summary>
	internal interface ITypeReference
	{
		void SetType(IComplexDataObject type);
	}
}
