/*
 * Handles tree events for imported SI nodes on top of the generic SI dependency. On a property
 * update, the linked node takes the exporting SI's name and is re-run through the dependency
 * manager. Deletion first clears fire-button and MTS references for city-tie SIs and removes a
 * linked printer node. It then unregisters the import from its export and resets every trigger or
 * condition that pointed at the SI, all before the base deletion runs. Display names and tooltips
 * are rebuilt from a dotted property and the exporting node. Loading from a file splits the local
 * ID into type, number and sub number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using System.Collections;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Service;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// m_oEnv, m_oEnumList, m_oHelperClass and DependencyManager are not declared here and come
    /// from the base class.
    /// </summary>
    public class CUsedSIDependency : CGenericSIDependency
    {
        /// <summary>
        /// Decides whether an SI type can be linked and sets the new linked node at the end of each
        /// property update.
        /// </summary>
        private CReplicationOfMiscSis m_oReplicationMisc;
        /// <summary>
        /// Shared instance from GetInstance that supplies the SiType and Scope property names used
        /// during deletion.
        /// </summary>
        private CCommonlyUsedResources m_oResources;
        /// <summary>
        /// Collects the networks of a group when the imports of an exported printer are removed.
        /// </summary>
        private CNetworkChecks m_oNetworkCheck;

        /// <summary>
        /// Property name of the local ID, resolved once in the constructor and read by deletion and
        /// file loading.
        /// </summary>
        private string m_sLocalIDProp = string.Empty;

        ///Constructor to initializing <b> UsedSIDependency </b>
        ///
        ///<param name="oEnv">oEnv Environment instance is used for getting the CConfigurator 
        ///class instance and CMagicPanel_2_8_Tree class instanceThrough the methods 
        ///GetResource() and GetValue()</param>
        ///
        public CUsedSIDependency(IEnvironment oEnv)
            : base(oEnv)
        {

            m_oReplicationMisc = new CReplicationOfMiscSis(oEnv);

            // The resource key is the property table offset plus the enum index, the same pattern
            // used for every property name in this class.
            m_sLocalIDProp = m_oEnv.GetResource(ResourceTabIds.ltProperty + (int)ProjectProperties.LocalID);
            m_oResources = CCommonlyUsedResources.GetInstance(m_oEnv);
            m_oNetworkCheck = new CNetworkChecks(m_oEnv);
        }

        /// <summary>
        /// override method to update used sis
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="oCurrentTreeNode"></param>
        /// <param name="oOldProperties"></param>
        /// <returns></returns>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            bool result = false;       
            // The base update runs first and its result is returned unchanged, whatever the
            // linked-node handling below does.
            result = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);

           
            // This cast sits outside any try block, so a node that is not a CImportedSi throws
            // InvalidCastException to the caller.
            CImportedSi oCurrentSi = (CImportedSi)oCurrentNode;

            // The SI number and type are read here only to be handed to the relinking step at the
            // end.
            string sSiNumber = oCurrentSi.GetPropertyValue(CommonlyUsedResources.SiNumber);
            string sSiType = oCurrentSi.GetPropertyValue(CommonlyUsedResources.SiType);

            // Only SIs that already have a linked node get their name synced; relinking below runs
            // either way.
            if (oCurrentSi.LinkedNode != null)
            {
                try
                {

                    ArrayList propertyList = new ArrayList();


                   string sOldExportedDisplayName = "";

                   // If ImportedFrom is null, the next line throws and the empty catch skips the
                   // whole name sync.
                   CExportableSi oOldExport = (CExportableSi)oCurrentSi.ImportedFrom;

                   string oExportedSiNumber = oOldExport.LinkedNode.GetPropertyValue(CommonlyUsedResources.SiNumber);
                   sOldExportedDisplayName = oOldExport.LinkedNode.GetPropertyValue(m_oEnv.GetResource(ResourceTabIds.ltProperty + (int)ProjectProperties.SIName));
                   // Snapshots the linked node's properties before the rename so the dependency
                   // manager receives them as the old values and can see what changed.
                   oCurrentSi.LinkedNode.CopyAllProperties(propertyList, null);

                   // The linked node takes the display name of the exporting SI's linked node.
                   oCurrentSi.LinkedNode.SetPropertyValue(m_oEnv.GetResource(ResourceTabIds.ltProperty + (int)ProjectProperties.SIName), sOldExportedDisplayName); 


                   ((CTreeNodePrinter)oCurrentSi.LinkedNode).LinkedNode = null;

                   // The back link to this SI is null during this call, so handlers of the linked
                   // node cannot reach this SI through it.
                   base.DependencyManager.OnUpdateOfProperties(oCurrentSi.LinkedNode, oCurrentSi.LinkedNode.LinkedTreeNode, propertyList);

                   ((CTreeNodePrinter)oCurrentSi.LinkedNode).LinkedNode = oCurrentSi;
                   // The back link is restored before the name refresh, so the refresh sees the
                   // full link again.
                   base.DependencyManager.UpdateDisplayNameOfNode(oCurrentSi.LinkedNode, oCurrentSi.LinkedNode.LinkedTreeNode);

                }
                catch { }
            }
      
             // Relinking depends only on the SI type, for example whether the replication helper
             // accepts it.
             if(m_oReplicationMisc.CanSiTypeBeLinked(sSiType))
             {
                m_oReplicationMisc.SetNewLinkedNodeForImportedSi(oCurrentSi, oCurrentNode, sSiType, sSiNumber);                

             }

            return result;
        }

        /// <summary>
        /// override method to check if used sis can be checked before deleted.
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="oCurrentTreeNode"></param>
        /// <returns></returns>
        public override bool IsDeletionCheckingOverridden(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            // Returns true for every node, so the deletion check is answered by DeletionPossible
            // below.
            return true;
        }

        /// <summary>
        /// override method to check if used sis can be deleted.
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="oCurrentTreeNode"></param>
        /// <returns></returns>
        public override bool DeletionPossible(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            // A fresh helper is created per call, and the answer comes entirely from
            // IsImportExportDeletable.
            CFBFCityTieHelper oCityTieHelper = new CFBFCityTieHelper(m_oEnv);
            return oCityTieHelper.IsImportExportDeletable(oCurrentNode); 
                    
        }

        /// <summary>
        /// Deletion runs in a fixed order: city-tie cleanup, then the linked printer node, then
        /// unregistering from the export, then resetting used triggers, then the base deletion, and
        /// last the removal of imports of an exported printer.
        /// </summary>
        public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            CImportedSi oDeletableSi = (CImportedSi)oNodeToBeDeleted;
            // The export is captured before RemoveExport runs, so the printer cleanup after the
            // base deletion still has it, whatever RemoveExport does to ImportedFrom.
            CExportedSi export = oDeletableSi.ImportedFrom;
            
            // Walks up to the enclosing NETWORK tree node. The as-cast gives null if that node is
            // not a CTreeNodeNetwork, and the panel node lists and UI state are read from it.
            CTreeNodeNetwork oNetwork = CExtendedHelperClass.SetSelectedTreeNode(oDeletableSi,"NETWORK") as CTreeNodeNetwork;

            // Only city-tie SIs have fire-button functions and MTS rules to clean up, and both
            // lookups compare against this SI's local ID.
            if (oDeletableSi.GetPropertyValue(m_oResources.SiType) == "MP_SI_CITYTIE")
            {
                
                String sLocalID= oDeletableSi.GetPropertyValue(m_sLocalIDProp);
                DeleteFBF100ExportedItems(oDeletableSi, oNetwork, sLocalID);

                // MTS rule cleanup runs only when the environment reports panel 2.17 or above.
                if (m_oEnv.IsPanel_2_17_And_Above)
                {
                    DeleteMtsRuleAndTransmittedSIitem(oDeletableSi, oNetwork, sLocalID);
                }
                               
            }

            // The property name is built here from the resource table rather than taken from
            // m_oResources.
            if (oDeletableSi.GetPropertyValue(m_oEnv.GetResource(ResourceTabIds.ltProperty + (int)ProjectProperties.SiType)) == "MP_SI_PRINTER"
                    && oDeletableSi.LinkedNode != null)
            {

                ((CTreeNodePrinter)oDeletableSi.LinkedNode).LinkedNode = null;
                bool bLoadUnload = false;
                // Deleting the linked node needs the panel UI loaded, so an unloaded panel is
                // loaded just for the delete.
                if (oNetwork.PanelNode.IsUILoaded == false)
                {
                    NodeControl.LoadUnloadNetwork(oNetwork.PanelNode, true, false);
                    bLoadUnload = true;
                }
                NodeControl.DeleteNode(oDeletableSi.LinkedNode);
                // The panel is unloaded again only if this method loaded it, which leaves it in
                // its earlier state.
                if (bLoadUnload == true)
                {
                    NodeControl.LoadUnloadNetwork(oNetwork.PanelNode, false, false);
                }
            }

            // Removes this import from the exporting SI's list so the export no longer refers to
            // it.
            if (oDeletableSi.ImportedFrom != null)
            {
                oDeletableSi.ImportedFrom.RemoveExport(oDeletableSi);
            }

            // Each node that referenced this SI is pointed back to a point subject with number 0.
            // For example, a TRIGGER_STATE ends with the MP_SI_POINT display value, SI number "0"
            // and sub number "0".
            for (int iIounter = 0; iIounter < oDeletableSi.UsedTriggersCount; iIounter++)
            {
                IConfigurationNode oUsedTrigger = oDeletableSi.GetUsedTrigger(iIounter);
                string sUsedTriggerName = oUsedTrigger.GetNodeName();

                if (sUsedTriggerName == "TRIGGER_STATE")
                {
                    oUsedTrigger.SetPropertyValue(CommonlyUsedResources.TriggerSubjectType, m_oEnumList.GetDisplayValue("MP_SI_POINT"));
                    oUsedTrigger.SetPropertyValue(CommonlyUsedResources.TriggerSiNumber, "0");
                    oUsedTrigger.SetPropertyValue(CommonlyUsedResources.TriggerSubNumber, "0");
                }
                else if (sUsedTriggerName == "CONDITION_STATE")
                {

                    oUsedTrigger.SetPropertyValue(CommonlyUsedResources.ConditionSubjectType, m_oEnumList.GetDisplayValue("MP_SI_POINT"));
                    oUsedTrigger.SetPropertyValue(CommonlyUsedResources.ConditionSiNumber, "0");
                    oUsedTrigger.SetPropertyValue(CommonlyUsedResources.ConditionSubNumber, "0");
                    oUsedTrigger.SetPropertyValue(CommonlyUsedResources.ConditionCompoundState, "MP_ET_NORMAL");
                }
                else if (sUsedTriggerName == "CONDITION_ELAPSE")
                {
                    // An elapse condition is not cleared itself; the trigger or condition nodes
                    // around it are reset instead.
                    SetElapseNodeToDefault(oUsedTrigger);
                }
                else if (sUsedTriggerName == "COUNTER")
                {
                    oUsedTrigger.SetPropertyValue(CommonlyUsedResources.Subject, m_oEnumList.GetDisplayValue("MP_SI_POINT"));
                    oUsedTrigger.SetPropertyValue(CommonlyUsedResources.SubjectNumber, "0");
                    oUsedTrigger.SetPropertyValue(CommonlyUsedResources.SubjectSubNumber, "0");
                }

                   // Display names are refreshed for every used trigger, including those whose
                   // node name matches none of the branches above.
                   base.DependencyManager.UpdateDisplayNameOfNode(oUsedTrigger, oUsedTrigger.LinkedTreeNode);

            }

              // The base deletion runs only after every reference to the SI has been reset.
              bool bReturn= base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);

                // For an exported printer, imports of the same export in other networks are
                // removed, and then this import itself.
                if (export != null && oNodeToBeDeleted != null && export.GetPropertyValue(m_oResources.SiType) == "MP_SI_PRINTER")
                {
                    DeleteAllNetworkPrinters(oDeletableSi, export);
                }

            return bReturn;
        }

        /// <summary>
        /// Scans the panel's FBF100 nodes and acts on the first whose fire-button input is the
        /// city-tie wildcard or this SI's local ID, then returns, so at most one node is handled. A
        /// wildcard match deletes the FBF only; a local-ID match also removes that node's button
        /// export.
        /// </summary>
        private void DeleteFBF100ExportedItems(CImportedSi oDeletableSi, CTreeNodeNetwork oNetwork, string sLocalID)
        {
            List<IConfigurationNode> panelFbfList = oNetwork.PanelNode.GetNodeNameList("FBF100");

            // Nothing happens when the panel has no FBF100 list or the SI has no export.
            if (panelFbfList != null && oDeletableSi.ImportedFrom != null)
            {
                foreach (IConfigurationNode node in panelFbfList)
                {
                    string sFBFProperty =         
                        node.GetPropertyValue(m_oEnv.GetResource(ResourceTabIds.ltProperty + (int)ProjectProperties.FireButtonFunctionInput));

                
                    if (sFBFProperty == "MP_SI_CITYTIE.*.*")
                    {       
                        ArrayList propertyList = new ArrayList();
                        oDeletableSi.ImportedFrom.LinkedNode.CopyAllProperties(propertyList, null);

                        CFBFCityTieHelper cityTieHelper = new CFBFCityTieHelper(m_oEnv);
                        cityTieHelper.CheckAndDeleteFBF(oDeletableSi);

                        return;
                    }
                    else if (sFBFProperty == sLocalID && sFBFProperty != "MP_SI_INVALID.*.*")
                    {
                        CFBFCityTieHelper obj = new CFBFCityTieHelper(m_oEnv);
                        obj.CheckAndDeleteFBF(oDeletableSi);
                        obj.RemoveButtonExport(node);        
                        return;
                    }

                }

            }
        }

        /// <summary>
        /// Works like the FBF100 cleanup but over S20 nodes whose connected node has trigger type
        /// FBF. It does not return on a match, so every matching S20 node is processed. Local-ID
        /// matches also remove the node's button export and its rules.
        /// </summary>
        private void DeleteMtsRuleAndTransmittedSIitem(CImportedSi oDeletableSi, CTreeNodeNetwork oNetwork, string sLocalID)
        {
            List<IConfigurationNode> MtsS20List = oNetwork.PanelNode.GetNodeNameList("S20");

            if (MtsS20List != null && oDeletableSi.ImportedFrom != null)
            {
                foreach (IConfigurationNode s20Node in MtsS20List)
                {
                    // S20 nodes without a connected logical or physical node are skipped by the
                    // null check below.
                    IConfigurationNode oS20SubNode = CMagicPanelSpecificHelperClass.GetConnectedLogicalOrPhysicalNode(s20Node,m_oEnv);

                    // The trigger type is compared by its saved value, not its display text.
                    if (oS20SubNode != null && CElementRelatedHelper.GetSaveValue(oS20SubNode, m_oEnv.GetResource(ResourceTabIds.ltProperty + (int)ProjectProperties.MtsTriggerType)) == "FBF")
                    {
                        string fbTriggerProperty = oS20SubNode.GetPropertyValue(m_oEnv.GetResource(ResourceTabIds.ltProperty + (int)ProjectProperties.FireButtonFunctionInput)).ToString();

                        if (fbTriggerProperty == "MP_SI_CITYTIE.*.*")
                        {
                            ArrayList propertyList = new ArrayList();
                            oDeletableSi.ImportedFrom.LinkedNode.CopyAllProperties(propertyList, null);

                            CFBFCityTieHelper cityTieHelper = new CFBFCityTieHelper(m_oEnv);
                            cityTieHelper.CheckAndDeleteFBF(oDeletableSi);
                        }
                        else if (fbTriggerProperty == sLocalID && fbTriggerProperty != "MP_SI_INVALID.*.*")
                        {
                            CFBFCityTieHelper obj = new CFBFCityTieHelper(m_oEnv);
                            obj.CheckAndDeleteFBF(oDeletableSi);
                            obj.RemoveButtonExport(s20Node);

                            obj.RemoveButtonRules(s20Node);
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Resets the trigger or condition nodes around an elapse condition. Any exception is
        /// swallowed, so the trigger loop in OnDeletion goes on with the next node.
        /// </summary>
        private void SetElapseNodeToDefault(IConfigurationNode oElapseNode)
        {
            IConfigurationNode oPreviousNode = null;
            IConfigurationNode oNextNode = null;

            try
            {
                // Fills oPreviousNode from the elapse node's own hidden sub nodes and oNextNode
                // from its parent's; either one stays null if nothing matches.
                SetNodesOfConditionElapse(oElapseNode, ref oPreviousNode, ref oNextNode);

                // Changing the new state to normal is wrong while using triggert input of type as user
                bool bChangeSubjecttype = true;
                // A following CONDITION_STATE with subject type MP_SI_USER keeps its subject type.
                // In that case SetToDefault sets its counter state to "ST_NO" instead.
                if (oNextNode != null && oNextNode.GetNodeName() == "CONDITION_STATE")
                {
                    String sInput = m_oHelperClass.GetSaveValue(CommonlyUsedResources.ConditionSubjectType, oNextNode);
                    if (sInput == "MP_SI_USER")
                        bChangeSubjecttype = false;
                }

                SetToDefault(oPreviousNode, true);
                SetToDefault(oNextNode, bChangeSubjecttype);

                // Clears the computed flag so the elapse node's display name is built again.
                oElapseNode.DisplayNameComputed = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// oNode2 becomes the first CONDITIONS or TRIGGERS node among the parent's non-visible sub
        /// nodes. oNode1 gets the same from the elapse node's own. Empty or null lists leave the
        /// ref arguments unchanged.
        /// </summary>
        private void SetNodesOfConditionElapse(IConfigurationNode oElapseNode, ref IConfigurationNode oNode1, ref IConfigurationNode oNode2)
        {
            string sMask = oElapseNode.GetPropertyValue(m_oEnv.GetResource(ResourceTabIds.ltProperty + (int)ProjectProperties.InterDayMask));
            if (oElapseNode.m_oParent.m_oNonVisibleSubNodes != null && oElapseNode.m_oParent.m_oNonVisibleSubNodes.Count > 0)
            {
                foreach (IConfigurationNode oNode in oElapseNode.m_oParent.m_oNonVisibleSubNodes)
                {
                    if (oNode.IsType("CONDITIONS") || oNode.IsType("TRIGGERS"))
                    {
                        oNode2 = oNode;
                        break;
                    }
                }
            }

            if (oElapseNode.m_oNonVisibleSubNodes != null && oElapseNode.m_oNonVisibleSubNodes.Count > 0)
            {
                foreach (IConfigurationNode oNode in oElapseNode.m_oNonVisibleSubNodes)
                {
                    if (oNode.IsType("CONDITIONS") || oNode.IsType("TRIGGERS"))
                    {
                        // oNode1 is the first CONDITIONS or TRIGGERS node among the non-visible
                        // sub nodes.
                        oNode1 = oNode;
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// A null node is ignored, and node names other than the listed ones are left untouched.
        /// </summary>
        private void SetToDefault(IConfigurationNode oNode, bool bChangeSubjecttype)
        {
            if (null != oNode)
            {
                string sNodeName = oNode.GetNodeName();

                // State and counter conditions lose their SI and sub numbers. The flag chooses
                // between a full reset to a normal point subject and only setting the counter
                // state to "ST_NO".
                if (sNodeName == "CONDITION_STATE" || sNodeName == "CONDITION_COUNTER")
                {
                    oNode.SetPropertyValue(CommonlyUsedResources.ConditionSiNumber, "0");
                    oNode.SetPropertyValue(CommonlyUsedResources.ConditionSubNumber, "0");

                    if (bChangeSubjecttype)
                    {
                        oNode.SetPropertyValue(CommonlyUsedResources.ConditionSubjectType, "MP_SI_POINT");
                        oNode.SetPropertyValue(CommonlyUsedResources.ConditionCompoundState, "MP_ET_NORMAL");
                    }
                    else
                    {
                        oNode.SetPropertyValue(m_oEnv.GetResource(ResourceTabIds.ltProperty + (int)ProjectProperties.ConditionCounterState), "ST_NO");
                    }
                }
                else if (sNodeName == "TRIGGER_COUNTER" || sNodeName == "TRIGGER_STATE")
                {
                    oNode.SetPropertyValue(CommonlyUsedResources.TriggerSiNumber, "0");
                    oNode.SetPropertyValue(CommonlyUsedResources.TriggerSubNumber, "0");
                    oNode.SetPropertyValue(CommonlyUsedResources.TriggerSubjectType, "MP_SI_POINT");
                    oNode.SetPropertyValue(CommonlyUsedResources.Trigger_NewState, "MP_ET_NORMAL");
                }
                else if (sNodeName == "TRIGGER_USER")
                {
                    // A user trigger only has the property named by this resource id reset to "0".
                    oNode.SetPropertyValue(m_oEnv.GetResource(64564), "0");
                }

                
            }
        }

        /// <summary>
        /// Builds the name from a dotted property with at least five parts, translating the third.
        /// For example "a.b.T.c.d" becomes the SI object name, a space, and "a.b.&lt;display of
        /// T&gt;.c.d". Any exception before or during this work falls back to the base
        /// implementation.
        /// </summary>
        public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            try
            {
                string[] propertyValue = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(70027)).Split('.');
                ISiTypeTranslator m_oSiTypes = (ISiTypeTranslator)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
                // An index beyond the split parts throws here and sends control to the base
                // fallback, before the tree text changes.
                string siType = m_oSiTypes.GetDisplayValue(propertyValue[2]);
                string sLocalID = propertyValue[0] + "." + propertyValue[1] + "." + siType + "." + propertyValue[3] + "." + propertyValue[4];
                string sNewName = m_oEnv.GetResource(ResourceTabIds.ltObjectNames + (int)ObjectNames.SI) + " " + sLocalID;

                // A failed cast also lands in the fallback before the name is set.
                CImportedSi oCurrentSI = (CImportedSi)oCurrentNode;

                


                oCurrentTreeNode.Text = sNewName;
                oCurrentNode.m_sDisplayName = sNewName;


                // Used triggers show this SI in their own names, so each is marked for
                // recomputation and refreshed through the dependency manager.
                for (int iTriggerCounter = 0; iTriggerCounter < oCurrentSI.UsedTriggersCount; iTriggerCounter++)
                {
                    IConfigurationNode oUsedTrigger = oCurrentSI.GetUsedTrigger(iTriggerCounter);
                    oUsedTrigger.DisplayNameComputed = false;

                    base.DependencyManager.UpdateDisplayNameOfNode(oUsedTrigger, oUsedTrigger.LinkedTreeNode);
                 }

                return true;
            }
            catch (Exception)
            {

            }

            return base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);

         }

        ///<summary>
        ///Override method to perform operation for serializing node
        ///</summary>
        ///
        ///<param name="oCurrentNode">the node loaded from the saved file</param>
        ///
        ///<returns>the result of the base implementation</returns>
        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            string sSiNumber = "";
            string sSiType = "";
            string sSubNumber = "";
            string sLocalId = "";

            // The local ID is read as "type.number.sub"; for example "MP_SI_POINT.12.3" gives type
            // MP_SI_POINT, number 12 and sub number 3. An ID with fewer than three parts throws
            // IndexOutOfRangeException, which is not caught here.
            sLocalId = oCurrentNode.GetPropertyValue(m_sLocalIDProp);

            sSiType = sLocalId.Split('.')[0];
            oCurrentNode.SetPropertyValue(CommonlyUsedResources.SiType, sSiType);
            sSiNumber = sLocalId.Split('.')[1];
            oCurrentNode.SetPropertyValue(CommonlyUsedResources.SiNumber, sSiNumber);
            sSubNumber = sLocalId.Split('.')[2]; 
            oCurrentNode.SetPropertyValue(CommonlyUsedResources.SubNumber, sSubNumber);

            return base.OnLoadFromSavedFile(oCurrentNode);
        }

        public override bool OnAfterDeletion(IConfigurationNode oParentCTreeNode)
        {

            // Adds nothing beyond the base behaviour.
            return base.OnAfterDeletion(oParentCTreeNode);
        }

        /// <summary>
        /// Removes imports of an exported printer from other networks, then deletes the given
        /// imported node in every case.
        /// </summary>
        private void DeleteAllNetworkPrinters(CImportedSi oCurrentImported, IConfigurationNode oExportedPrinter)
        {
            CTreeNodeNetwork oInActiveNetwork;

            CExportedSi oExport = oExportedPrinter as CExportedSi;
            // Both networks are found by walking up to the NETWORK node: one above the export, one
            // above the import.
            CTreeNodeNetwork oActiveNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oExport, "NETWORK");
            oInActiveNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oCurrentImported, "NETWORK");

            string sScopeExported = oExport.GetPropertyValue(m_oResources.Scope);

            ArrayList sNetworkNodeList = new ArrayList();

            // With group scope, every network in the importing network's group is searched.
            if (sScopeExported == SCOPE_OPTION.GROUP.ToString())
            {
                m_oNetworkCheck.GetNetworkNodesByScope(sNetworkNodeList, oInActiveNetwork, oInActiveNetwork.NetGroup, SCOPE_OPTION.GROUP.ToString(), false);
                foreach (CTreeNodeNetwork oDependantNetwork in sNetworkNodeList)
                {
                    List<IConfigurationNode> oUsedSis = oDependantNetwork.UsedSisAdmin.m_oSubNodes;
                    if (oUsedSis != null && oUsedSis.Count > 0)
                    {
                        for (int iCounter = 0; iCounter < oUsedSis.Count; iCounter++)
                        {
                            CImportedSi oCurrentUsedSi = oUsedSis[iCounter] as CImportedSi;
                            if (oCurrentUsedSi.ImportedFrom == oExport)
                            {
                                NodeControl.DeleteNode(oCurrentUsedSi);
                                // Only the first used SI per network that imports from this export
                                // is deleted.
                                break;
                            }

                        }
                    }
                }
            }

            // A network-scope export is handled like a group one only when the importing network
            // itself has group scope. Scope holds one value, so at most one of the two branches
            // runs.
            if (sScopeExported == SCOPE_OPTION.NETWORK.ToString() && oInActiveNetwork.Scope_SaveProperty == SCOPE_OPTION.GROUP.ToString())
            {
                m_oNetworkCheck.GetNetworkNodesByScope(sNetworkNodeList, oInActiveNetwork, oInActiveNetwork.NetGroup, SCOPE_OPTION.GROUP.ToString(), false);
                foreach (CTreeNodeNetwork oDependantNetwork in sNetworkNodeList)
                {
                    List<IConfigurationNode> oUsedSis = oDependantNetwork.UsedSisAdmin.m_oSubNodes;
                    if (oUsedSis != null && oUsedSis.Count > 0)
                    {
                        for (int iCounter = 0; iCounter < oUsedSis.Count; iCounter++)
                        {
                            CImportedSi oCurrentUsedSi = oUsedSis[iCounter] as CImportedSi;
                            if (oCurrentUsedSi.ImportedFrom == oExport)
                            {
                                NodeControl.DeleteNode(oCurrentUsedSi);
                                break;
                            }

                        }
                    }
                }
           
            }

            // The imported node itself is deleted last, after the imports in the dependent
            // networks.
            NodeControl.DeleteNode(oCurrentImported);

        }

        public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
        {
            // The base tooltip is computed first but overwritten below; only its return value is
            // passed on.
            bool result = base.OnUpdateOfToolTip(oCurrentNode);

            CImportedSi oCurrentImported = (CImportedSi)oCurrentNode;

            CExportedSi oExportedNode = null;
            CExportableSi oLinkedNode = null;
            string sToolTip = "";

            oExportedNode = oCurrentImported.ImportedFrom;

            if (oExportedNode != null)
            {
                oLinkedNode = oExportedNode.LinkedNode;

                // Without an export, or with a linked node that has no parent, the tooltip stays
                // empty.
                if (oLinkedNode != null && oLinkedNode.m_oParent != null)
                {

                    // ShowParentInfoInDisplayName is static and affects every node, so it is
                    // switched on only around this one ToString call.
                    CTreeNode.ShowParentInfoInDisplayName = true;
                    sToolTip = oLinkedNode.ToString();
                    CTreeNode.ShowParentInfoInDisplayName = false;
                    
                }

            }

            // Always overwrites the tooltip, with an empty string when no linked node qualified.
            oCurrentNode.m_sToolTip = sToolTip;

            return result;
        }

    }
}
