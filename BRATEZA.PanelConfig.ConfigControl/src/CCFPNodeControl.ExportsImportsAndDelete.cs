/*
 * Builds a tabular summary of SI and counter exports and imports across networks, finishes an
 * address override that was left pending in the shared environment, and adds special handling to
 * node deletion. GetExportsImportsItemsData walks every NETWORK node under the environment's first
 * subnode and turns each export or import link into one DataTable row. OverrideAddress reads
 * m_oEnv.NodeToOverrideAddress, zeroes address properties on it and on related nodes, may
 * force-delete connected nodes, and resets the pending node to null. IsVisibleCheckRequired and
 * IsIconTextToBeShown share the same three network version values: the first returns the value as
 * a modifier and the second uses it to decide whether a default node is shown. DeleteNode refuses
 * or confirms some deletions, can keep an LSN node's sensor children in place of the deleted node,
 * and removes panel and server drawing symbols after a network is deleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using BRATEZA.UTIL;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.ConfigControl
{
    public partial class CCFPNodeControl : CNodeControl
    {
        /// <summary>
        /// Get list of exports and imports
        /// </summary>
        /// <returns></returns>
        private DataTable GetExportsImportsItemsData()
        {
            // The whole build is inside one try block, so any exception, such as a failed cast or
            // a null admin node, ends it with a message box and a null result instead of a partial
            // table; callers must tell null apart from an empty table.
            try
            {
                // Each row describes one link, or one unlinked item, and all five columns hold
                // strings.
                DataTable oExportedImportedTable = new DataTable("ExportsItems");
                // Columns for Exports
                oExportedImportedTable.Columns.Add("ExportsData", typeof(String));
                // Columns for Imports
                oExportedImportedTable.Columns.Add("ImportsUsedSIData", typeof(String));
                // Holds the display name of the network whose admin nodes produced the row, not
                // the network on the other side of the link.
                oExportedImportedTable.Columns.Add("NodeNames", typeof(String));
                // Holds a resource text that depends on the row's category: 40220 for exported
                // SIs, 40222 for imported SIs, 40213 for exported counters and 40214 for imported
                // counters.
                oExportedImportedTable.Columns.Add("Header", typeof(String));
                // Repeats the exporter text only on the first row of a group of rows for the same
                // exporter; later rows in that group get a single space, so the exporter can be
                // shown once per group.
                oExportedImportedTable.Columns.Add("pExports", typeof(String));

                // These names are used as row indexers and must match the column names added
                // above, or the DataRow indexer throws ArgumentException.
                string SIExports = "ExportsData";
                string SIImports = "ImportsUsedSIData";
                string Nodes = "NodeNames";
                string NodeHeader = "Header";
                string pExports = "pExports";

                // Reused for every row; each branch calls NewRow before filling it and adds it to
                // the table when done.
                DataRow oDataRow;

                //New list
                List<IConfigurationNode> oNetwork = new List<IConfigurationNode>();
                // These locals are reused across networks and loop iterations; the two import
                // loops reset their pair to null at the start of each pass.
                CTreeNodeNetwork oSelectedNetwork = null;
                CExportedSi oExportedSi = null;
                CImportedSi oImportedSi = null;
                CTreeNodeExportedCounter oExportCounter = null;
                CTreeNodeImportedCounter oImportCounter = null;
                IConfigurationNode oReplicatedSisAdmin = null;
                IConfigurationNode oUsedSisAdmin = null;
                IConfigurationNode oExportsAdminNode = null;
                IConfigurationNode oImportsAdminNode = null;

                ((CBasicHelperClass)m_oHelper).GetAllOfSpecificName(oNetwork, m_oEnv.m_oSubNodes[0], "NETWORK", true);
                {
                    if (oNetwork != null)
                    {
                        // Set to the current network's name first and later overwritten with the
                        // other network's name for each linked row, so its value only matters
                        // right after it is assigned.
                        string stemp = "";
                        // GetAllOfSpecificName has filled oNetwork with the nodes named NETWORK
                        // below m_oEnv.m_oSubNodes[0]; each is cast to CTreeNodeNetwork, and any
                        // other type throws and ends the build through the catch block.
                        foreach (var item in oNetwork)
                        {
                            // Networks whose NodeType_SaveProperty is one of the three server
                            // types are skipped and add no rows.
                            oSelectedNetwork = (CTreeNodeNetwork)item;
                            //This network is not supposed to have SIs, skipping it from the list
                            if (oSelectedNetwork.NodeType_SaveProperty != "OPC_SERVER" && oSelectedNetwork.NodeType_SaveProperty != "MCP_SERVER" && oSelectedNetwork.NodeType_SaveProperty != "FSI_SERVER")
                            {
                                stemp = oSelectedNetwork.m_sDisplayName;
                                oReplicatedSisAdmin = oSelectedNetwork.ReplicatedSisAdmin;
                                oUsedSisAdmin = oSelectedNetwork.UsedSisAdmin;
                                oExportsAdminNode = oSelectedNetwork.ExportsAdminNode;
                                oImportsAdminNode = oSelectedNetwork.ImportsAdminNode;

                                // A network is skipped only when all four admin nodes have no
                                // subnodes; otherwise all four loops run, and those over empty
                                // lists add nothing. All four admin nodes must be non-null,
                                // because Count is read on each.
                                if (!(oReplicatedSisAdmin.m_oSubNodes.Count == 0 && oUsedSisAdmin.m_oSubNodes.Count == 0 &&
                                oExportsAdminNode.m_oSubNodes.Count == 0 && oImportsAdminNode.m_oSubNodes.Count == 0))
                                {
                                    //Exported SIs Iteration
                                    foreach (IConfigurationNode oExportSI in oReplicatedSisAdmin.m_oSubNodes)
                                    {
                                        // A direct cast never turns a non-null object into null,
                                        // so the null check below only skips null entries, and a
                                        // child of another type throws and ends the build.
                                        oExportedSi = (CExportedSi)oExportSI;
                                        if (oExportedSi != null)
                                        {
                                            // An exported SI with targets gets one row per target;
                                            // one without targets gets a single row with "-" as
                                            // its partner.
                                            if (oExportedSi.ExportedToCount > 0)
                                            {
                                                // For example, an SI exported to three imported SIs
                                                // gives three rows that share the same Exports text,
                                                // and only the row for index 0 carries the exporter
                                                // text in pExports.
                                                for (int index = 0; index < oExportedSi.ExportedToCount; index++)
                                                {
                                                    oDataRow = oExportedImportedTable.NewRow();
                                                    // The target's network is found by passing the
                                                    // imported SI to SetSelectedTreeNode with "NETWORK",
                                                    // and its display name becomes the left part of the
                                                    // partner text.
                                                    oImportedSi = oExportedSi.GetExportedTo(index);
                                                    stemp = ((CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oImportedSi, "NETWORK", true)).m_sDisplayName;
                                                    // Export rows are written as the SI name, " :  " and
                                                    // resource text 93845.
                                                    oDataRow[SIExports] = oExportedSi.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                                                    // The partner column reads "partner network -
                                                    // partner SI".
                                                    oDataRow[SIImports] = stemp + " - " + oImportedSi.m_sDisplayName;
                                                    oDataRow[Nodes] = oSelectedNetwork.m_sDisplayName;
                                                    oDataRow[NodeHeader] = m_oEnv.GetResource(40220);
                                                    // The later rows of a group get a single space
                                                    // rather than an empty string.
                                                    if (index > 0)
                                                    {
                                                        oDataRow[pExports] = " ";
                                                    }
                                                    else
                                                    {
                                                        oDataRow[pExports] = oExportedSi.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                                                    }
                                                    oExportedImportedTable.Rows.Add(oDataRow);
                                                }
                                            }
                                            else
                                            {
                                                // An exported SI with no targets still appears once,
                                                // with "-" in the partner column and its own text in
                                                // pExports.
                                                oDataRow = oExportedImportedTable.NewRow();
                                                oDataRow[SIExports] = oExportedSi.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                                                oDataRow[SIImports] = "-";
                                                oDataRow[Nodes] = oSelectedNetwork.m_sDisplayName;
                                                oDataRow[NodeHeader] = m_oEnv.GetResource(40220);
                                                oDataRow[pExports] = oExportedSi.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                                                oExportedImportedTable.Rows.Add(oDataRow);
                                            }
                                        }
                                    }
                                    //Imported SIs Iteration
                                    foreach (IConfigurationNode oImportSI in oUsedSisAdmin.m_oSubNodes)
                                    {
                                        // Cleared so that values from the previous pass, or from
                                        // the export loop, cannot carry over into this one.
                                        oImportedSi = null;
                                        oExportedSi = null;

                                        oImportedSi = (CImportedSi)oImportSI;
                                        if (oImportedSi != null)
                                        {
                                            // Holds the importing SI's own display name, which
                                            // leads the row text.
                                            string sImportedFrom = oImportedSi.m_sDisplayName;
                                            // A linked import gives one row naming its source
                                            // network and source SI; an unlinked import gives one
                                            // row with "-".
                                            if (oImportedSi.ImportedFrom != null)
                                            {
                                                oDataRow = oExportedImportedTable.NewRow();
                                                // oExportedSi is reused here to hold the source of
                                                // the import.
                                                oExportedSi = oImportedSi.ImportedFrom;
                                                stemp = ((CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oExportedSi, "NETWORK", true)).m_sDisplayName;
                                                // Import rows use two spaces and resource text
                                                // 93854, with no colon, which sets them apart from
                                                // export rows.
                                                oDataRow[SIExports] = sImportedFrom + "  " + m_oEnv.GetResource(93854);
                                                oDataRow[SIImports] = stemp + " - " + oExportedSi.m_sDisplayName;
                                                oDataRow[Nodes] = oSelectedNetwork.m_sDisplayName;
                                                // Imported SI rows take header resource 40222.
                                                oDataRow[NodeHeader] = m_oEnv.GetResource(40222);
                                                // pExports is always filled for imports, because
                                                // each import gives exactly one row.
                                                oDataRow[pExports] = sImportedFrom + "  " + m_oEnv.GetResource(93854);
                                                oExportedImportedTable.Rows.Add(oDataRow);
                                            }
                                            else
                                            {
                                                // An import with no ImportedFrom still gets listed,
                                                // with "-" as its partner.
                                                oDataRow = oExportedImportedTable.NewRow();
                                                oDataRow[SIExports] = sImportedFrom + "  " + m_oEnv.GetResource(93854);
                                                oDataRow[SIImports] = "-";
                                                oDataRow[Nodes] = oSelectedNetwork.m_sDisplayName;
                                                oDataRow[NodeHeader] = m_oEnv.GetResource(40222);
                                                oDataRow[pExports] = sImportedFrom + "  " + m_oEnv.GetResource(93854);
                                                oExportedImportedTable.Rows.Add(oDataRow);

                                            }
                                        }
                                    }

                                    //Counter: Exported SIs Iteration
                                    foreach (IConfigurationNode oExportSI in oExportsAdminNode.m_oSubNodes)
                                    {
                                        // Counters follow the same pattern as exported SIs, but
                                        // read their targets from the ExportedTo collection
                                        // instead of a count and an accessor.
                                        oExportCounter = (CTreeNodeExportedCounter)oExportSI;
                                        if (oExportCounter != null)
                                        {
                                            // There are three cases: a null ExportedTo gives one
                                            // "-" row, a non-empty one gives one row per target,
                                            // and an empty non-null one gives no row for this
                                            // counter.
                                            if (oExportCounter.ExportedTo != null)
                                            {
                                                if (oExportCounter.ExportedTo.Count > 0)
                                                {
                                                    // Each entry of ExportedTo is cast to
                                                    // CTreeNodeImportedCounter; its NETWORK ancestor
                                                    // supplies the partner network name.
                                                    for (int index = 0; index < oExportCounter.ExportedTo.Count; index++)
                                                    {
                                                        oDataRow = oExportedImportedTable.NewRow();
                                                        oImportCounter = (CTreeNodeImportedCounter)oExportCounter.ExportedTo[index];
                                                        stemp = ((CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oImportCounter, "NETWORK", true)).m_sDisplayName;
                                                        oDataRow[SIExports] = oExportCounter.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                                                        oDataRow[SIImports] = stemp + " - " + oImportCounter.m_sDisplayName;
                                                        oDataRow[Nodes] = oSelectedNetwork.m_sDisplayName;
                                                        // Exported counter rows take header resource 40213.
                                                        oDataRow[NodeHeader] = m_oEnv.GetResource(40213);
                                                        if (index > 0)
                                                        {
                                                            oDataRow[pExports] = " ";
                                                        }
                                                        else
                                                        {
                                                            // As with SIs, only the first target row carries the
                                                            // counter's text in pExports.
                                                            oDataRow[pExports] = oExportCounter.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                                                        }
                                                        oExportedImportedTable.Rows.Add(oDataRow);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Reached only when ExportedTo is null, giving one
                                                // row with "-" as the partner.
                                                oDataRow = oExportedImportedTable.NewRow();
                                                oDataRow[SIExports] = oExportCounter.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                                                oDataRow[SIImports] = "-";
                                                oDataRow[Nodes] = oSelectedNetwork.m_sDisplayName;
                                                oDataRow[NodeHeader] = m_oEnv.GetResource(40213);
                                                oDataRow[pExports] = oExportCounter.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                                                oExportedImportedTable.Rows.Add(oDataRow);
                                            }
                                        }
                                    }
                                    //Counter: Imported SIs Iteration
                                    foreach (IConfigurationNode oImportSI in oImportsAdminNode.m_oSubNodes)
                                    {
                                        // Reset for the same reason as in the imported SI loop.
                                        oExportCounter = null;
                                        oImportCounter = null;

                                        oImportCounter = (CTreeNodeImportedCounter)oImportSI;
                                        if (oImportCounter != null)
                                        {
                                            string sImportedFrom = oImportCounter.m_sDisplayName;
                                            if (oImportCounter.ImportedFrom != null)
                                            {
                                                oDataRow = oExportedImportedTable.NewRow();
                                                // The source counter of this import supplies the
                                                // partner SI name and, through its NETWORK ancestor,
                                                // the partner network name.
                                                oExportCounter = oImportCounter.ImportedFrom;
                                                stemp = ((CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oExportCounter, "NETWORK", true)).m_sDisplayName;
                                                oDataRow[SIExports] = sImportedFrom + "  " + m_oEnv.GetResource(93854);
                                                oDataRow[SIImports] = stemp + " - " + oExportCounter.m_sDisplayName;
                                                oDataRow[Nodes] = oSelectedNetwork.m_sDisplayName;
                                                // Imported counter rows take header resource 40214.
                                                oDataRow[NodeHeader] = m_oEnv.GetResource(40214);
                                                oDataRow[pExports] = sImportedFrom + "  " + m_oEnv.GetResource(93854);
                                                oExportedImportedTable.Rows.Add(oDataRow);
                                            }
                                            else
                                            {
                                                // An imported counter with no source is listed once,
                                                // with "-".
                                                oDataRow = oExportedImportedTable.NewRow();
                                                oDataRow[SIExports] = sImportedFrom + "  " + m_oEnv.GetResource(93854);
                                                oDataRow[SIImports] = "-";
                                                oDataRow[Nodes] = oSelectedNetwork.m_sDisplayName;
                                                oDataRow[NodeHeader] = m_oEnv.GetResource(40214);
                                                oDataRow[pExports] = sImportedFrom + "  " + m_oEnv.GetResource(93854);
                                                oExportedImportedTable.Rows.Add(oDataRow);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The table always has its five columns, and has no rows when no network
                // qualifies.
                return oExportedImportedTable;
            }
            catch (Exception exp)
            {
                // Only the exception message is shown; the caller receives null.
                CMessageBox.Show(exp.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// Overriding address override
        /// </summary>
        protected override void OverrideAddress(IConfigurationNode oToShowDialogFor, string sOldSiNum)
        {
            // Runs only while the environment holds a pending node; the pending node is set back
            // to null at the end, or in the linked-SI early return, so each pending node is
            // handled once.
            if (m_oEnv.NodeToOverrideAddress != null)
            {
                // The override also needs the confirmation flag set, a non-null dialog node and
                // networked mode; otherwise the pending node stays set and nothing changes.
                if ((m_oEnv.m_bAddressOverrideYes == true) && oToShowDialogFor != null && m_oEnv.NetworkedMode)
                {
                    // FPC-2882, FPC-2883
                    // Overriding address to "0" to newly added Detector/Output. 
                    IConfigurationNode oNodeToOverrideAddress = m_oEnv.NodeToOverrideAddress;
                    // Names of the two address properties, read from resources 20005 and 20012;
                    // the second one is optional on the pending node and is only written when that
                    // node has it.
                    string addressLoop1 = m_oEnv.GetResource(20005);
                    string addressLoop2 = m_oEnv.GetResource(20012);

                    // CopyAllProperties fills the list with the pending node's properties before
                    // any address is set to "0"; the list is cleared before the method returns on
                    // either path.
                    ArrayList oPropertyAmendmentList = new ArrayList();
                    oNodeToOverrideAddress.CopyAllProperties(oPropertyAmendmentList);
                    // The pending node always gets address "0" in the first address property,
                    // before any branch below runs.
                    oNodeToOverrideAddress.SetPropertyValue(addressLoop1, "0");
                    if (oNodeToOverrideAddress.GetPropertyNames().Contains(addressLoop2))
                    {
                        oNodeToOverrideAddress.SetPropertyValue(addressLoop2, "0");
                    }

                    // When both the pending node and the dialog node are exportable SIs and either
                    // one has a LinkedNode, the method finishes in that branch.
                    if (oNodeToOverrideAddress is CExportableSi)
                    {
                        CReplicationOfMiscSis oReplicationOfMiscSIs = new CReplicationOfMiscSis(m_oEnv);
                        CExportableSi oNodeValue = ((CExportableSi)oNodeToOverrideAddress);
                        if ((oToShowDialogFor is CExportableSi))
                        {
                            CExportableSi oSelectedNodeValue = ((CExportableSi)oToShowDialogFor);
                            // In the linked case, the display name is refreshed, both nodes are
                            // replicated and get a new tree image, the pending node is cleared,
                            // and all zone, RAS, relay, key depot and same-address handling below
                            // is skipped.
                            if (oNodeValue.LinkedNode != null || oSelectedNodeValue.LinkedNode != null)
                            {
                                oSelectedNodeValue.CopyAllProperties(oPropertyAmendmentList);
                                m_oDependencyManager.UpdateDisplayNameOfNode(oNodeValue, oNodeValue.LinkedTreeNode);
                                oReplicationOfMiscSIs.UpdatedPropertiesInExportedNode(oNodeValue, true);
                                oReplicationOfMiscSIs.UpdateTreeViewImage(oNodeValue, true);

                                oReplicationOfMiscSIs.UpdatedPropertiesInExportedNode(oSelectedNodeValue, true);
                                oReplicationOfMiscSIs.UpdateTreeViewImage(oSelectedNodeValue, true);
                                // Cleared here as well, because this branch returns before the
                                // normal reset at the end.
                                m_oEnv.NodeToOverrideAddress = null;
                                oPropertyAmendmentList.Clear();
                                return;
                            }
                        }
                    }
                    // The PANEL ancestor of the dialog node; the zone lookup below uses it, and
                    // the RAS branch reads it again.
                    CTreeNodePanel oDestinationPanel = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oToShowDialogFor, "PANEL", true);

                    // The zone branch runs when exactly one of the two nodes is a manual sensor,
                    // which makes the condition below an exclusive or.
                    CSensorTypes oSensorTypes = new CSensorTypes();
                    if ((oSensorTypes.IsManualSensor(oNodeToOverrideAddress.GetNodeName()) == true
                        && oSensorTypes.IsManualSensor(oToShowDialogFor.GetNodeName()) == false)
                        || (oSensorTypes.IsManualSensor(oNodeToOverrideAddress.GetNodeName()) == false
                        && oSensorTypes.IsManualSensor(oToShowDialogFor.GetNodeName()) == true))
                    {
                        // to check address for all the sensor
                        string sZoneName = oToShowDialogFor.GetPropertyValue(addressLoop1);
                        // The zone is found in the destination panel's groups by matching the
                        // first address property against the dialog node's value.
                        IConfigurationNode zoneGroup = oDestinationPanel.GroupsAdminNode.GetNode("Zone", addressLoop1, sZoneName);
                        // Walks from m_iNoOfSubNodes down to 1 and reads entry index - 1, so a
                        // zone with 3 subnodes is visited at 2, 1 and then 0.
                        for (int index = zoneGroup.m_iNoOfSubNodes; index > 0; index--)
                        {
                            // Each zone entry is resolved to its connected configuration nodes,
                            // and the first one is taken.
                            IConfigurationNode oUiNode = zoneGroup.m_oSubNodes[index - 1];
                            List<IConfigurationNode> oConfigurationNodes = new List<IConfigurationNode>();
                            CMagicPanelSpecificHelperClass.GetConnectedNodes(oUiNode, oConfigurationNodes, m_oEnv);

                            // At least one connected node is needed for every zone entry, or this
                            // index throws ArgumentOutOfRangeException.
                            IConfigurationNode oNode = oConfigurationNodes[0];
                            // The dialog node itself keeps its address; every other node in the
                            // zone gets address "0".
                            if (oNode != oToShowDialogFor)
                            {
                                ArrayList oAddressOverrideChangedProperties = new ArrayList();
                                // The snapshot is taken before the change and passed to
                                // OnUpdateOfProperties, so the dependency manager receives the
                                // values from before the change.
                                oNode.CopyAllProperties(oAddressOverrideChangedProperties);
                                oNode.SetPropertyValue(addressLoop1, "0");
                                m_oDependencyManager.OnUpdateOfProperties(oNode, oNode.LinkedTreeNode, oAddressOverrideChangedProperties);
                            }
                        }
                    }

                    // When the pending node is a RAS_SENSOR_TMS and its parent is one too, the
                    // parent also has both addresses zeroed and is used as the node for the room
                    // update.
                    if (oNodeToOverrideAddress.GetNodeName() == "RAS_SENSOR_TMS")
                    {
                        IConfigurationNode oChannel1Node = oNodeToOverrideAddress;
                        if (oNodeToOverrideAddress.m_oParent.GetNodeName() == "RAS_SENSOR_TMS")
                        {
                            oNodeToOverrideAddress.m_oParent.SetPropertyValue(addressLoop1, "0");
                            oNodeToOverrideAddress.m_oParent.SetPropertyValue(addressLoop2, "0");
                            oChannel1Node = oNodeToOverrideAddress.m_oParent;
                        }
                        // The dependency object is used through an as cast, so it must be a
                        // CMicroSensDependency for the next line to run.
                        CMicroSensDependency oMicroSensDependency = m_oDependencyManager.GetDependencyObject(oNodeToOverrideAddress) as CMicroSensDependency;
                        oMicroSensDependency.UpdateRoomProperties(oChannel1Node, true);
                    }
                    if (oNodeToOverrideAddress.GetNodeName() == "RELAY_PORT_RLE")
                    {
                        // The SI type and subtype save values are joined as "type.subtype" and
                        // compared with one combined value; on a match the relay dependency
                        // deletes an input relay node, passing "5".
                        string sSiType = m_oHelperClass.GetSaveValue(m_oCommonlyUsedResources.SiType, oNodeToOverrideAddress);
                        string sSiSubType = m_oHelperClass.GetSaveValue("subType", oNodeToOverrideAddress); //no string available, for this value 

                        // For example, a type "A" and a subtype "B" give "A.B".
                        string sTempSiType = String.Format("{0}.{1}", sSiType, sSiSubType);
                        if (sTempSiType == "MP_SI_FIREEXTINGUISHER.MP_ST_FIREEX_VDS_05")
                        {
                            CRelayRLEDependency oRelayRLEDependency = (m_oDependencyManager.GetDependencyObject(oNodeToOverrideAddress) as CRelayRLEDependency);
                            oRelayRLEDependency.DeleteInputRelayNode(oNodeToOverrideAddress, "5");
                        }
                    }
                    // When the dialog node is a RAS_SENSOR_TMS, its room properties are updated,
                    // and if its parent is RAS_TMS_RB, other points on the panel that share its
                    // address are cleared.
                    if (oToShowDialogFor.GetNodeName() == "RAS_SENSOR_TMS")
                    {
                        IConfigurationNode oChannel1Node = oToShowDialogFor;
                        CMicroSensDependency oMicroSensDependency = m_oDependencyManager.GetDependencyObject(oToShowDialogFor) as CMicroSensDependency;
                        oMicroSensDependency.UpdateRoomProperties(oChannel1Node, true);
                        if (oToShowDialogFor.m_oParent.GetNodeName() == "RAS_TMS_RB")
                        {
                            string sAddress = oToShowDialogFor.GetPropertyValue(addressLoop1);
                            oDestinationPanel = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oToShowDialogFor, "PANEL", true);
                            List<IConfigurationNode> sTempSubNodes = new List<IConfigurationNode>();
                            // GetSiTypeList fills the list with the panel's nodes of SI type
                            // MP_SI_POINT.
                            oDestinationPanel.GetSiTypeList("MP_SI_POINT", sTempSubNodes);
                            foreach (IConfigurationNode oNode in sTempSubNodes)
                            {
                                // A point is cleared only when it is not named Zone or POINT, has
                                // the same first address, is not the dialog node itself and is not
                                // a child of a RAS_SENSOR_TMS; both its addresses become "0" and
                                // its display name is refreshed.
                                if (oNode.GetNodeName() != "Zone" && oNode.GetNodeName() != "POINT"
                                    && oNode.GetPropertyValue(addressLoop1) == sAddress && oNode != oToShowDialogFor
                                         && oNode.m_oParent.GetNodeName() != "RAS_SENSOR_TMS")
                                {
                                    oNode.SetPropertyValue(addressLoop1, "0");
                                    oNode.SetPropertyValue(addressLoop2, "0");
                                    m_oDependencyManager.UpdateDisplayNameOfNode(oNode, oNode.LinkedTreeNode);
                                }
                            }
                        }
                    }

                    // Refreshed after all the zeroing above, so the tree shows the pending node's
                    // final address.
                    m_oDependencyManager.UpdateDisplayNameOfNode(oNodeToOverrideAddress, oNodeToOverrideAddress.LinkedTreeNode);

                    // if we are overriding the address to the same value
                    if (oToShowDialogFor.GetPropertyValue(addressLoop1) == sOldSiNum)
                    {
                        // Reached only when the dialog node still carries the old SI number
                        // sOldSiNum; the first node connected to it is then force-deleted, and
                        // nothing happens when none is connected.
                        List<IConfigurationNode> oConfigurationNodes = new List<IConfigurationNode>();
                        CMagicPanelSpecificHelperClass.GetConnectedNodes(oToShowDialogFor, oConfigurationNodes, m_oEnv);

                        if (oConfigurationNodes.Count > 0)
                        {
                            IConfigurationNode oNode = oConfigurationNodes[0];
                            m_oDeletion.ForcedDeleteNode(oNode, oNode.LinkedTreeNode);
                        }
                    }

                    // For a channel whose parent is also RAS_SENSOR_TMS, the first node connected
                    // to the dialog node's parent is force-deleted.
                    if (oNodeToOverrideAddress.GetNodeName() == "RAS_SENSOR_TMS" && oNodeToOverrideAddress.m_oParent.GetNodeName() == "RAS_SENSOR_TMS")
                    {
                        List<IConfigurationNode> oConfigurationNodes = new List<IConfigurationNode>();
                        CMagicPanelSpecificHelperClass.GetConnectedNodes(oToShowDialogFor.m_oParent, oConfigurationNodes, m_oEnv);

                        if (oConfigurationNodes.Count > 0)
                        {
                            IConfigurationNode oNode = oConfigurationNodes[0];
                            m_oDeletion.ForcedDeleteNode(oNode, oNode.LinkedTreeNode);
                        }
                    }
                    // For a key depot, only the first AUXPOWER_WITHOUT_PORT found under its parent
                    // gets address "0" and a refreshed display name.
                    if (oNodeToOverrideAddress.GetNodeName() == "KEYDEPOT")
                    {
                        List<IConfigurationNode> oLsnTypeList = new List<IConfigurationNode>();
                        IConfigurationNode oLsnNode = null;
                        ((CBasicHelperClass)m_oHelperClass).GetAllOfSpecificName(oLsnTypeList, oNodeToOverrideAddress.m_oParent, "AUXPOWER_WITHOUT_PORT", false);
                        if (oLsnTypeList.Count > 0)
                        {
                            oLsnNode = oLsnTypeList[0];
                            oLsnNode.SetPropertyValue(addressLoop1, "0");
                            m_oDependencyManager.UpdateDisplayNameOfNode(oLsnNode, oLsnNode.LinkedTreeNode);
                        }
                    }

                    // Clearing the pending node makes later calls do nothing until a new node is
                    // set.
                    m_oEnv.NodeToOverrideAddress = null;
                    oPropertyAmendmentList.Clear();
                }
            }
        }

        /// <summary>
        /// This method returns will have all the logic and conditions to 
        /// check whether the "V" symbol has to be shown at the moment of add 
        /// node or not
        /// </summary>
        /// <returns></returns>
        public override bool IsVisibleCheckRequired(IConfigurationNode oSelectedNode, ref string sModifier)
        {
            // sModifier is only written when a match is found; otherwise the caller's value is
            // kept and the result is false.
            bool bToCheckModifier = false;
            // The nearest NETWORK ancestor of the selected node decides the answer.
            CTreeNodeNetwork oNetworkNode = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oSelectedNode, "NETWORK", true);
            if (oNetworkNode != null)
            {
                // When the network type is not CompatFire then the "V" symbol of respective type should not be shown 
                string sVersion = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(70054), oNetworkNode);
                // The version is read as the save value of the property named by resource 70054;
                // one of the three listed values is returned as the modifier with true, and any
                // other value, including an empty one, gives false.
                if (sVersion == "FPA5000_RK-C" || sVersion == "FPA5000_RK" || sVersion == "FMR_8000")
                {
                    sModifier = sVersion;
                    bToCheckModifier = true;
                }
            }
            return bToCheckModifier;
        }

        /// <summary>
        /// This method returns will have all the logic and conditions to
        /// whether Text/Icon has to be shown at the moment of add node or not
        /// </summary>
        /// <returns></returns>
        public override bool IsIconTextToBeShown(string sModifier, IConfigurationNode oSelectedNode, IDefaultConfigurationNode oDefaultNode)
        {
            // Defaults to showing the node; only the three modifier values set by
            // IsVisibleCheckRequired can change the answer.
            bool bToShowIconText = true;
            //When the network type modifier is selected then default nodes should not be displayed on the tree view 
            if (sModifier == "FPA5000_RK" || sModifier == "FPA5000_RK-C" || sModifier == "FMR_8000")
            {
                string sDefaultNodeName = oDefaultNode.m_sNodeName;
                // For those modifiers, the answer comes from IsAllowedForRemoteKeypad with the
                // default node's name.
                bToShowIconText = m_oNetworkCheck.IsAllowedForRemoteKeypad(sDefaultNodeName);
            }
            return bToShowIconText;
        }

        /// <summary>
        /// Override base delete method to add LSN checks before deleting the node
        /// This will prompt confirmation and deletes the LSN input/output nodes 
        /// </summary>
        public override bool DeleteNode(IConfigurationNode oNode, SortedList oAdditionalInformationPassed)
        {
            // result becomes the return value, and bToCallBaseDeleteNode decides whether
            // base.DeleteNode runs at the end; the LSN branch clears it on every dialog answer.
            bool result = true;
            bool bToCallBaseDeleteNode = true;
            if (oNode != null)
            {
                // The network and user checks run only in networked mode, while the LSN handling
                // below runs in either mode.
                if (m_oEnv.NetworkedMode)
                {
                    // A network whose panel is logged in, or connected logically or physically, is
                    // never deleted; a warning with resource 10528 is shown and false returned.
                    if (oNode.GetNodeName() == "NETWORK")
                    {
                        CTreeNodeNetwork oNetwork = oNode as CTreeNodeNetwork;
                        if (oNetwork.PanelNode != null)
                        {
                            if (oNetwork.PanelNode.IsLoggedIn || oNetwork.PanelNode.IsLogicallyConnected || oNetwork.PanelNode.IsPhysicallyConnected)
                            {
                                CMessageBox.Show(m_oEnv.GetResource(10528), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return false;
                            }
                        }
                    }

                    // For a user, the rule-state blocks that use the user's ID as operator are
                    // collected first.
                    if (oNode.GetNodeName() == "USER")
                    {
                        CUserDependency oUserDependency = (CUserDependency)m_oDependencyManager.GetDependencyObject(oNode);
                        string sUserID = oNode.GetPropertyValue(m_oCommonlyUsedResources.ID);
                        List<IConfigurationNode> configurationNodes = new List<IConfigurationNode>();
                        oUserDependency.FillRuleStateBlocksUsesOperator(sUserID, configurationNodes, oNode);
                        // Confirmation is asked only when such blocks exist and the node is
                        // deletable; in other cases the user falls through to the normal deletion
                        // path.
                        if (configurationNodes.Count > 0 && m_oDeletion.IsDeletable(oNode, oNode.LinkedTreeNode))
                        {
                            if (DialogResult.Yes != CMessageBox.Show(m_oEnv.GetResource(94206), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                            {
                                return false;
                            }
                            // On Yes, deletion dependencies run before the node is deleted, and
                            // the method returns true without calling base.DeleteNode or the panel
                            // and server symbol cleanup at the end.
                            base.CallAllDeletionDependencies(oNode, oNode.LinkedTreeNode);
                            m_oDeletion.DeleteNode(oNode, oNode.LinkedTreeNode);
                            return true;
                        }
                    }
                }
                #region *** Handling Magnetic LSN Input / Outputs Deletion ***
                // The LSN handling starts when the node's default node is an LSN sensor.
                if (LsniRasLogic.IsLsnSensor(oNode.m_oDefaultNode))
                {
                    // Show confirm & Delete the LSN associated nodes
                    IConfigurationNode oLsnModules = m_oHelperClass.SetSelectedPPTypeNode(oNode, "LSNMODULES", true);
                    // It applies only when the LSNMODULES ancestor has the save value LSN_TTAP for
                    // the property named by resource 20080; other nodes go to base.DeleteNode.
                    if (oLsnModules != null && m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20080), oLsnModules) == "LSN_TTAP")
                    {
                        // For LSN TT-AP only
                        int nCount = 0;
                        bool bIsPatchCableOnTTAP = false;
                        // Scans the children by index until the first LSN sensor child; the break
                        // below means at most one dialog is shown, and a node without such a child
                        // goes to base.DeleteNode.
                        while (nCount < oNode.m_iNoOfSubNodes)
                        {
                            IConfigurationNode oLsnNode = oNode.GetNode(nCount);
                            if (LsniRasLogic.IsLsnSensor(oLsnNode.m_oDefaultNode))
                            {
                                // Show input & output delete confirm dialog
                                DialogResult oDialogResult;
                                // The message joins resource 10505, the node's display name in
                                // parentheses between two line breaks, and resource 10506.
                                string sMessage = m_oEnv.GetResource(10505);
                                sMessage += Environment.NewLine + "( " + oNode.m_sDisplayName + " )" + Environment.NewLine;
                                sMessage += m_oEnv.GetResource(10506);
                                // The second button, No, is the default, so pressing Enter keeps
                                // the LSN children.
                                oDialogResult = CMessageBox.Show(sMessage, FormPanelView.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                // On Cancel the result is false, and since base.DeleteNode is also
                                // skipped, nothing is deleted.
                                if (oDialogResult == DialogResult.Cancel)
                                {
                                    // Abort deletion of node
                                    result = false;
                                }
                                // Input & output should be deleted
                                else if (oDialogResult == DialogResult.Yes)
                                {
                                    // 1. Show hourglass
                                    base.DisplayMessagesObject.DisplaySpecialMessage(0);
                                    // 2. Delete Input & output nodes
                                    base.CallAllDeletionDependencies(oNode, oNode.LinkedTreeNode);
                                    // On Yes the node is deleted along with all of its children,
                                    // after its deletion dependencies have run.
                                    m_oDeletion.DeleteNode(oNode, oNode.LinkedTreeNode);
                                    // 3. Clear hourglass
                                    base.DisplayMessagesObject.EndSpecialMessage();
                                }
                                //Only the LSN has to be deleted !
                                else if (oDialogResult == DialogResult.No)
                                {
                                    // On No, the LSN sensor children are detached, the node is
                                    // deleted, and the children are reinserted into the parent at
                                    // the deleted node's former position.
                                    int tempCount = 0;
                                    // The index and parent are read before deletion, because the
                                    // node leaves its parent during deletion.
                                    int deletedNodeIndex = oNode.m_iIndex;
                                    IConfigurationNode oParentNode = oNode.m_oParent;
                                    IConfigurationNode oConfigurationNode = null;
                                    ArrayList lsnNodes = new ArrayList();

                                    // show Harglass
                                    base.DisplayMessagesObject.DisplaySpecialMessage(0);

                                    // Patch Cabel LSN don't have any Line type "I" associated, so nothing gets deleted
                                    if (((m_oEnv.IsCompactFirePanel_2_5_And_Above == true) && (oLsnNode.IsType("EOL_ELEMENTS") == true))
                                        && (oLsnNode.GetNodeName() == "LSNI_EOL_2W"))
                                    {
                                        // A patch cable, meaning a first LSN child of type
                                        // EOL_ELEMENTS named LSNI_EOL_2W on a 2.5 or later panel,
                                        // detaches no children, so the node is deleted along with
                                        // them.
                                        bIsPatchCableOnTTAP = true;
                                    }

                                    if (bIsPatchCableOnTTAP == false)
                                    {
                                        // tempCount only advances past children that are not LSN
                                        // sensors, because RemoveAt shifts the next child into the
                                        // same index; for children L1, X, L2 the loop removes L1,
                                        // keeps X at index 0 and removes L2 from index 1.
                                        while (tempCount < oNode.m_iNoOfSubNodes)
                                        {
                                            oConfigurationNode = oNode.GetNode(tempCount);
                                            if (LsniRasLogic.IsLsnSensor(oConfigurationNode.m_oDefaultNode))
                                            {
                                                lsnNodes.Add(oConfigurationNode);
                                                // Each detached child is removed from both the UI
                                                // list and m_oSubNodes, so the two stay in step.
                                                oNode.RemoveUiNode(oConfigurationNode);
                                                oNode.m_oSubNodes.RemoveAt(tempCount);
                                            }
                                            else//line type i moved to another node,so repair has been done
                                            {
                                                tempCount++;
                                            }
                                        }
                                    }

                                    IConfigurationNode oLsnNodeTemp = null;
                                    // The node, which no longer holds its LSN children, is deleted
                                    // with its dependencies.
                                    base.CallAllDeletionDependencies(oNode, oNode.LinkedTreeNode);
                                    m_oDeletion.DeleteNode(oNode, oNode.LinkedTreeNode);

                                    (FormPanelView.PanelTreeView as TreeView).BeginUpdate();

                                    // Reinserts the children in their original order at
                                    // consecutive positions; with a former index of 4, L1 goes to
                                    // 4 and L2 to 5.
                                    tempCount = 0;
                                    while (tempCount < lsnNodes.Count)
                                    {
                                        oLsnNodeTemp = (IConfigurationNode)lsnNodes[tempCount];
                                        // AddNode and InsertUiNode use the same index, which keeps
                                        // the configuration and UI child lists in step.
                                        oParentNode.AddNode(oLsnNodeTemp, deletedNodeIndex);
                                        oParentNode.InsertUiNode(deletedNodeIndex, oLsnNodeTemp);
                                        deletedNodeIndex++;
                                        tempCount++;
                                    }
                                    //change back pointer of patch cable and sensor
                                    if (m_oEnv.IsCompactFirePanel_2_7_And_Above)
                                    {
                                        // The CComAdrRelated instance is fetched on first use and
                                        // kept in the field.
                                        if (m_oComAdrRelated == null)
                                        {
                                            m_oComAdrRelated = CComAdrRelated.GetInstance();
                                        }

                                        // On 2.7 and later panels, back pointers are set again
                                        // across the parent's subtree after the children have
                                        // moved.
                                        m_oComAdrRelated.SetRecursiveBackPointer(oParentNode);
                                    }
                                    (FormPanelView.PanelTreeView as TreeView).EndUpdate();
                                    // Ends the special message shown at the start of the No path.
                                    base.DisplayMessagesObject.EndSpecialMessage();
                                }
                                // On every dialog answer the base deletion is skipped, and the
                                // break stops the scan after the first LSN child.
                                bToCallBaseDeleteNode = false;
                                break;
                            }
                            // Moves to the next child only when the current one is not an LSN
                            // sensor.
                            nCount++;
                        }
                    }
                }
                #endregion
            }

            // All paths that did not return early and did not go through the LSN dialog end in
            // base.DeleteNode, whose result becomes the return value.
            if (bToCallBaseDeleteNode)
            {
                result = base.DeleteNode(oNode, oAdditionalInformationPassed);
            }

            // After a network is deleted on a 2.8 or later panel, its drawing symbols are removed
            // from the panel and server lists.
            if (result && m_oEnv.IsCompactFirePanel_2_8_And_Above && oNode.GetNodeName() == "NETWORK")
            {
                if (m_oEnv.PanelList.Count > 0)
                {
                    // List.Find returns the first element whose PanelNode is the deleted node, or
                    // null, so at most one symbol is removed from each list.
                    CDrawingElement panelSymbol = m_oEnv.PanelList.Find(p => p.PanelNode == oNode);
                    if (panelSymbol != null)
                    {
                        m_oEnv.PanelList.Remove(panelSymbol);
                    }
                }

                if (m_oEnv.ServerList.Count > 0)
                {
                    // remove server if previously added
                    CDrawingElement serverSymbol = m_oEnv.ServerList.Find(p => p.PanelNode == oNode);
                    if (serverSymbol != null)
                    {
                        m_oEnv.ServerList.Remove(serverSymbol);
                    }
                }
            }
            // Returns false on Cancel, or when base.DeleteNode fails; otherwise it returns true.
            return result;
        }
    }
}
