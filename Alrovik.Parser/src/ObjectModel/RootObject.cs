/*
 * Sits at the top of the object tree and holds modules in insertion order. AddChild accepts only
 * items with unused names and lists only those that are modules; GetModule returns the first name
 * match or null, and GetModules copies the list.
 */
using System.Collections;

using Alrovik.Parser.ObjectModel.Interfaces;

namespace Alrovik.Parser.ObjectModel
{
	internal sealed class RootObject : ObjectRelation, IRootObject
	{
		private readonly ArrayList containedModules;

		public static string Tag => "alrovik";

		public RootObject()
		{
			containedModules = new ArrayList();
		}

		#region IRootObject Members

		public void Reset()
		{
			containedModules.Clear();
		}

		public IModule GetModule(string name)
		{
			foreach (IModule c in containedModules)
			{
				if (c.Name == name)
				{
					return c;
				}
			}
			return null;
		}

		public IModule[] GetModules()
		{
			return (IModule[])containedModules.ToArray(typeof(IModule));
		}

		#endregion IRootObject Members

		#region ObjectRelation Members

		public override bool AddChild(IObjectBase item)
		{
			var retVal = base.AddChild(item);
			if (retVal)
			{
				var module = item as IModule;
				if (module != null)
				{
					containedModules.Add(module);
				}
			}
			return retVal;
		}

		#endregion ObjectRelation Members

		#region IObjectBase Members

		/// <summary>
		/// An empty name and comment and a null parent mark this object as the top of the tree.
		/// </summary>
		public string Name => "";

		public IObjectBase Parent => null;

		public string Comment => "";

		#endregion IObjectBase Members
	}
}
