using System.IO;
using System.Runtime.InteropServices;

namespace Alrovik.Parser.ObjectModel.Interfaces
{
	/// <summary>
	/// Common part of every object of the structure description: its name, its owner and its
	/// comment.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IObjectBase
	{
		string Name { get; }

		IObjectBase Parent { get; }

		string Comment { get; }
	}

	/// <summary>
	/// A type an element or a default can refer to: a base type, choice, enumeration or sequence.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IComplexDataObject : IObjectBase
	{
		string ClassTag { get; }
	}

	/// <summary>
	/// One of the built-in types uint, sint and string.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IBaseType : IComplexDataObject
	{
		BaseTypeE Type { get; }
	}

	/// <summary>
	/// A set of elements of which one is taken, picked by its choice tag.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IChoice : IComplexDataObject
	{
		IElement[] GetElements();

		IElement GetElement(string name);

		IModule ParentModule { get; }
	}

	/// <summary>
	/// Named integer values of a given size.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IEnumeration : IComplexDataObject
	{
		uint Size { get; }

		IValue[] GetValues();

		IValue GetValueByString(string name);

		IValue GetValue(int valueToCheck);

		IModule ParentModule { get; }
	}

	/// <summary>
	/// An ordered list of elements, possibly extending another sequence.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ISequence : IComplexDataObject
	{
		IElement[] GetElements();

		ISequence BaseSequence { get; }

		IElement GetElement(string name);

		IModule ParentModule { get; }
	}

	/// <summary>
	/// The size used for elements of a type that give none.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDefault : IObjectBase
	{
		uint Size { get; }

		IComplexDataObject Type { get; }

		IModule ParentModule { get; }
	}

	/// <summary>
	/// A named integer inside an enumeration or an element.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IValue : IObjectBase
	{
		int CurrentValue { get; }

		IElement ParentElement { get; }

		IEnumeration ParentEnumeration { get; }
	}

	/// <summary>
	/// The root of a parsed description; it holds the modules.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRootObject : IObjectBase
	{
		void Reset();

		IModule GetModule(string name);

		IModule[] GetModules();
	}

	/// <summary>
	/// Loads a structure description and gives access to its root object.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IParser
	{
		IRootObject RootObject { get; }

		void Parse(string fileName);

		void ParseFromStream(Stream stream);
	}
}
