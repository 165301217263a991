/*
 * Resolves an "extends" attribute on a sequence by looking up another sequence of that name in the
 * same module and setting it as BaseSequence. An unknown name raises ParserException.
 */
using System;

using Alrovik.Parser.ObjectModel;
using Alrovik.Parser.ObjectModel.Interfaces;

namespace Alrovik.Parser
{
    sealed class ResolveExtension : IResolveItem
    {
        IRootObject rootObject;

        #region IResolveItem Members

        public string Tag
        {
            get { return "extends"; }
        }

        public ResolveType Type
        {
            get { return ResolveType.ResolveExtension; }
        }

        public bool Resolve(ResolveData data)
        {
            Sequence sequence = data.currentObject as Sequence;

            // Objects that are not Sequence, and sequences without a parent module, are passed
            // over, and the call still returns true.
            if (sequence != null)
            {
                IModule module = sequence.ParentModule;
                if (module != null)
                {
                    ISequence extension = module.GetSequence(data.currentValue);
                    if (extension != null)
                    {
                        sequence.BaseSequence = extension;
                    }
                    else
                        throw new ParserException("Sequence specified in 'extends' attribute is unknown: " + data.currentValue, data.currentObject);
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
