/*
 * Models a choice container from the description file. The parser sets its name, class tag and
 * comment through SetAttribute and passes each parsed child to AddChild. Child elements are kept
 * in order of arrival and can be listed or found by name. ParentModule is the parent that was set,
 * but only when that parent is a module.
 */
using System.Collections.Generic;

using Alrovik.Parser.ObjectModel.Interfaces;

namespace Alrovik.Parser.ObjectModel
{
    sealed class Choice : ObjectRelation, IChoice
    {
        string classTag;
        string choiceName;
        string comment;
        readonly List<IElement> containedElements;

        public static string Tag { get{ return "choice";} }

        public Choice()
            : base ()
        {
            containedElements = new List<IElement>();
        }

        #region IChoice Members

        public IElement[] GetElements()
        {
            return (containedElements.ToArray());
        }

        /// <summary>
        /// Linear search that returns the first element with an equal name, or null when none
        /// matches.
        /// </summary>
        public IElement GetElement(string name)
        {
            foreach (IElement element in containedElements)
            {
                if (element.Name == name)
                    return (element);
            }

            return (null);
        }

        public IModule ParentModule
        {
            get { return (parent as IModule); }
        }

        public string ClassTag
        {
            get { return classTag; }
        }

        public string Name
        {
            get { return choiceName; }
        }

        public IObjectBase Parent
        {
            get { return parent; }
        }

        public string Comment
        {
            get { return comment; }
        }
        #endregion

        #region ObjecRelation overrides

        public override bool AddChild(IObjectBase item)
        {
            // The base class decides whether the child is accepted; on false nothing is recorded
            // here and the parser treats it as a duplicate child name and throws.
            bool retVal = base.AddChild(item);
            if (retVal)
            {
                // choice only contains elements
                IElement obj = item as IElement;

                if (obj != null)
                {
                    containedElements.Add(obj);
                }
            }

            return (retVal);
        }

        public override bool SetAttribute(string attributeName, string value)
        {
            // Unknown attribute names are ignored and true is always returned, so no choice
            // attribute is ever queued for the resolve phase.
            if (attributeName == "name")
                choiceName = value;
            else if (attributeName == "classTag")
                classTag = value;
            else if (attributeName == "comment")
                comment = value;
            
            return (true);
        }
        #endregion
    }
}
