using System;
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.ConfigControl
{
    /// <summary>
    /// class which handles addition mechanism for remote keypad nodes
    /// </summary>
    public class CRemoteKeyPadAdjustments
    {
        /// <summary>
        /// Environment Interface object maintained
        /// </summary>
        private IEnvironment m_oEnv;

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="oEnv">Environment Object</param>
        public CRemoteKeyPadAdjustments(IEnvironment oEnv)
        {
            m_oEnv = oEnv;
        }

        /// <summary>
        /// Clean up method
        /// </summary>
        /// <param name="oNetwork">Network Node</param>
        /// <param name="oPanel">Panel Node</param>
        public void CleanUpConfig(CTreeNodeNetwork oNetwork, CTreeNodePanel oPanel)
        {
            try
            {
                // The value is read but not used; an exception from the property is ignored.
                IConfigurationNode oAddresingNode = oPanel.AddressAdminNode;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Method to show nodes based upon configuration
        /// default is HIDE
        /// </summary>
        /// <param name="oNetwork">Network Node</param>
        /// <param name="oPanel">Panel Node</param>
        public void ShowNodes(CTreeNodeNetwork oNetwork, CTreeNodePanel oPanel)
        {
            // The nodes are moved from the hidden list into the visible list, each placed right
            // after its anchor, which gives the order COUNTER_ADMIN, COUNTER_ADMIN_LIFE_TIME;
            // RIGHT_MANAGEMENT, SCHEDULER; Panel_Communication, ACTIVITYTEXTS.
            IConfigurationNode oParentNode = null;
            oParentNode = oPanel.LogicalGroupingNode;
            if (oParentNode != null)
            {
                IConfigurationNode oPrevious = null;
                IConfigurationNode oNode = null;
                // This result is overwritten by the next assignment.
                oPrevious = oParentNode.GetNode("PANEL_ADMINISTRATION");

                //data in counter_admin node in panel is -- COUNTER_ADMIN
                oPrevious = oParentNode.GetNode("COUNTER_ADMIN");
                oNode = oParentNode.GetNonVisibleNode("COUNTER_ADMIN_LIFE_TIME");
                Switch(ref oPrevious, oNode, oParentNode.m_oSubNodes, oParentNode.m_oNonVisibleSubNodes);

                oPrevious = oParentNode.GetNode("RIGHT_MANAGEMENT");
                oNode = oParentNode.GetNonVisibleNode("SCHEDULER");
                Switch(ref oPrevious, oNode, oParentNode.m_oSubNodes, oParentNode.m_oNonVisibleSubNodes);

                oPrevious = oParentNode.GetNode("Panel_Communication");
                // Without Panel_Communication, ACTIVITYTEXTS is anchored after SCHEDULER.
                if (oPrevious == null)
                    oPrevious = oNode;
                oNode = oParentNode.GetNonVisibleNode("ACTIVITYTEXTS");
                Switch(ref oPrevious, oNode, oParentNode.m_oSubNodes, oParentNode.m_oNonVisibleSubNodes);
            }
        }

        #region Switch
        /// <summary>
        /// Method to switch from 1 list to another
        /// </summary>
        /// <param name="oPrevious">Previous Configuration Node</param>
        /// <param name="oNode">Current Node</param>
        /// <param name="oTo">Configuration To</param>
        /// <param name="oFrom">Configuration From</param>
        private void Switch(ref IConfigurationNode oPrevious, IConfigurationNode oNode, List<IConfigurationNode> oTo, List<IConfigurationNode> oFrom)
        {
            // If the node is missing or the anchor is absent, nothing moves; an anchor not found
            // in oTo gives an index of -1, which inserts the node at the front.
            if ((oNode != null) && (oPrevious != null))
            {
                int nPos = oTo.IndexOf(oPrevious);
                oFrom.Remove(oNode);
                oTo.Insert(nPos + 1, oNode);
                // The anchor moves forward so the caller could chain further inserts after this
                // node.
                oPrevious = oNode;
            }
        }
        #endregion Switch

        /// <summary>
        /// Methos to hide nodes based upon configuration
        /// </summary>
        /// <param name="oNetwork">Network Node</param>
        /// <param name="oPanel">Panel Node</param>
        public void HideNodes(CTreeNodeNetwork oNetwork, CTreeNodePanel oPanel)
        {
            // This reverses ShowNodes, appending the nodes to the end of the hidden list; their
            // earlier hidden-list order is not restored.
            IConfigurationNode oParentNode = null;
            oParentNode = oPanel.LogicalGroupingNode;
            if (oParentNode != null)
            {
                IConfigurationNode oNode = null;

                oNode = oParentNode.GetNode("COUNTER_ADMIN_LIFE_TIME");
                Switch(oNode, oParentNode.m_oSubNodes, oParentNode.m_oNonVisibleSubNodes);

                oNode = oParentNode.GetNode("SCHEDULER");
                Switch(oNode, oParentNode.m_oSubNodes, oParentNode.m_oNonVisibleSubNodes);

                oNode = oParentNode.GetNode("ACTIVITYTEXTS");
                Switch(oNode, oParentNode.m_oSubNodes, oParentNode.m_oNonVisibleSubNodes);
            }
        }

        #region Switch
        /// <summary>
        /// Method to switch from 1 list to another
        /// </summary>
        /// <param name="oNode">Configuration Node</param>
        /// <param name="oFrom">Configuration From</param>
        /// <param name="oTo">Configuration To</param>
        private void Switch(IConfigurationNode oNode, List<IConfigurationNode> oFrom, List<IConfigurationNode> oTo)
        {
            // If the node is not visible, GetNode returns null and nothing changes, so calling
            // this twice is harmless.
            if (oNode != null)
            {
                oFrom.Remove(oNode);
                oTo.Add(oNode);
            }
        }
        #endregion Switch
    }
}
