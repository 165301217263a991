using System;

using Alrovik.Parser.ObjectModel.Interfaces;

namespace Alrovik.Parser.ObjectModel
{
	/// <summary>
	/// Object factory for all supported types.
	/// </summary>
	static class ObjectFactory
	{
		/// <summary>
		/// These shared instances are compared by reference in the resolvers, so they must never be
		/// recreated.
		/// </summary>
		static readonly BaseType unsignedBaseType = new BaseType("uint", BaseTypeE.UnsignedType);
		static readonly BaseType signedBaseType = new BaseType("sint", BaseTypeE.SignedType);
		/// <summary>
		/// The names "uint", "sint" and "string" are the exact values a 'type' attribute must use
		/// to pick a base type.
		/// </summary>
		static readonly BaseType stringBaseType = new BaseType("string", BaseTypeE.String);

		/// <summary>
		/// Gets the unsigned base type.
		/// </summary>
		/// <value>The unsigned base type.</value>
		internal static BaseType UnsignedBaseType
		{
			get { return unsignedBaseType; }
		}
		
		/// <summary>
		/// Gets the signed base type.
		/// </summary>
		/// <value>The signed base type.</value>
		internal static BaseType SignedBaseType
		{
			get { return signedBaseType; }
		}

		/// <summary>
		/// Gets the string base type.
		/// </summary>
		/// <value>The string base type.</value>
		internal static BaseType StringBaseType
		{
			get { return stringBaseType; }
		}

		/// <summary>
		/// Creates an object of type IObjectRelation for the specified (xml) name. 
		/// 
		/// Returns null if type unknown.
		/// </summary>
		internal static IObjectRelation CreateObject(string name)
		{
			IObjectRelation retVal = null;

			// Tags are compared exactly, case-sensitively; any other tag gives null and the parser
			// skips that node.
			if (name == Choice.Tag)
				retVal = new Choice();
			else if (name == Default.Tag)
				retVal = new Default();
			else if (name == Element.Tag)
				retVal = new Element();
			else if (name == Enumeration.Tag)
				retVal = new Enumeration();
			else if (name == Module.Tag)
				retVal = new Module();
			else if (name == Sequence.Tag)
				retVal = new Sequence();
			else if (name == Value.Tag)
				retVal = new Value();
			else if (name == RootObject.Tag)
				retVal = new RootObject();

			return (retVal);
		}
	}
}
