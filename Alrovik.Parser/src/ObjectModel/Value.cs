/*
 * Represents a named integer value whose number comes from SetValue rather than from an attribute.
 * SupportsInnerValue returning true marks it as taking such an inner value.
 */
using Alrovik.Parser.ObjectModel.Interfaces;

namespace Alrovik.Parser.ObjectModel
{
	internal sealed class Value : ObjectRelation, IValue
	{
		private string valueName;
		private int currentValue;
		private string comment;

		public static string Tag => "value";

		public Value()
		{
		}

		#region IValue Members

		public int CurrentValue => currentValue;

		/// <summary>
		/// The parent may be an element or an enumeration, and each typed property yields null when
		/// the parent is of the other kind.
		/// </summary>
		public IElement ParentElement => parent as IElement;

		public IEnumeration ParentEnumeration => parent as IEnumeration;

		#endregion IValue Members

		#region IObjectBase Members

		public string Name => valueName;

		public IObjectBase Parent => parent;

		public string Comment => comment;

		#endregion IObjectBase Members

		#region ObjectRelation Members

		/// <summary>
		/// Only name and comment are kept; the numeric value never comes through this method.
		/// </summary>
		public override bool SetAttribute(string attributeName, string value)
		{
			if (attributeName == "name")
			{
				valueName = value;
			}
			else if (attributeName == "comment")
			{
				comment = value;
			}
			return true;
		}

		public override void SetValue(int value)
		{
			currentValue = value;
		}

		public override bool SupportsInnerValue => true;

		#endregion ObjectRelation Members
	}
}
