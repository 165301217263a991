/*
 * Prints the decoded data tree to the console as an indented outline, with containers shown as
 * bare names and leaves as "name: value". Export resets the entry count and starts the recursive
 * walk in WriteContainer. Containers named Entry are counted for TotalNumber.
 */
using System;
using Alrovik.BinaryCoder;


namespace HistoryTransformer
{
    sealed class ConsoleExport: IHistoryExport
    {
        /// <summary>
        /// Container name that counts as one history entry.
        /// </summary>
        const string entryContainerElement = "Entry";

        #region IHistoryExport Member

        public bool Export(IDataContainer dataContainer)
        {
            totalNumber = 0;
            string indent = "";
            WriteContainer(dataContainer, ref indent);
            return true;
        }


        /// <summary>
        /// Depth-first walk. The indent grows by two spaces before a child container is visited and
        /// those two characters are removed afterwards, so siblings print at the same depth; a
        /// grandchild of the root prints with four spaces. The container passed in is itself
        /// counted when it is named Entry.
        /// </summary>
        private void WriteContainer(IDataContainer dataContainer, ref string indent)
        {
            // count entries
            if (entryContainerElement == dataContainer.Name)
            {
                ++totalNumber;
            }
            // loop through all leaves
            foreach (IDataNode node in dataContainer.GetNodes())
            {
                IDataContainer container = node as IDataContainer;
                if (null != container)
                {
                    Console.WriteLine(indent + node.Name);
                    indent += "  ";

                    // container
                    WriteContainer(container, ref indent);
                    int indentLength = indent.Length;
                    indent = indent.Remove(indentLength - 2, 2);
                }
                else
                {
                    // single element
                    string value = node.ReadableString;
                    Console.WriteLine(indent + node.Name + ": " + value);
                }
            }
        }

        public string Name
        {
            get
            {
                return "Export to console";
            }
        }

        public uint TotalNumber
        {
            get
            {
                return totalNumber;
            }
        }
        #endregion


        uint totalNumber;
    }
}
