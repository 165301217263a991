/*
 * Resolves a "type" attribute once all objects exist. The attribute text becomes either one of the
 * shared base types or a choice, enumeration or sequence declared in the nearest enclosing module.
 * The result is stored on the object through ITypeReference.SetType. Unknown names, and a type
 * equal to the object's direct parent, raise ParserException.
 */
using System;

using Alrovik.Parser.ObjectModel;
using Alrovik.Parser.ObjectModel.Interfaces;

namespace Alrovik.Parser
{
    sealed class ResolveComplexType : IResolveItem
    {
        IRootObject rootObject;

        #region IResolveItem Members

        public string Tag
        {
            get { return "type"; }
        }

        public ResolveType Type
        {
            get { return ResolveType.ResolveComplexType; }
        }

        public bool Resolve(ResolveData data)
        {
            ITypeReference typeRef = data.currentObject as ITypeReference;
            if (typeRef != null)
            {
				// Base type names are checked first, so a module type named "uint", "sint" or
				// "string" can never be referenced this way.
				if (data.currentValue == ObjectFactory.UnsignedBaseType.Name)
                {
					typeRef.SetType(ObjectFactory.UnsignedBaseType);
                }
				else if (data.currentValue == ObjectFactory.SignedBaseType.Name)
                {
					typeRef.SetType(ObjectFactory.SignedBaseType);
                }
				else if (data.currentValue == ObjectFactory.StringBaseType.Name)
                {
					typeRef.SetType(ObjectFactory.StringBaseType);
                }
                else
                {
                    // lookup in current module

                    IObjectBase parent = data.currentObject.Parent;
                    // Walks up the parent chain to the closest module; if there is none, the loop
                    // ends with null and the type stays unset without an error.
                    while (parent != null)
                    {
                        if (parent as IModule != null)
                            break;
                        parent = parent.Parent;
                    }
                        
                    if (parent != null)
                    {
                        IModule module = parent as IModule;
                        IComplexDataObject complexType = null;

                        // try choice
                        complexType = module.GetChoice(data.currentValue);
                        if (complexType == null)
                        {
                            // next try enumeration
                            complexType = module.GetEnumeration(data.currentValue);
                            if (complexType == null)
                            {
                                // ok, last try sequence
                                complexType = module.GetSequence(data.currentValue);
                                if (complexType == null)
                                {
                                    throw new ParserException("Referencing unknown complex type: " + data.currentValue, data.currentObject);
                                }
                            }
                        }
                        if (complexType != null)
                        {
                            // Only the immediate parent is compared: for example, an element
                            // inside sequence S whose type is S is rejected.
                            if (complexType == data.currentObject.Parent)
                                throw new ParserException("Detected cyclic dependency: found element referencing its parent type.", data.currentObject);

                            // assign correct type to element that was not known during
                            // first parsing step.
                            typeRef.SetType(complexType);
                        }
                    }
                }
            }
            else
                throw new ParserException("null reference in given type", data.currentObject);

            return (true);
        }

        public IRootObject Root
        {
            set { rootObject = value; }
        }
        #endregion
    }
}
