/*
 * Fills in an element's size from its type once types are resolved. For an enumeration type, the
 * size comes from the matching enumeration in the enclosing module. For a base type, it comes from
 * the module's default for that type, and a size still zero afterwards is an error. Other types,
 * and objects outside any module, are left unchanged.
 */
using System;

using Alrovik.Parser.ObjectModel;
using Alrovik.Parser.ObjectModel.Interfaces;

namespace Alrovik.Parser
{
    sealed class ResolveSize : IResolveItem
    {
        IRootObject rootObject;

        #region IResolveItem Members

        public string Tag
        {
			get { return "size"; }
        }

        public ResolveType Type
        {
			get { return ResolveType.ResolveSize; }
        }

        public bool Resolve(ResolveData data)
        {
			IObjectBase parent = data.currentObject.Parent;
            while (parent != null)
            {
                if (parent as IModule != null)
                    break;
                parent = parent.Parent;
            }
                        
            if (parent != null)
            {
                // to resolve defaults we need the module
                IModule module = parent as IModule;
				IDefault[] defaults = module.GetDefaults();
				IEnumeration[] enumerations = module.GetEnumerations();
				
				Element element = data.currentObject as Element;
				if (element != null)
				{
					// check for enumerations
					if (element.Type is IEnumeration)
					{
						foreach (Enumeration enumeration in enumerations)
						{
							// Matched by reference, so only the very enumeration instance assigned
							// as the type counts; if none of the module's enumerations match, the
							// size is kept and no error is raised.
							if (element.Type == enumeration)
							{
								element.Size = enumeration.Size;
								break;
							}
						}
		            }
					else if (element.Type is IBaseType)
					{
	                	foreach (Default def in defaults)
	                	{
	                    	if (element.Type == def.Type)
	                    	{
	                        	// Found appropriate default value
	                        	element.Size = def.Size;
	                        	break;
	                    	}
	                	}
						
						// If size is still zero we found no default for the base type
						// Issue an error.
						if (element.Size == 0)
						{
							throw new ParserException("Size attribute of the Element: " + element.Name + " referring to a base type is missing and no appropriate default found.", data.currentObject);
						}
					}
				}
			}
            return (true);
        }

        public IRootObject Root
        {
            set { rootObject = value; }
        }
        #endregion
    }
}
