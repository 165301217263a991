/*
 * Holds a named default built from attributes: name, size and comment are stored directly, while
 * the type attribute only clears the field, and SetType later supplies the resolved type object.
 */
using System;
using System.Globalization;

using Alrovik.Parser.ObjectModel.Interfaces;

namespace Alrovik.Parser.ObjectModel
{
	internal sealed class Default : ObjectRelation, IDefault, ITypeReference
	{
		private string defaultName;
		private IComplexDataObject defaultType;
		private uint defaultSize;
		private string comment;

		public static string Tag => "default";

		public Default()
		{
		}

		#region IDefault Members

		public uint Size => defaultSize;

		public IComplexDataObject Type => defaultType;

		public IModule ParentModule => parent as IModule;

		#endregion IDefault Members

		#region IObjectBase Members

		public string Name => defaultName;

		public IObjectBase Parent => parent;

		public string Comment => comment;

		#endregion IObjectBase Members

		#region ObjectRelation Members

		public override bool SetAttribute(string attributeName, string value)
		{
			var needResolve = true;
			if (attributeName == "name")
			{
				defaultName = value;
			}
			else if (attributeName == "type")
			{
				// Returning false tells the caller not to test this attribute for resolution,
				// because the type object arrives through SetType instead.
				defaultType = null;
				needResolve = false;
			}
			else if (attributeName == "size")
			{
				var ni = NumberFormatInfo.InvariantInfo;
				// Parsed with invariant culture, so "16" gives 16 in any locale; a non-numeric or
				// negative value makes Convert throw, and nothing here catches it.
				defaultSize = Convert.ToUInt32(value, ni);
			}
			else if (attributeName == "comment")
			{
				comment = value;
			}
			return needResolve;
		}

		#endregion ObjectRelation Members

		#region ITypeReference Members

		public void SetType(IComplexDataObject type)
		{
			defaultType = type;
		}

		#endregion ITypeReference Members
	}
}
