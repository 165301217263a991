/*
 * Prepares and finishes additions of RAS nodes. Before an addition, it rewrites the repeat counts
 * of two shared sensor templates based on the added node's name. After a RAS_TMS_RB is added, it
 * nests the sensors on ports 1 to 5 under the port 0 sensor. After every addition, it records the
 * added tree node as the environment's new selected tree node. When a RAS_TMS_RB is copied, its
 * first sub-node is reset to port 0 and a property update is replayed for it.
 */
using System.Collections;
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;
using System.Windows.Forms;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CLSNiRASDependency_Panel_2_1 : CLSNiRASDependency
    {
        private IDefaultConfigurationNode Sensor1 { get { return m_oEnv.m_oDefaultNodesTable["RAS_SENSOR1"]; } }
        private IDefaultConfigurationNode Sensor2 { get { return m_oEnv.m_oDefaultNodesTable["RAS_SENSOR_TMS"]; } }
        public CLSNiRASDependency_Panel_2_1(IEnvironment Env) : base(Env)
        {
        }
        public override void SetAdditionParameters(IConfigurationNode oNewAddedNode)
        {
            var positionName = oNewAddedNode.GetNodeName();
            Sensor1.m_oDefaultProperties.AddOrUpdate(DefaultProperties.ppNoOfTimes, positionName == "RAS_TPS2" || positionName == "RAS_TTS2" ? "2" : "1");
            // A RAS_TMS_RB sets the RAS_SENSOR_TMS template count to 6, matching the six ports 0
            // to 5 that MoveRoomSensors searches; any other node sets 1.
            Sensor2.m_oDefaultProperties.AddOrUpdate(DefaultProperties.ppNoOfTimes, positionName == "RAS_TMS_RB" ? "6" : "1");
        }
        public override bool OnBeforeAddition(IConfigurationNode oNewAddedNode)
        {
            SetAdditionParameters(oNewAddedNode);
            base.OnBeforeAddition(oNewAddedNode);
            return true;

        }

        public override bool OnAfterAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode,
            DragDropEffects oDragDropEffects)
        {
            if (oNewAddedNode.GetNodeName()== "RAS_TMS_RB")
            {
                MoveRoomSensors(oNewAddedNode);
            }
            var returnResult = base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);
            // The old entry is removed first so the key holds only the tree node from this
            // addition.
            m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedTreeNode);
            m_oEnv.AttachObject(CEnvironmentClassKeys.NewSelectedTreeNode, oNewAddedTreeNode);
            return returnResult;

        }
        /// <summary>
        /// Moves the RAS_SENSOR_TMS nodes on ports 1 to 5 from directly under the RB to under the
        /// port 0 sensor, in both the node model and the tree view. Nothing changes when there is
        /// no port 0 sensor, when it already has sub-nodes, or when the RB has fewer than six
        /// sub-nodes, so a second call does nothing. Example: an RB holding sensors on ports 0 to 5
        /// ends with the port 0 sensor holding the other five.
        /// </summary>
        private void MoveRoomSensors(IConfigurationNode oRASTMSRB)
        {
            if (oRASTMSRB.m_iNoOfSubNodes>0)
            {
                var oRasTMSSensorForPort1Temp = m_oHelperClass.SearchForNode(true, false, false, new[] { "RAS_SENSOR_TMS" }, null, oRASTMSRB, new string[] { CommonlyUsedResources.Port }, new[] { "0" });
                if (oRasTMSSensorForPort1Temp != null && oRasTMSSensorForPort1Temp.m_iNoOfSubNodes == 0 && oRASTMSRB.m_iNoOfSubNodes >= 6)
                {
                    var oTreeView = (TreeView)m_oEnv.GetObject(CEnvironmentClassKeys.TreeViewKey);
                    var iPort = 1;
                    // Painting is suspended only when m_bSuppressPaintCalls is set, and EndUpdate
                    // below checks the same flag so the two calls stay paired.
                    if (m_bSuppressPaintCalls)
                    {
                        oTreeView.BeginUpdate();
                    }
                    while (iPort < 6)
                    {
                        var oRASTMSSensor = m_oHelperClass.SearchForNode(true, false, false, new[] { "RAS_SENSOR_TMS" }, null, oRASTMSRB, new string[]{CommonlyUsedResources.Port}, new[] { iPort.ToString() });
                        if (oRASTMSSensor != null)
                        {
                            var oTreeNode= oRASTMSSensor.LinkedTreeNode;
                            // The parent link, both sub-node lists and the tree nodes are all
                            // changed so model and view match; the tree move is skipped when the
                            // RB has no linked tree node.
                            oRASTMSSensor.m_oParent = oRasTMSSensorForPort1Temp;
                            oRASTMSRB.m_oSubNodes.Remove(oRASTMSSensor);
                            if (oRASTMSRB.LinkedTreeNode!=null)
                            {
                                oRASTMSRB.LinkedTreeNode.Nodes.Remove(oTreeNode);
                                oRasTMSSensorForPort1Temp.LinkedTreeNode.Nodes.Add(oTreeNode);
                            }
                            oRasTMSSensorForPort1Temp.m_oSubNodes.Add(oRASTMSSensor);
                            // Recomputes the display name after the move so it reflects the new
                            // parent.
                            m_oDependencyManager.UpdateDisplayNameOfNode(oRASTMSSensor,oRASTMSSensor.LinkedTreeNode);
                        }
                        iPort++;
                    }
                    SetFont(oRasTMSSensorForPort1Temp, true);
                    if (m_bSuppressPaintCalls)
                    {
                        oTreeView.EndUpdate();
                    }
                }

            }
        }
        
        /// <summary>
        /// For a copied RAS_TMS_RB, the first sub-node's port is forced to 0, and a property
        /// snapshot taken after that change is passed to OnUpdateOfProperties. Dependent updates
        /// therefore run for the sensor before the base copy handling.
        /// </summary>
        public override bool OnCopyOfMainNode(IConfigurationNode oCopiedNode, TreeNode oCopiedTreeNode)
        {
            if (oCopiedNode.GetNodeName() == "RAS_TMS_RB")
            {
                var sensor = oCopiedNode.m_oSubNodes[0];
                sensor.SetPropertyValue(CommonlyUsedResources.Port,"0");
                var oUpdatedProperties = new ArrayList();
                sensor.CopyAllProperties(oUpdatedProperties);
                m_oDependencyManager.OnUpdateOfProperties(sensor,sensor.LinkedTreeNode, oUpdatedProperties);
            }
            return base.OnCopyOfMainNode(oCopiedNode, oCopiedTreeNode);
        }
    }
}
