using System;

namespace Alrovik.BinaryCoder
{
    /// <summary>
    /// Interface to a node of the data tree
    /// </summary>
    public interface IDataNode
    {
        /// <summary>
        /// Gets name of this node
        /// </summary> 
        string Name
        {
            get;
        }

        /// <summary>
        /// Gets the datas value as string
        /// </summary>
        string ValueAsString
        {
            // Choices and counts are resolved from this text, so numeric nodes must give invariant
            // digits.
            get;
        }

        /// <summary>
        /// Enumeration name when one applies, otherwise the same text as ValueAsString.
        /// </summary>
        string ReadableString
        {
            get;
        }
    }

    /// <summary>
    /// Interface to a single data element
    /// </summary>
    /// <typeparam name="TDataType"></typeparam>
    public interface IDataElement<TDataType>: IDataNode
    {
        /// <summary>
        /// Gets value of data element
        /// </summary>
        TDataType Value
        {
            get;
        }

        /// <summary>
        /// Gets inner type of data element
        /// </summary>
        Type InnerType
        {
            get;
        }
    }

    /// <summary>
    /// Interface to a data container with subnodes or other containers
    /// </summary>
    public interface IDataContainer: IDataNode
    {
        /// <summary>
        /// Gets an array of all nodes
        /// </summary>
        IDataNode[] GetNodes();

        /// <summary>
        /// Gets a data node
        /// </summary>
        IDataNode GetDataNode(string nodeName);
    }
}
