/*
 * Holds the outcome of comparing two configuration nodes: both nodes, the kind of difference, and
 * a list of property names. The nodes and difference type are set through properties. The name
 * list is created by the constructor and exposed only by a getter, so names are added to that same
 * list rather than replacing it.
 */
using System.Collections;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;


namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CCompareResult
    {
        private IConfigurationNode oNode1;
        private IConfigurationNode oNode2;
        private CompareType oDifferenceType;
        private ArrayList oPropertyNames;

        public IConfigurationNode Node1
        {
            get
            {
                return oNode1;
            }
            set
            {
                oNode1 = value;
            }
        }

        public IConfigurationNode Node2
        {
            get
            {
                return oNode2;
            }
            set
            {
                oNode2 = value;
            }
        }

        public CompareType DifferenceType
        {
            get
            {
                return oDifferenceType;
            }
            set
            {
                oDifferenceType = value;
            }
        }

        /// <summary>
        /// Returns the live list, so a caller's changes show here; it returns null after Dispose.
        /// </summary>
        public ArrayList PropertyNames
        {
            get
            {
                return oPropertyNames;
            }
        }

        public CCompareResult()
        {
            oPropertyNames = new ArrayList();
        }

        /// <summary>
        /// Empties the list and then drops it, so PropertyNames is null from then on.
        /// </summary>
        public void Dispose()
        {
            oPropertyNames.Clear();
            oPropertyNames = null;
        }
    }
}
