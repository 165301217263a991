/*
 * Keeps an LSN NAC node's sub-nodes and line values in step with its properties. When
 * IsPanel_2_5_And_Above holds, loading sets the m_sRelay property from whether a zone sub-node
 * exists. Changing that property swaps the zone sub-node for a NAC_RELAY or back, deleting the
 * first connected device of the removed node. When IsPanel_2_7_And_Above holds, a changed value on
 * a four-wired device reruns CRVPCalculator for its assigned line. The results are written to the
 * line, its parent and the node at the line's physical address.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.CultureRelated;
using BRATEZA.PanelConfig.MagicPanelDependency;
using PanelViewCultures = BRATEZA.PanelConfig.Common.CultureRelated.PanelViewCultures;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CLsnNacDependency : CSensorDependency
    {
        /// <summary>
        /// Name of the property that chooses between a relay and a zone sub-node; it is resolved
        /// once in the constructor.
        /// </summary>
        private string m_sRelay;
        CEnumsTranslater m_oEnumsTranslator;
        public CLsnNacDependency(IEnvironment Env) : base(Env)
        {
            m_sRelay = m_oEnv.GetResource(90942); ;
            m_oEnumsTranslator = new CEnumsTranslater(m_oEnv);
            // Addition and deletion services come from the environment, so property updates can
            // add and force-delete sub-nodes.
            m_oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
            m_oDeletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
        }
        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            // ST_YES is stored when neither LSN_NAC_Zone nor LSN_NAC_Zone_Monitored exists, and
            // ST_NO when either does; this happens before the base load runs.
            if (m_oEnv.IsPanel_2_5_And_Above)
            {
                string sRelay = "ST_NO";
                IConfigurationNode oNode = oCurrentNode.GetNode("LSN_NAC_Zone") ?? oCurrentNode.GetNode("LSN_NAC_Zone_Monitored");
                if (oNode == null)
                {
                    sRelay = "ST_YES";
                }
                oCurrentNode.SetPropertyValue(m_oEnv.GetResource(90942), sRelay);

            }
            return base.OnLoadFromSavedFile(oCurrentNode);
        }
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            bool bResult=base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
            if (m_oEnv.IsPanel_2_5_And_Above)
            {
                // The old value is translated with the resource-named enum type before the
                // comparison, so it is in the same form that GetSaveValue returns. Example: an old
                // ST_NO with a save value of ST_YES replaces the zone with a relay.
                var sOldResult = oOldProperties[oCurrentNode.GetPropertyPosition(m_sRelay)].ToString();
                var sTripType = m_oEnv.GetResource(91000);
                sOldResult = m_oEnumsTranslator.TranslateEnums(sOldResult, sTripType);
                var sSaveValue = m_oHelperClass.GetSaveValue(m_sRelay, oCurrentNode);
                if (sOldResult != sSaveValue)
                {
                    // Switching to ST_YES deletes the zone sub-node and the first device connected
                    // to it, then adds a new NAC_RELAY at index 0.
                    if (sSaveValue == "ST_YES")
                    {
                        IConfigurationNode oNodeToBeDeleted = oCurrentNode.GetNode("LSN_NAC_Zone") ?? oCurrentNode.GetNode("LSN_NAC_Zone_Monitored");
                        if (oNodeToBeDeleted != null)
                        {
                            var lstDeviceNode = new List<IConfigurationNode>();
                            CMagicPanelSpecificHelperClass.GetConnectedNodes(oNodeToBeDeleted, lstDeviceNode, m_oEnv);
                            if (lstDeviceNode.Count > 0)
                            {
                                var oConfigurationNode = lstDeviceNode[0];
                                NodeControl.DeleteNode(oConfigurationNode);
                            }
                            m_oDeletion.ForcedDeleteNode(oNodeToBeDeleted, oNodeToBeDeleted.LinkedTreeNode);
                        }
                        var oRelay = m_oEnv.NodeCreator.CreateNode("NAC_RELAY");
                        
                        m_oAddition.AddNodes(oCurrentNode, oCurrentTreeNode, oRelay, 0, DragDropEffects.None, false);
                    }
                    else
                    {
                        // Any other save value removes the NAC_RELAY and its first connected
                        // device, then adds a plain LSN_NAC_Zone at index 0; a monitored zone is
                        // not recreated here.
                        var oNacRelay = oCurrentNode.GetNode("NAC_RELAY");
                        if (oNacRelay != null)
                        {
                            var lstDeviceNode = new List<IConfigurationNode>();
                            CMagicPanelSpecificHelperClass.GetConnectedNodes(oNacRelay, lstDeviceNode, m_oEnv);
                            if (lstDeviceNode.Count > 0)
                            {
                                var oConfigurationNode = lstDeviceNode[0];
                                NodeControl.DeleteNode(oConfigurationNode);
                            }
                            m_oDeletion.ForcedDeleteNode(oNacRelay, oNacRelay.LinkedTreeNode);
                        }
                        var oOrNode = m_oEnv.NodeCreator.CreateNode("LSN_NAC_Zone");
                        
                        m_oAddition.AddNodes(oCurrentNode, oCurrentTreeNode, oOrNode, 0, DragDropEffects.None, false);
                    }

                }
            }
            if (m_oEnv.IsPanel_2_7_And_Above)
            {
                // Only four-wired devices carry line values. The MP_SI_ANY entry is looked up
                // whenever LSNDevices is non-empty.
                if (oCurrentNode.m_oDefaultNode.LSNDevices.Count > 0 && oCurrentNode.m_oDefaultNode.LSNDevices["MP_SI_ANY"].IsFourWired)
                {
                    var oLine=oCurrentNode.AssignedLine;
                    if (oLine!=null)
                    {
                        int iRVPIndex = oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(91291));
                        // Recalculation runs only when the old value at this position is non-null
                        // and differs from the current one.
                        if (oOldProperties[iRVPIndex] != null && oOldProperties[iRVPIndex].ToString() != oCurrentNode.GetPropertyValue(iRVPIndex))
                        {
                            var oRVP = new CRVPCalculator(m_oEnv);
                            var oController = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode,"PANEL");
                            var physicalAddress = oLine.GetPropertyValue(m_oEnv.GetResource(91251));
                            var oSelectedNode = oRVP.GetNodeFromPhysicalAddress(physicalAddress, oController);
                            var suppliedDevices = oLine.GetValueOfKey("Assigned_4W") as ArrayList;
                            if (oSelectedNode != null && suppliedDevices != null)
                            {
                                oRVP.CalculateValues(suppliedDevices, oSelectedNode,false);
                            }

                            // The creep maximum is stored on the line as a key and rounded up on
                            // its parent; for example, 2.3 is written as "3". These writes happen
                            // even when no node or supplied-device list was found.
                            oLine.AddNewKeyValue("creep", oRVP.CreepIMax);
                            oLine.m_oParent.SetPropertyValue(m_oEnv.GetResource(90917), Math.Ceiling(oRVP.CreepIMax).ToString(PanelViewCultures.DefaultCulture));

                            if (oSelectedNode != null)
                            {
                                // The R, V and P results go to the node at the line's physical
                                // address, formatted with the default culture.
                                oSelectedNode.SetPropertyValue(m_oEnv.GetResource(91256), oRVP.R.ToString(PanelViewCultures.DefaultCulture));
                                oSelectedNode.SetPropertyValue(m_oEnv.GetResource(91257), oRVP.V.ToString(PanelViewCultures.DefaultCulture));
                                oSelectedNode.SetPropertyValue(m_oEnv.GetResource(91258), oRVP.P.ToString(PanelViewCultures.DefaultCulture));
                            }
                        }
                    }
                }


            }
            return bResult;
        }
    }
}
