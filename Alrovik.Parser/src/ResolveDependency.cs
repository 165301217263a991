/*
 * Resolves a "depends" attribute by finding the named sibling element in the parent sequence and
 * storing it on the element as its Dependency. Resolution runs only after every object is built,
 * so the referenced sibling may appear later in the file.
 */
using System;

using Alrovik.Parser.ObjectModel;
using Alrovik.Parser.ObjectModel.Interfaces;

namespace Alrovik.Parser
{
    sealed class ResolveDependency : IResolveItem
    {
        #region IResolveItem Members

        public string Tag
        {
            get { return "depends"; }
        }

        public ResolveType Type
        {
            get { return ResolveType.ResolveDependency; }
        }

        public bool Resolve(ResolveData data)
        {
            IComplexDataObject complexData = data.currentObject.Parent as IComplexDataObject;
			
			// Objects whose parent is not a complex data type are skipped without error. A parent
			// that is complex but not a sequence is rejected.
			if (complexData != null)
			{
				ISequence sequence = complexData as ISequence;
				if (sequence != null)
				{
					IElement dependency = sequence.GetElement(data.currentValue);
					if (dependency != null)
					{
						// assign correct type to element that was not known during
						// first parsing step.
						Element currentObject = data.currentObject as Element;
						if (currentObject != null)
						{
							currentObject.Dependency = dependency;
						}
					}
					else
						throw new ParserException("Referenced element of 'depends' attribute not found: " + data.currentValue, data.currentObject);
				}
				else
					throw new ParserException("Elements in any other container than sequence must not use the 'depends' attribute", data.currentObject);
			}
            
            return (true);
        }

        public IRootObject Root
        {
            set { }
        }
        #endregion
    }
}
