/*
 * Collects a module's choices, enumerations, defaults and sequences, each in its own list in
 * insertion order. AddChild first lets the base class reject null items or names already used,
 * then files the item into the first list whose interface it implements. The array getters copy
 * these lists, and the name lookups scan them linearly, returning the first match or null.
 */
using System.Collections;

using Alrovik.Parser.ObjectModel.Interfaces;

namespace Alrovik.Parser.ObjectModel
{
	internal sealed class Module : ObjectRelation, IModule
	{
		private readonly ArrayList containedChoices;
		private readonly ArrayList containedDefaults;
		private readonly ArrayList containedEnumerations;
		private readonly ArrayList containedSequences;
		private string moduleName;
		private string comment;

		public static string Tag => "module";

		public Module()
		{
			containedChoices = new ArrayList();
			containedDefaults = new ArrayList();
			containedEnumerations = new ArrayList();
			containedSequences = new ArrayList();
		}

		#region IModule Members

		public IChoice[] GetChoices()
		{
			return (IChoice[])containedChoices.ToArray(typeof(IChoice));
		}

		public IEnumeration[] GetEnumerations()
		{
			return (IEnumeration[])containedEnumerations.ToArray(typeof(IEnumeration));
		}

		public IDefault[] GetDefaults()
		{
			return (IDefault[])containedDefaults.ToArray(typeof(IDefault));
		}

		public ISequence[] GetSequences()
		{
			return (ISequence[])containedSequences.ToArray(typeof(ISequence));
		}

		/// <summary>
		/// Names are unique across all children of the module because the base class keeps one name
		/// table, so a choice and a sequence cannot share a name.
		/// </summary>
		public IChoice GetChoice(string name)
		{
			foreach (IChoice c in containedChoices)
			{
				if (c.Name == name)
				{
					return c;
				}
			}
			return null;
		}

		public IEnumeration GetEnumeration(string name)
		{
			foreach (IEnumeration c in containedEnumerations)
			{
				if (c.Name == name)
				{
					return c;
				}
			}
			return null;
		}

		public ISequence GetSequence(string name)
		{
			foreach (ISequence c in containedSequences)
			{
				if (c.Name == name)
				{
					return c;
				}
			}
			return null;
		}

		public IDefault GetDefault(string name)
		{
			foreach (IDefault c in containedDefaults)
			{
				if (c.Name == name)
				{
					return c;
				}
			}
			return null;
		}

		public string Name => moduleName;

		public IObjectBase Parent => parent;

		public string Comment => comment;

		#endregion IModule Members

		#region ObjectRelation Members

		/// <summary>
		/// The checks run in the order choice, enumeration, default, sequence, so an item that
		/// implements several of these interfaces lands only in the first matching list. An
		/// accepted item that matches none still has its name recorded and still returns true, but
		/// no getter returns it.
		/// </summary>
		public override bool AddChild(IObjectBase item)
		{
			var retVal = base.AddChild(item);
			if (retVal)
			{
				var type = item as IChoice;
				if (type != null)
				{
					var choice = type;
					containedChoices.Add(choice);
					return retVal;
				}
				var type2 = item as IEnumeration;
				if (type2 != null)
				{
					var enumeration = type2;
					containedEnumerations.Add(enumeration);
					return retVal;
				}
				var type3 = item as IDefault;
				if (type3 != null)
				{
					var @default = type3;
					containedDefaults.Add(@default);
					return retVal;
				}
				var type4 = item as ISequence;
				if (type4 != null)
				{
					var sequence = type4;
					containedSequences.Add(sequence);
				}
			}
			return retVal;
		}

		/// <summary>
		/// Only name and comment are stored; every attribute, known or not, returns true so that
		/// the caller tests it for resolution.
		/// </summary>
		public override bool SetAttribute(string attributeName, string value)
		{
			if (attributeName == "name")
			{
				moduleName = value;
			}
			else if (attributeName == "comment")
			{
				comment = value;
			}
			return true;
		}

		#endregion ObjectRelation Members
	}
}
