/*
 * Describes one built-in primitive type by a fixed name and BaseTypeE kind, with no parent, class
 * tag or comment. ObjectFactory keeps one shared instance per kind, and resolvers compare element
 * types against these instances by reference.
 */
using System;

using Alrovik.Parser.ObjectModel.Interfaces;

namespace Alrovik.Parser.ObjectModel
{
    sealed class BaseType : ObjectRelation, IBaseType
    {
        readonly string baseTypeName;
        readonly BaseTypeE baseType;

        public BaseType(string name, BaseTypeE type)
            : base ()
        {
            baseTypeName = name;
            baseType = type;
        }

        #region IBaseType Members

        public BaseTypeE Type
        {
            get { return baseType; }
        }

        public string ClassTag
        {
            get { return ""; }
        }

        public string Name
        {
            get { return baseTypeName; }
        }

        public IObjectBase Parent
        {
            get { return null; }
        }

        public string Comment
        {
            get { return ""; }
        }
        #endregion
    }
}
