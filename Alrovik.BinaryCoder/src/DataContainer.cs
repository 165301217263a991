using System.Collections.Generic;

namespace Alrovik.BinaryCoder
{
    /// <summary>
    /// A node of the data tree holding the nodes decoded for one sequence, in decoding order.
    /// </summary>
    sealed class DataContainer : IDataContainer
    {
        private readonly string name;
        private readonly List<IDataNode> nodes = new List<IDataNode>();

        public DataContainer(string newName)
        {
            this.name = newName;
        }

        /// <summary>
        /// Appends a node after the ones already decoded.
        /// </summary>
        public void Add(IDataNode node)
        {
            this.nodes.Add(node);
        }

        #region IDataContainer Members

        public IDataNode[] GetNodes()
        {
            return this.nodes.ToArray();
        }

        public IDataNode GetDataNode(string nodeName)
        {
            foreach (IDataNode node in this.nodes)
            {
                if (node.Name == nodeName)
                {
                    return node;
                }
            }
            return null;
        }

        #endregion

        #region IDataNode Members

        public string Name
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// A container holds no value of its own.
        /// </summary>
        public string ValueAsString
        {
            get
            {
                return "";
            }
        }

        public string ReadableString
        {
            get
            {
                return this.ValueAsString;
            }
        }

        #endregion
    }
}
