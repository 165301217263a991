using System;
using System.Collections;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using PanelDB = BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary> Implements the dependency class for the @REPLICATION categeory node</summary>
    public class CReplicationDependency : CNodeDependency
    {
        private string m_sScopeProp = string.Empty;
        private string m_sLocalIdProp = string.Empty;
        private string m_sGlobalIDProp = string.Empty;
        private string m_sDescriptionProp = string.Empty;
        /// <summary> Constructor to initialise the local variables</summary>
        /// <param name="oEnv"> Current environment</param>
        public CReplicationDependency( IEnvironment oEnv )
            : base( oEnv )
        {
            m_sScopeProp = m_oEnv.GetResource( (int)UniqueStringIDs.Strings.SCOPE_ID );
            m_sLocalIdProp = m_oEnv.GetResource( (int)UniqueStringIDs.Strings.LOCALID_COUNTER_PATTERN_ID );
            m_sGlobalIDProp = m_oEnv.GetResource( (int)UniqueStringIDs.Strings.GLOBALID_COUNTER_PATTERN_ID );
            m_sDescriptionProp = m_oEnv.GetResource( (int)UniqueStringIDs.Strings.DESCRIPTION_TEXT_ID );
        }
        /// <summary>
        /// Updates the Icon of the treeview node depending upon the scope defined in the property grid .
        /// </summary>
        /// <param name="oReplicatedNode">
        /// the replicated node for which the images are to be updated.
        /// </param>
        private void UpdateTreeViewIcons( PanelDB.CTreeNodeExportedCounter oReplicatedNode )
        {
            try
            {
                // Only the exact scope value "NETWORK" gets the network icon; any other value,
                // including empty, gets the panel-specific icon.
                if ( oReplicatedNode.GetPropertyValue( m_sScopeProp ) == "NETWORK" )
                {
                    oReplicatedNode.LinkedNode.UiImageIndex = (int)PanelDatObjectsIcon.NETWORK_REPLICATED;
                }
                else
                {
                    oReplicatedNode.LinkedNode.UiImageIndex = (int)PanelDatObjectsIcon.NETWORK_REPLICATED_PANEL_SPECIFIC;
                }
            }
            catch ( System.Exception )
            {
                //;exception ignored in order to continue further setups
            }
        }

        /// <summary>
        /// update the replicated node properties with the counter node.
        /// </summary>
        /// <param name="oReplicatedNode">the replicated node for which the properties are to be updated.</param>
        public void UpadateReplicatedNodeProperties( PanelDB.CTreeNodeExportedCounter oReplicatedNode )
        {
            // Description and global ID are copied from the linked source counter, so LinkedNode
            // must be set before this call.
            oReplicatedNode.SetPropertyValue( m_sDescriptionProp, oReplicatedNode.LinkedNode.GetPropertyValue( m_sDescriptionProp ) );
            oReplicatedNode.SetPropertyValue( m_sGlobalIDProp, GetGlobalID( (PanelDB.CTreeNodeCounter)oReplicatedNode.LinkedNode ) );
            UpdateTreeViewIcons( oReplicatedNode );
        }
        /// <summary> Handler too be called when a property value is modified</summary>
        /// <param name="oCurrentNode"> node in question</param>
        /// <param name="oCurrentTreeNode"> tree node in question</param>
        /// <param name="oOldProperties"> arraylist of old properties</param>
        /// <returns> a boolean indicating whether the update has completed successfully</returns>
        public override bool OnUpdateOfProperties( IConfigurationNode oCurrentNode, 
            TreeNode oCurrentTreeNode, ArrayList oOldProperties )
        {
            int iGlobalIDPos = oCurrentNode.GetPropertyPosition( m_sGlobalIDProp );
            int iDescriptionPos = oCurrentNode.GetPropertyPosition( m_sDescriptionProp );
            // A position of 0 is treated as absent, so a global ID or description stored at index
            // 0 would skip every update below.
            if ( ( iGlobalIDPos > 0 ) && ( iDescriptionPos > 0 ) && ( oOldProperties != null ) )
            {
                string sGlobalID = oCurrentNode.GetPropertyValue( iGlobalIDPos );
                string sDescription = oCurrentNode.GetPropertyValue( iDescriptionPos );

                PanelDB.CTreeNodeExportedCounter oReplicatedNode = ( PanelDB.CTreeNodeExportedCounter ) oCurrentNode;

                UpdateTreeViewIcons( oReplicatedNode );

                //When packages are edited remove the used counter and its corresponding node.
                ArrayList oUsedCounters = oCurrentNode.GetValueOfKey( "USED_COUNTER" ) as ArrayList;
                if ( oUsedCounters != null )
                {
                    // Each used counter is delinked from this replicated node before it is
                    // deleted, so no copy is left pointing at a removed node.
                    foreach ( PanelDB.CTreeNodeImportedCounter oUsedCounter in oUsedCounters )
                    {
                        oReplicatedNode.DelinkImportedCounter( oUsedCounter );
                        base.NodeControl.DeleteNode( oUsedCounter );
                    }
                }
                // The key is removed even when it held no list, so the used-counter list never
                // survives past one property update.
                oCurrentNode.RemoveKeyValue( "USED_COUNTER" );

                // Copies are only pushed when the global ID or description really changed;
                // oOldProperties is indexed by the same positions, so it must line up with the
                // node's current property order.
                if ( ( sGlobalID != oOldProperties[iGlobalIDPos].ToString() ) ||
                     ( sDescription != oOldProperties[iDescriptionPos].ToString() ) )
                {
                    //check for linked properties
                    if ( oReplicatedNode.ExportedTo != null )
                    {
                        // BeginUpdate and EndUpdate are paired under the same flag so the tree
                        // redraws once after all copies are renamed and re-sorted; an exception
                        // thrown inside the loop would skip EndUpdate.
                        if ( !CNodeDependency.SurpressBeginEndUpdateCalls ) ( base.PanelView.PanelTreeView as TreeView ).BeginUpdate();
                        foreach ( PanelDB.CTreeNodeImportedCounter oImportedCounter in oReplicatedNode.ExportedTo )
                        {
                            // The enclosing network of each copy is looked up so that network's
                            // imports node can be re-sorted after the description changes the
                            // display name.
                            PanelDB.CTreeNodeNetwork oNetwork = ( PanelDB.CTreeNodeNetwork ) CExtendedHelperClass.SetSelectedTreeNode( oImportedCounter, "NETWORK", true );
                            oImportedCounter.SetPropertyValue( m_sGlobalIDProp, sGlobalID );
                            oImportedCounter.SetPropertyValue( m_sDescriptionProp, sDescription );
                            // The copy's own linked node gets the description but not the global
                            // ID.
                            if ( oImportedCounter.LinkedNode != null )
                            {
                                oImportedCounter.LinkedNode.SetPropertyValue( m_sDescriptionProp, sDescription );

                                base.DependencyManager.UpdateDisplayNameOfNode( oImportedCounter.LinkedNode, oImportedCounter.LinkedNode.LinkedTreeNode );
                            }
                            base.DependencyManager.UpdateDisplayNameOfNode( oImportedCounter, oImportedCounter.LinkedTreeNode );
                            if ( oNetwork != null )
                            {
                                // Re-sorted once per copy, so a network holding several copies is
                                // sorted several times.
                                base.Addition.SortNodes( oNetwork.ImportsAdminNode as IConfigurationNode, true, 
                                    string.Empty, false, false, string.Empty );
                            }
                        }
                        if ( !CNodeDependency.SurpressBeginEndUpdateCalls ) ( base.PanelView.PanelTreeView as TreeView ).EndUpdate();
                    }


                }
            }
            return base.OnUpdateOfProperties( oCurrentNode, oCurrentTreeNode, oOldProperties );
        }

        /// <summary>
        /// Gets the GlobalId of the given node
        /// If the given node is a local counter the GlobalId is computed and returned.
        /// In the case of a replicated counter the value is retrieved from the GlobalId property grid value
        /// </summary>
        /// <param name="oNodeInQuestion">The node for which GlobalId is required</param>
        /// <returns>string containing GlobalId</returns>
        private string GetGlobalID( PanelDB.CTreeNodeCounter oNodeInQuestion )
        {
            string sGlobalID = string.Empty;
            if ( oNodeInQuestion.IsLocalCounter )
            {
                PanelDB.CTreeNodePanel oPanel = ( PanelDB.CTreeNodePanel ) CExtendedHelperClass.SetSelectedTreeNode( oNodeInQuestion, "PANEL", true );
                // A local counter's global ID is built from the owning panel, e.g. NetGroup 3,
                // NetNode 12 and local ID 7 give "3.12.COUNTER.7.0"; a panel ancestor is assumed,
                // otherwise the cast result is null and this throws.
                sGlobalID = oPanel.NetGroup.ToString() + "." + oPanel.NetNode.ToString() + ".COUNTER";
                sGlobalID += "." + oNodeInQuestion.GetPropertyValue( m_oEnv.GetResource( (int)UniqueStringIDs.Strings.LOCALID_COUNTER_ID ) ) + ".0";
            }
            else
            {
                // Non-local counters keep the global ID already stored in their own property.
                sGlobalID = oNodeInQuestion.GetPropertyValue( m_sGlobalIDProp );
            }
            return sGlobalID;
        }
        /// <summary> Handler to be called when displayname of the node is being calculated</summary>
        /// <param name="oCurrentNode"> node in question</param>
        /// <param name="oCurrentTreeNode"> tree node in question</param>
        /// <returns> a boolean indicating whether displayname was updated</returns>
        public override bool UpdateDisplayNameOfNode( IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode )
        {
            // Only forwards to the base class; no replication-specific naming is added.
            return base.UpdateDisplayNameOfNode( oCurrentNode, oCurrentTreeNode );
        }

        /// <summary>
        /// Deletes all the exported counters given specific conditions.
        /// </summary>
        /// <param name="oExportedsAdmin"> The export admin.</param>
        /// <param name="bConfigDumpMode"> if <c>true</c> [b configuration dump mode].</param>
        /// <param name="bPreserveExportedTo"> if <c>true</c> [b preserve exported to].</param>
        public void DeleteAllExportedCounters( IConfigurationNode oExportedsAdmin, bool bConfigDumpMode, bool bPreserveExportedTo )
        {
            PanelDB.CTreeNodeExportedCounter oExportedCounter = null;

            PanelDB.CTreeNodeNetwork oNetwork = ( PanelDB.CTreeNodeNetwork ) CExtendedHelperClass.SetSelectedTreeNode( oExportedsAdmin, "NETWORK", true );

            if ( oExportedsAdmin.m_oSubNodes != null )
            {
                // Each DeleteNode call is expected to remove the counter from m_oSubNodes; the
                // loop always takes index 0 and only ends when the collection is empty, so a
                // delete that left the node in place would loop forever.
                while ( oExportedsAdmin.m_oSubNodes.Count > 0 )
                {
                    oExportedCounter = ( PanelDB.CTreeNodeExportedCounter ) oExportedsAdmin.m_oSubNodes[0];

                    // Only in configuration dump mode are the source link and the copy
                    // back-references cleared before deletion; otherwise DeleteNode alone handles
                    // the counter.
                    if ( bConfigDumpMode )
                    {
                        if ( oExportedCounter.LinkedNode != null )
                        {
                            oNetwork.RemoveExportedCounter( oExportedCounter.LinkedNode );
                            // Both directions of the link are cleared so neither side keeps a
                            // reference to the other after deletion.
                            oExportedCounter.LinkedNode.LinkedNode = null;
                            oExportedCounter.LinkedNode = null;
                        }
                        // Copies keep existing but lose ImportedFrom, so they are no longer tied
                        // to the deleted counter.
                        if ( bPreserveExportedTo && oExportedCounter.ExportedTo != null )
                        {
                            foreach ( PanelDB.CTreeNodeImportedCounter oImportedCounter in oExportedCounter.ExportedTo )
                            {
                                oImportedCounter.ImportedFrom = null;
                            }
                            oExportedCounter.ExportedTo.Clear();
                        }
                    }
                    base.NodeControl.DeleteNode( oExportedCounter );
                }
            }
        }

        /// <summary>
        /// Handles the deletion of any node in the @REPLICATION category.
        /// </summary>
        /// <param name="oNodeToBeDeleted">the node to be deleted.</param>
        /// <param name="oTreeNodeToBeDeleted">the associated tree node.</param>
        /// <returns>true after the node has been successfully deleted</returns>
        public override bool OnDeletion( IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted )
        {
            PanelDB.CTreeNodeExportedCounter oExportedCounter = null;

            try
            {
                PanelDB.CTreeNodeNetwork oNetwork = ( PanelDB.CTreeNodeNetwork ) CExtendedHelperClass.SetSelectedTreeNode( oNodeToBeDeleted, "NETWORK", true );

                oExportedCounter = ( PanelDB.CTreeNodeExportedCounter ) oNodeToBeDeleted;

                if ( oExportedCounter.LinkedNode != null )
                {
                    // Scope is cleared and the icon reset so the source counter shows as an
                    // unshared counter again.
                    oExportedCounter.LinkedNode.LinkedNode = null;
                    oNetwork.RemoveExportedCounter( oExportedCounter.LinkedNode );
                    // Scope is cleared and the icon reset so the source counter shows as an
                    // unshared counter again.
                    oExportedCounter.LinkedNode.SetPropertyValue( m_oEnv.GetResource( (int)UniqueStringIDs.Strings.SCOPE_ID ), string.Empty );
                    oExportedCounter.LinkedNode.UiImageIndex = ( int ) PanelDatObjectsIcon.Nothing;
                    oExportedCounter.LinkedNode = null;
                }

                if ( oExportedCounter.ExportedTo != null )
                {
                    PanelDB.CTreeNodeImportedCounter oImportedCounter = null;
                    // ExportedTo is re-checked each pass because DelinkImportedCounter and
                    // DeleteNode change it; index 0 is taken each time since the list shrinks as
                    // copies are removed.
                    while ( oExportedCounter.ExportedTo != null && oExportedCounter.ExportedTo.Count > 0 )
                    {
                        oImportedCounter = ( PanelDB.CTreeNodeImportedCounter ) oExportedCounter.ExportedTo[0];
                        oExportedCounter.DelinkImportedCounter( oImportedCounter );
                        base.NodeControl.DeleteNode( oImportedCounter );
                    }
                }
            }
            catch ( Exception )
            {
                //;exception ignored in order to continue further setups
            }
            // call the base function
            base.OnDeletion( oNodeToBeDeleted, oTreeNodeToBeDeleted );

            // Always reports success, even if unlinking threw.
            return true;
        }
    }
}
