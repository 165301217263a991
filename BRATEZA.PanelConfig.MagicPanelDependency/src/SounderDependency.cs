using System;
using BRATEZA.PanelConfig.Common;
using System.Windows.Forms;
using System.Data.Common;

/*
Version 1:
CMPv2.0_Ch6.1 Initial Version

Version 2:
CMPv2.0_Ch6.2:  Renamed to be consistent with PLBL tree, searched using VS2005
                after this small change took place, Functionality seemd to be broken.
                Modified according to configuration settings with LSN.
*/
namespace BRATEZA.PanelConfig.MagicPanelDependency {
    /// <summary>
    /// This class implements the function to be invoked for properties to be set automatically
    /// for the newly added sounder
    /// </summary>
    public class SounderDependency : CSensorDependency {
        /// <summary>
        /// To handle addition of sounder into configuration along with default properties which have dependencies on
        /// other properties
        /// </summary>
        /// <param name="oNewAddedNode">The node that has been added under the "oSelectedNode"</param>
        /// <param name="oNewAddedTreeNode">Newly added node in Configuration Tree View</param>
        /// <returns>Returns true
        /// Returns false if Dependency Manager does not do anything on this function
        /// </returns>
        public override bool OnAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode) {
            IConfigurationNode oConfigurationNode = oNewAddedNode;
            TreeNode oTreeNode = oNewAddedTreeNode;
            bool bResult = base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
            //CMPv2.6_9 2.540
            //Update Privilages
            UpdateAllowedAdministrationProperties(oNewAddedNode, true);
            return bResult;
        }
        public SounderDependency(IEnvironment environment) : base(environment) {

        }
    }//public class SounderDependency : CSensorDependency
}//namespace RAMV.PanelConfig.MagicPanelDependency
