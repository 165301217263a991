/*
 * Models an enumeration: a named set of values with a declared size. The parser sets name, class
 * tag, size and comment through SetAttribute and hands each child to AddChild, which keeps the
 * children that are values. Values can then be found by name or by their numeric value, and
 * ResolveSize copies Size onto elements whose type is this enumeration.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Alrovik.Parser.ObjectModel.Interfaces;

namespace Alrovik.Parser.ObjectModel
{
    sealed class Enumeration : ObjectRelation, IEnumeration
    {
        string classTag;
        string enumerationName;
        uint size;
        readonly List<IValue> containedValues;
        string comment;

        public static string Tag { get{ return "enumeration";} }

        public Enumeration()
            : base ()
        {
            containedValues = new List<IValue>();
        }

        #region IEnumeration Members
        public uint Size
        {
            get { return size; }
        }

        public IValue[] GetValues()
        {
            return (containedValues.ToArray());
        }

        public IValue GetValueByString(string name)
        {
            foreach (IValue option in containedValues)
            {
                if (option.Name == name)
                    return (option);
            }

            return (null);
        }

        /// <summary>
        /// Matches on CurrentValue and returns the first hit, so if two values share a number only
        /// the earlier one is found; returns null when none matches.
        /// </summary>
        public IValue GetValue(int valueToCheck)
        {
            foreach (IValue value in containedValues)
            {
                if (value.CurrentValue == valueToCheck)
                    return (value);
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
            get { return enumerationName; }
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
            bool retVal = base.AddChild(item);
            // Only accepted children are examined, and accepted children that are not values are
            // left out of GetValues.
            if (retVal)
            {
                // enums should only contain values
                IValue obj = item as IValue;

                if (obj != null)
                {
                    containedValues.Add(obj);
                }
            }

            return (retVal);
        }

        public override bool SetAttribute(string attributeName, string value)
        {
            if (attributeName == "name")
                enumerationName = value;
            else if (attributeName == "classTag")
                classTag = value;
            else if (attributeName == "size")
            {
                // Parsed with invariant culture so the result does not depend on the machine's
                // locale; text such as "-1" or "abc" makes Convert throw, and that exception is
                // not caught here.
                NumberFormatInfo culture = NumberFormatInfo.InvariantInfo;
                size = Convert.ToUInt32(value, culture);
            }
            else if (attributeName == "comment")
                comment = value;
            
            return (true);
        }
        #endregion
    }
}
