/*
 * Collects deferred attribute references during object creation and dispatches them to resolvers
 * afterwards. AddData tags each entry with the resolver whose Tag equals the attribute name.
 * Resolve then runs the entries in the order they were added. A resolver that reads state set by
 * another, such as ResolveSize reading an element's type, therefore depends on that entry being
 * queued earlier.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Alrovik.Parser.ObjectModel;
using Alrovik.Parser.ObjectModel.Interfaces;

namespace Alrovik.Parser
{
    sealed class ResolveManager
    {
        readonly List<ResolveData> resolveData;
        readonly Hashtable resolveItems;
        readonly IRootObject rootObject;

        public ResolveManager(IRootObject root)
        {
            rootObject = root;
            resolveData = new List<ResolveData>();
            resolveItems = new Hashtable();
            Register (new ResolveDependency ());
            Register (new ResolveComplexType ());
            Register (new ResolveExtension ());
			Register (new ResolveSize ());
            Register (new ResolveString());
        }

        public void Register(IResolveItem item)
        {
            // Registration is keyed by resolver type and the first one wins; a later resolver of
            // the same type is ignored.
            if (resolveItems.Contains(item.Type))
                return;
            item.Root = rootObject;
            resolveItems.Add(item.Type, item);
        }
		
        public void AddData(ResolveData data)
        {
			foreach (IResolveItem item in resolveItems.Values)
			{
				if (item.Tag == data.typeName)
				{
					data.type = item.Type;
					break;
				}
			}
			resolveData.Add(data);
        }

        public void Resolve()
        {
            foreach (ResolveData data in resolveData)
            {
                IResolveItem resolver = resolveItems[data.type] as IResolveItem;
                if (resolver != null)
                {
                    resolver.Resolve(data);
                }
            }
        }
    }
}
