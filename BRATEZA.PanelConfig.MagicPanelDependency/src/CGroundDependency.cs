/*
 * Keeps a ground node in step with its panel through each lifecycle hook: after addition, copy,
 * deletion, property update and load. Each hook looks up the enclosing "PANEL" node, calls its
 * CheckForSiType with a hook-specific set of flags, and then hands off to the base class. Most of
 * this panel work sits in try blocks that swallow or log errors, so the base handler is still
 * reached. Property updates also push changes to exported and imported copies. Before addition,
 * the parent device decides whether the SI number is zeroed or a label is assigned. Auto-increment
 * temporarily clears LocalScopeForAutoIncrement around the base call, and under a "TI13_BCMB"
 * parent on 2.7+ panels it refills the number itself.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using static BRATEZA.PanelConfig.Common.CExceptionLogger;
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CGroundDependency : CNodeDependency
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CGroundDependency"/> class.
        /// </summary>
        /// <param name="Env">The env.</param>
        public CGroundDependency(IEnvironment Env)
            : base(Env)
        {
        }

        /// <summary>
        /// Overridden OnAfterAddition
        /// </summary>
        /// <param name="oNewAddedNode"></param>
        /// <param name="oNewAddedTreeNode"></param>
        /// <param name="oDragDropEffects"></param>
        /// <returns></returns>
        public override bool OnAfterAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects)
        {
            // Any exception, including a failed cast of the "PANEL" lookup, is swallowed here so
            // that base OnAfterAddition still runs.
            try
            {
                CTreeNodePanel oPanelNode = (CTreeNodePanel)oNewAddedNode.SetSelectedTreeNode("PANEL", true);
                if (oPanelNode != null)
                {
                    // The flags (false, false, true) are the same on the addition, copy and
                    // property-update paths. Deletion passes true as the fifth argument and load
                    // passes true as the fourth.
                    oPanelNode.CheckForSiType(oNewAddedNode, string.Empty, string.Empty, false, false, true);
                }
            }
            catch
            {
            }
            return base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);
        }

        /// <summary>
        /// VidaOneFire-11247::CP-1::21-09-2021::For Ground, IDs will not be copied during Copy SI
        /// </summary>
        /// <param name="oCopiedNode"></param>
        /// <param name="oCopiedTreeNode"></param>
        /// <returns></returns>
        public override bool OnCopyOfMainNode(IConfigurationNode oCopiedNode, TreeNode oCopiedTreeNode)
        {
            try
            {
                // The copied node is re-checked against its panel in the same way as a newly added
                // node, before the base copy handling runs.
                CTreeNodePanel oPanelNode = (CTreeNodePanel)oCopiedNode.SetSelectedTreeNode("PANEL", true);
                if (oPanelNode != null)
                {
                    oPanelNode.CheckForSiType(oCopiedNode, string.Empty, string.Empty, false, false, true);
                }
            }
            catch
            {
            }
            return base.OnCopyOfMainNode(oCopiedNode, oCopiedTreeNode);
        }

        public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            // oPanel is declared outside the try so the second block can see it. If the lookup or
            // cast throws, it stays null and the connection-set cleanup is skipped.
            CTreeNodePanel oPanel = null;
            try
            {
                oPanel = (CTreeNodePanel)oNodeToBeDeleted.SetSelectedTreeNode("PANEL", true);
                // There is no null check before this call. A missing panel throws here, the empty
                // handler catches it, and oPanel stays null, so the next block does nothing.
                oPanel.CheckForSiType(oNodeToBeDeleted, string.Empty, string.Empty, false, true, true);
            }
            catch (Exception)
            {
            }

            try
            {
                if (oPanel != null)
                    new CSetConNodeDeletion(m_oEnv).OnDeletion(oNodeToBeDeleted, oNodeToBeDeleted.LinkedTreeNode, oPanel);
            }
            catch (Exception e)
            {
                // Unlike the first block, failures in the connection-set deletion are logged, with
                // this object's ToString as the source.
                WriteException(ToString(), e, false);
            }
            return base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
        }

        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode,
                                                  ArrayList oOldProperties)
        {
            // Only visible nodes are re-checked against the panel and have their connection sets
            // compared. The exported-node update below runs for hidden nodes too.
            if (oCurrentNode.Visible)
            {
                CTreeNodePanel oPanel = null;
                oPanel = (CTreeNodePanel)oCurrentNode.SetSelectedTreeNode("PANEL", true);
                if (oPanel != null)
                {
                    oPanel.CheckForSiType(oCurrentNode, string.Empty, string.Empty, false, false, true);
                }
                try
                {
                    // When no old property list is supplied, CheckForAllSets is not called at all.
                    if (oOldProperties != null)
                    {
                        var oCSetConNodeDeletion = new CSetConNodeDeletion(m_oEnv);
                        oCSetConNodeDeletion.CheckForAllSets(oCurrentNode, oOldProperties, true, false);
                    }
                }
                catch (Exception e)
                {
                    WriteException(ToString(), e, false);
                }
            }
            if (oCurrentNode is CExportableSi)
            {
                UpdateExportedNodeProperties(oCurrentNode as CExportableSi);
            }
            return base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
        }

        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            if (oCurrentNode.Visible)
            {
                CTreeNodePanel oPanel = null;
                oPanel = (CTreeNodePanel)oCurrentNode.SetSelectedTreeNode("PANEL", true);
                if (oPanel != null)
                {
                    // Load is the only hook passing true as the fourth flag. The base result is
                    // discarded and load always reports true.
                    oPanel.CheckForSiType(oCurrentNode, string.Empty, string.Empty, true, false, true);
                }
            }
            base.OnLoadFromSavedFile(oCurrentNode);
            return true;
        }

        /// <summary>
        /// Description    :This method also Updates the properties in the exported sounder node if any.
        /// </summary>
        /// <param name="oExportable"></param>
        private void UpdateExportedNodeProperties(CExportableSi oExportable)
        {
            // A node without a LinkedNode has no exported copy, so nothing is propagated.
            if (oExportable != null && oExportable.LinkedNode != null)
            {
                CReplicationOfMiscSis oRep = new CReplicationOfMiscSis(m_oEnv);

                CExportedSi oExported = oExportable.LinkedNode as CExportedSi;

                // The exported copy is refreshed first. Then every import target, indexed from 0
                // to ExportedToCount minus 1, receives the updated properties.
                oRep.UpdatedPropertiesInExportedNode(oExportable, true);

                for (int i = 0; i < oExported.ExportedToCount; i++)
                {
                    oRep.UpdatePropertiesInImportedNode(oExported.GetExportedTo(i), true);
                }
            }
        }

        /// <summary>
        /// Gets the generic si dependency.
        /// </summary>
        /// <returns>The generic si dependency.</returns>
        public CGenericSIDependency GetGenericSIDependency()
        {
            // A new instance is created on every call; nothing is cached.
            return new CGenericSIDependency(m_oEnv);
        }

        public override bool OnBeforeAddition(IConfigurationNode oNewAddedNode)
        {
            // The base result is what gets returned, whatever the parent-specific adjustments
            // below do.
            var bSucess = base.OnBeforeAddition(oNewAddedNode);
            IConfigurationNode oParentNode = oNewAddedNode.m_oParent;
            // Comparing with true lets a null parent fall through both branches, so a node without
            // a parent keeps the base defaults.
            if (oParentNode?.IsDevice(DeviceNodeName.Flm430I2M1) == true)
            {
                //57378 - 3.8::EXP::Aux Relay and Ground on FLM/FLM2 merged with Emergency Exit Strobe
                oNewAddedNode.SetPropertyValue(DevicePropertyName.SiNumber, "0");
            }
            else if (oParentNode?.IsDevice(DeviceNodeName.LsniTi13) == true)
            {
                AssignLabelforFPPGround(oNewAddedNode);
            }
            return bSucess;
        }

        private void AssignLabelforFPPGround(IConfigurationNode oNewAddedNode)
        {
            var sLabel = "";

            // Visible nodes are labelled with resource 94345, and hidden ones get an empty label,
            // both written to property 20003.
            if (oNewAddedNode.Visible)
                sLabel = m_oEnv.GetResource(94345);

            oNewAddedNode.SetPropertyValue(m_oEnv.GetResource(20003), sLabel);
        }

        /// <summary>
        /// DE8298-67365 - Not specifically required, even if this check is included here.
        /// But it is better to have this check here to parallel all other SI dependency to avoid auto increment default functionality.
        /// This is to override fire special handling of auto incr where admin node is not present.
        /// </summary>
        protected override bool OverRideDefaultAutoIncrFunctionality(IConfigurationNode oCurrentNode,
                                                                        string sPropertyName, int iStartsWith,
                                                                        int iEndsWith, string sUniqueFor,
                                                                        string sScopeOfUniqueness)
        {
            // The current scope flag is saved and forced to false for the base call, then restored
            // at 660. Later code, including the GetAllOfSpecificName argument, therefore sees the
            // caller's original value.
            bool bInitValue = LocalScopeForAutoIncrement;
            LocalScopeForAutoIncrement = false;
            bool bValue = base.OverRideDefaultAutoIncrFunctionality(oCurrentNode, sPropertyName, iStartsWith, iEndsWith,
                                                                    sUniqueFor, sScopeOfUniqueness);
            LocalScopeForAutoIncrement = bInitValue;

            // FIRE-103336: To override the default functionality of auto incr only for bcmb nodes in assignment of sub number
            if (m_oEnv.IsPanel_2_7_And_Above && oCurrentNode.m_oParent.GetNodeName() == "TI13_BCMB" && IncludeNonVisibleNodesInChecks)
            {
                var oAllCurrentNodes = new List<IConfigurationNode>();
                // The search scope comes from sScopeOfUniqueness. If no such ancestor is found,
                // the base result stands.
                IConfigurationNode oParentNode = m_oExtdHelperClass.SetSelectedTreeNode(oCurrentNode, sScopeOfUniqueness, null);
                if (oParentNode != null)
                {
                    CPropertyHolder_AutoIncr oAutoIncrProp = null;
                    string sAutoIncrName = string.Empty;
                    // Only properties 20005 and 20016 map to an auto-increment descriptor name.
                    // For any other property, sAutoIncrName stays empty.
                    if (sPropertyName == m_oEnv.GetResource(20005))
                        sAutoIncrName = "Auto_INCR_rr20005";
                    else if (sPropertyName == m_oEnv.GetResource(20016))
                        sAutoIncrName = "Auto_INCR_rr20016";
                    oAutoIncrProp = oCurrentNode.m_oDefaultNode.GetAutoIncrProperty(sAutoIncrName);
                    // With UniqueForNTM, candidates are all nodes of the type chosen by
                    // sUniqueFor. Otherwise candidates are nodes sharing this node's name.
                    if (oAutoIncrProp != null && oAutoIncrProp.UniqueForNTM)
                    {
                        string sCurrentNodeType = oCurrentNode.m_oDefaultNode.GetType(sUniqueFor);
                        CBasicHelperClass.GetAllOfSpecificType(oAllCurrentNodes, oParentNode, sCurrentNodeType, true, true);
                    }
                    else
                    {
                        string sCurrentNodeName = oCurrentNode.GetNodeName();
                        m_oExtdHelperClass.GetAllOfSpecificName(oAllCurrentNodes, oParentNode, sCurrentNodeName, true, !LocalScopeForAutoIncrement);
                    }
                    // The upper bound is passed before the lower bound. This matches the call in
                    // CGLTZoneDependency, which passes 60000 and then 1.
                    m_oExtdHelperClass.FillUpWithFirstAvailable(oCurrentNode, oAllCurrentNodes, sPropertyName, iEndsWith, iStartsWith);
                    // Once numbering has been filled here, true is returned regardless of what the
                    // base call returned.
                    bValue = true;
                }
            }

            return bValue;
        }
    }
}
