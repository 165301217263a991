/*
 * Filters panel element lists and builds report tables for exports and imports. It also
 * re-addresses replicated nodes and applies panel-specific rules for remote-keypad visibility and
 * node deletion. Every method reads the configuration tree through m_oEnv and the helper,
 * dependency and deletion objects. The callers that drive them are outside these methods.
 * IsVisibleCheckRequired fills the modifier string that IsIconTextToBeShown reads afterwards.
 * OverrideAddress acts only while m_oEnv holds a pending NodeToOverrideAddress, and on its normal
 * path it clears that node when it finishes. GetImportsItemsData stores the name of the current
 * network in m_sImportsNodeName.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Timers;

using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelMergeFunctionality;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelReports;
using BRATEZA.UTIL;

using Microsoft.Win32;
using Ixdalin.BT.RPS.Service;
using Ixdalin.BT.RPS.Domain;

namespace BRATEZA.PanelConfig.ConfigControl
{
    public partial class CNodeControl_Panel_1_3_2_0 : CNodeControl
    {

        #region Methods
        /// <summary>
        /// Narrows oAllElements in place to the default nodes that fit the category picked in the
        /// special combo box. The category is the item's Tag text. It walks from the last index
        /// down to 0, so a RemoveAt at the current index only shifts elements that were already
        /// visited. Every branch lowers the index by exactly one, whether it keeps or removes the
        /// element. For a list [A, B, C] the walk starts at 2; if C is removed the count drops to 2
        /// and the index to 1, so the loop condition still holds.
        /// </summary>
        public override void UpdateListViewFromSplCombo(List<IDefaultConfigurationNode> oAllElements, CSpecialComboBoxItem oSelectedItem)
        {
            int iCount = 0;
            // The resource text at this key is the property name the node's hardware type is read
            // from. It is used both to find the property modifier and to find the value's position
            // in m_oPropertyNames.
            string sHardware = m_oEnv.GetResource(20010);
            bool bIsLsnSensor;
            string sTypeValue = "";
            string sType = "";
            ArrayList arrDeviceSubTypes = new ArrayList();
            IDefaultConfigurationNode oDefaultNode = null;
            // The tag's text is compared against both fixed category strings and resource texts
            // below. A null Tag throws here, before the try block, so the exception reaches the
            // caller.
            sTypeValue = oSelectedItem.Tag.ToString();
            iCount = oAllElements.Count;
            iCount = iCount - 1;
            // The upper bound keeps the index valid after removals shrink the list. The lower
            // bound ends the walk after index 0.
            while ((iCount <= (oAllElements.Count - 1)) && (iCount >= 0))
            {
                try
                {
                    oDefaultNode = oAllElements[iCount];
                    sType = "";
                    // Only LSN sensor nodes can stay, apart from the LSNI RAS case handled in the
                    // else-if further down.
                    bIsLsnSensor = LsniRasLogic.IsLsnSensor(oDefaultNode);
                    if ((oDefaultNode != null) && bIsLsnSensor)
                    {
                        CPropertyModifiers oPropertyModifier = oDefaultNode.GetDefaultPropertyModifier(sHardware);

                        int iPos = oDefaultNode.m_oPropertyNames.IndexOf(sHardware);
                        // The hardware value is read only when the node has both the property and
                        // a modifier for it. Otherwise the node falls to the LSNI RAS check.
                        if ((iPos >= 0) && (oPropertyModifier != null))
                        {
                            // The property value is read by position, so m_oProperties must line
                            // up with m_oPropertyNames.
                            sType = oDefaultNode.m_oProperties[iPos] as string;
                            if (oPropertyModifier.EnumSpecified)
                            {
                                // When the modifier names an enum, the stored value is passed
                                // through the enum translator before it is compared with the
                                // category strings.
                                sType = m_oEnumsTranslator.TranslateEnums(sType, oPropertyModifier.Enum, false);
                            }
                            // A node whose hardware value is empty, after any translation, is
                            // removed whatever category is selected.
                            if (sType != "")
                            {
                                if (oPropertyModifier != null)
                                {
                                    // For the point category, a node stays only when its hardware
                                    // type equals the category string exactly.
                                    if (sTypeValue == "MP_SI_POINT")
                                    {
                                        if (sTypeValue == sType)
                                        {
                                            iCount = iCount - 1;
                                        }
                                        else
                                        {
                                            oAllElements.RemoveAt(iCount);
                                            iCount = iCount - 1;
                                        }
                                    }
                                    else if (sTypeValue == "MP_SI_NAC")
                                    {
                                        if (sTypeValue == sType)
                                        {
                                            // A node of the NAC type stays only if its name is one
                                            // of these three. Other NAC nodes, and every node of
                                            // another type, are removed.
                                            if ((oDefaultNode.m_sNodeName == "MSS400") || (oDefaultNode.m_sNodeName == "MSS401") || (oDefaultNode.m_sNodeName == "LSNI_BEACON"))
                                            {
                                                iCount = iCount - 1;
                                            }
                                            else
                                            {
                                                oAllElements.RemoveAt(iCount);
                                                iCount = iCount - 1;
                                            }
                                        }
                                        else
                                        {
                                            oAllElements.RemoveAt(iCount);
                                            iCount = iCount - 1;
                                        }
                                    }
                                    else if (sTypeValue == "MP_SI_COUPLER")
                                    {
                                        // The coupler category works like the point category: it
                                        // keeps the node only on an exact match of the hardware
                                        // type.
                                        if (sTypeValue == sType)
                                        {
                                            iCount = iCount - 1;
                                        }
                                        else
                                        {
                                            oAllElements.RemoveAt(iCount);
                                            iCount = iCount - 1;
                                        }
                                    }

                                    //Added for FlexAlarm Devices
                                    else if (sTypeValue == m_oEnv.GetResource(93998))//<<FlexAlarmDeviceCategory>>
                                    {
                                        // From here on, each category is a resource text, and
                                        // nodes are kept by node name alone. The hardware type
                                        // only has to be non-empty to reach this point. For
                                        // example, a node named PULLSTATION stays under the first
                                        // such category whatever its hardware value.
                                        if ((oDefaultNode.m_sNodeName == "DM210") || (oDefaultNode.m_sNodeName == "NBM110DM200") || (oDefaultNode.m_sNodeName == "NIM100") || (oDefaultNode.m_sNodeName == "PULLSTATION"))
                                        {
                                            iCount = iCount - 1;
                                        }
                                        else
                                        {
                                            oAllElements.RemoveAt(iCount);
                                            iCount = iCount - 1;
                                        }
                                    }
                                    else if (sTypeValue == m_oEnv.GetResource(93889))//<<OutputDeviceCategory>> 
                                    {
                                        // The output category keeps only the eight node names
                                        // listed. Every other sensor is removed.
                                        if ((oDefaultNode.m_sNodeName == "NOM100") || (oDefaultNode.m_sNodeName == "OM200") || (oDefaultNode.m_sNodeName == "O410") || (oDefaultNode.m_sNodeName == "O410I") || (oDefaultNode.m_sNodeName == "O500") || (oDefaultNode.m_sNodeName == "O500I") ||(oDefaultNode.m_sNodeName == "O500IUS") || (oDefaultNode.m_sNodeName == "DO410I"))
                                        {
                                            iCount = iCount - 1;
                                        }
                                        else
                                        {
                                            oAllElements.RemoveAt(iCount);
                                            iCount = iCount - 1;
                                        }
                                    }

                                    else if (sTypeValue == m_oEnv.GetResource(93990))//<<OutputTextDevice>>
                                    {
                                        // This category keeps a single node name.
                                        if ((oDefaultNode.m_sNodeName == "T410"))
                                        {
                                            iCount = iCount - 1;
                                        }
                                        else
                                        {
                                            oAllElements.RemoveAt(iCount);
                                            iCount = iCount - 1;
                                        }
                                    }

                                    else if (sTypeValue == m_oEnv.GetResource(93991))//<<OutputTextguideDevice>>
                                    {
                                        // Only these four node names stay in this category.
                                        if ((oDefaultNode.m_sNodeName == "NTM100") ||  (oDefaultNode.m_sNodeName == "TM200") || (oDefaultNode.m_sNodeName == "T410I") || (oDefaultNode.m_sNodeName == "T220IUS") )
                                        {
                                            iCount = iCount - 1;
                                        }
                                        else
                                        {
                                            oAllElements.RemoveAt(iCount);
                                            iCount = iCount - 1;
                                        }
                                    }

                                    else if (sTypeValue == m_oEnv.GetResource(93996))// <<SynchronizedControlDevice>>
                                    {
                                        // These four node names stay for this category.
                                        if ((oDefaultNode.m_sNodeName == "OC410") || (oDefaultNode.m_sNodeName == "OC500")|| (oDefaultNode.m_sNodeName == "OC500I") || (oDefaultNode.m_sNodeName == "OC500IUS"))
                                        {
                                            iCount = iCount - 1;
                                        }
                                        else
                                        {
                                            oAllElements.RemoveAt(iCount);
                                            iCount = iCount - 1;
                                        }
                                    }

                                    else if (sTypeValue == m_oEnv.GetResource(93997))//<<SynchronizedControlTextDevice>>
                                    {
                                        // The five node names listed stay for this category.
                                        if ((oDefaultNode.m_sNodeName == "OT200") || (oDefaultNode.m_sNodeName == "OT410") || (oDefaultNode.m_sNodeName == "OT410I") || (oDefaultNode.m_sNodeName == "DOT410I") || (oDefaultNode.m_sNodeName == "OT220IUS"))
                                        {
                                            iCount = iCount - 1;
                                        }
                                        else
                                        {
                                            oAllElements.RemoveAt(iCount);
                                            iCount = iCount - 1;
                                        }
                                    }

                                    else if (sTypeValue == m_oEnv.GetResource(93992))//<<SynchronizedTextGuideCombined>>
                                    {
                                        // The five node names listed stay for this category. Their
                                        // set differs from the previous category's.
                                        if ((oDefaultNode.m_sNodeName == "OTC410") || (oDefaultNode.m_sNodeName == "OTC410I") || (oDefaultNode.m_sNodeName == "DOTC410I") || (oDefaultNode.m_sNodeName == "OTC220IUS") || (oDefaultNode.m_sNodeName == "O220IUS"))
                                        {
                                            iCount = iCount - 1;
                                        }
                                        else
                                        {
                                            oAllElements.RemoveAt(iCount);
                                            iCount = iCount - 1;
                                        }
                                    }
                                    else 
                                    {
                                        // A tag that matches none of the categories above removes
                                        // every sensor that has a non-empty hardware type.
                                        oAllElements.RemoveAt(iCount);
                                        iCount = iCount - 1;
                                    }

                                }
                            }
                            else
                            {
                                // The hardware value is empty, so the node is removed here.
                                oAllElements.RemoveAt(iCount);
                                iCount = iCount - 1;
                            }
                        }
                            // LSN I-US modules are kept in the point category
                        else if (LsniRasLogic.IsLsniRas(oDefaultNode) && sTypeValue == "MP_SI_POINT")
                        {
                            iCount = iCount - 1;
                        }
                        else
                        {
                            // The sensor lacks the hardware property or its modifier and is not an
                            // LSNI RAS node kept for points, so it is removed.
                            oAllElements.RemoveAt(iCount);
                            iCount = iCount - 1;
                        }
                    }
                    else
                    {
                        // Null entries and nodes that are not LSN sensors are removed whatever the
                        // category.
                        oAllElements.RemoveAt(iCount);
                        iCount = iCount - 1;
                    }
                }
                catch (Exception ex)
                {
                    // An exception here leaves the element in the list and moves on to the next
                    // index, so the same element is not tried again.
                    CMessageBox.Show(ex.ToString());
                    iCount = iCount - 1;
                }
                
                
            }
        }
        /// <summary>
        /// Builds one table of export and import links across every NETWORK node under the first
        /// root subnode. Networks whose type property is OPC_SERVER are skipped. All five columns
        /// are strings. For each link, NodeNames holds the local network, ImportsUsedSIData holds
        /// "remote network - remote element", and Header holds a resource text that differs for
        /// each of the four sections, so rows can be grouped by section. Any exception shows its
        /// message and returns null instead of a partial table.
        /// </summary>
        private DataTable GetExportsImportsItemsData()
        {
            try
            {
                DataTable oDataTable = new DataTable("ExportsItems");
                oDataTable.Columns.Add("ExportsData", typeof(string));
                oDataTable.Columns.Add("ImportsUsedSIData", typeof(string));
                oDataTable.Columns.Add("NodeNames", typeof(string));
                oDataTable.Columns.Add("Header", typeof(string));
                oDataTable.Columns.Add("pExports", typeof(string));
                // These locals hold the column names added above. Rows are indexed by them, so
                // they must match the Columns.Add names exactly.
                string m_sExportsData = "ExportsData";
                string m_sImportsUsedSIData = "ImportsUsedSIData";
                string m_sNodes = "NodeNames";
                string m_sHeader = "Header";
                string m_spExports = "pExports";
                DataRow oDataRow;
                List<IConfigurationNode> oNetworkNodes = new List<IConfigurationNode>();
                CTreeNodeNetwork oNode = null;
                CExportedSi oExportedSi = null;
                CImportedSi oImportedSi = null;
                CTreeNodeExportedCounter oExportedCounter = null;
                CTreeNodeImportedCounter oImportedCounter = null;
                IConfigurationNode oReplicatedNode = null;
                IConfigurationNode oUsedSisNode = null;
                IConfigurationNode oExportsAdminNode = null;
                IConfigurationNode oImportsAdminNode = null;
                // The last argument is passed as true, the same flag the SetSelectedTreeNode calls
                // in this file use with NETWORK. Every match is appended to oNetworkNodes.
                m_oHelper.GetAllOfSpecificName(oNetworkNodes, m_oEnv.m_oSubNodes[0], "NETWORK", true);
                if (oNetworkNodes != null)
                {

                    string sSelected = "";
                    // The resource text at this key names the property that holds the network's
                    // type. It is compared with OPC_SERVER below.
                    string strTypeName = m_oEnv.GetResource(70054);

                    foreach (IConfigurationNode oNextNode in oNetworkNodes)
                    {
                        oNode = (CTreeNodeNetwork)oNextNode;

                        if (oNode.GetPropertyValue(strTypeName) != "OPC_SERVER")
                        {
                            sSelected = oNode.m_sDisplayName;
                            oReplicatedNode = oNode.ReplicatedSisAdmin;
                            oUsedSisNode = oNode.UsedSisAdmin;
                            oExportsAdminNode = oNode.ExportsAdminNode;
                            oImportsAdminNode = oNode.ImportsAdminNode;
                            // A network contributes rows only when at least one of its four admin
                            // nodes has children. All four admin nodes are dereferenced here, so
                            // each must be non-null.
                            if ((oReplicatedNode.m_oSubNodes.Count != 0) || (oUsedSisNode.m_oSubNodes.Count != 0) || (oExportsAdminNode.m_oSubNodes.Count != 0) || (oImportsAdminNode.m_oSubNodes.Count != 0))
                            {

                                // First section: replicated SIs, each listed with every network
                                // element that imports it.
                                foreach (IConfigurationNode oNextSubNode in oReplicatedNode.m_oSubNodes)
                                {
                                    oExportedSi = (CExportedSi)oNextSubNode;

                                    if (oExportedSi != null)
                                    {

                                        if (oExportedSi.ExportedToCount != 0)
                                        {

                                            // An SI exported to N targets gives N rows. pExports
                                            // carries the exporter's label only on the first row
                                            // and a single space on the others, so a grouped
                                            // report shows the exporter once. For example, 3
                                            // targets give the label on row 0 and " " on rows 1
                                            // and 2.
                                            for (int i = 0; i < oExportedSi.ExportedToCount; i++)
                                            {
                                                oDataRow = oDataTable.NewRow();
                                                oImportedSi = oExportedSi.GetExportedTo(i);
                                                // The remote side's network is found by walking from
                                                // the imported SI to its NETWORK node. The cast
                                                // assumes that lookup returns a CTreeNodeNetwork.
                                                sSelected = ((CTreeNodeNetwork)(CExtendedHelperClass.SetSelectedTreeNode(oImportedSi, "NETWORK", true))).m_sDisplayName;
                                                oDataRow[m_sExportsData] = oExportedSi.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                                                oDataRow[m_sImportsUsedSIData] = sSelected + " - " + oImportedSi.m_sDisplayName;
                                                oDataRow[m_sNodes] = oNode.m_sDisplayName;
                                                oDataRow[m_sHeader] = m_oEnv.GetResource(40220);
                                                if (i > 0)
                                                {
                                                    oDataRow[m_spExports] = " ";
                                                }
                                                else
                                                {
                                                    oDataRow[m_spExports] = oExportedSi.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                                                }
                                                oDataTable.Rows.Add(oDataRow);
                                            }
                                        }
                                        else
                                        {
                                            // An SI with no targets still appears once, with "-"
                                            // in the import column.
                                            oDataRow = oDataTable.NewRow();
                                            oDataRow[m_sExportsData] = oExportedSi.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                                            oDataRow[m_sImportsUsedSIData] = "-";
                                            oDataRow[m_sNodes] = oNode.m_sDisplayName;
                                            oDataRow[m_sHeader] = m_oEnv.GetResource(40220);
                                            oDataRow[m_spExports] = oExportedSi.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                                            oDataTable.Rows.Add(oDataRow);
                                        }

                                    }
                                }
                                // Second section: used (imported) SIs, one row each. A row shows
                                // the source network and element, or "-" when the SI has no
                                // ImportedFrom.
                                foreach (IConfigurationNode oNextSubNode in oUsedSisNode.m_oSubNodes)
                                {
                                    oImportedSi = null;
                                    oExportedSi = null;
                                    oImportedSi = (CImportedSi)oNextSubNode;

                                    if (oImportedSi != null)
                                    {
                                        string sId = oImportedSi.m_sDisplayName;
                                        if (oImportedSi.ImportedFrom != null)
                                        {
                                            oDataRow = oDataTable.NewRow();
                                            oExportedSi = oImportedSi.ImportedFrom;
                                            // The network of the exporting side is looked up, so
                                            // the row names where the SI comes from.
                                            sSelected = ((CTreeNodeNetwork)(CExtendedHelperClass.SetSelectedTreeNode(oExportedSi, "NETWORK", true))).m_sDisplayName;
                                            oDataRow[m_sExportsData] = sId + "  " + m_oEnv.GetResource(93854);
                                            oDataRow[m_sImportsUsedSIData] = sSelected + " - " + oExportedSi.m_sDisplayName;
                                            oDataRow[m_sNodes] = oNode.m_sDisplayName;
                                            oDataRow[m_sHeader] = m_oEnv.GetResource(40222);
                                            oDataRow[m_spExports] = sId + "  " + m_oEnv.GetResource(93854);

                                            oDataTable.Rows.Add(oDataRow);
                                        }
                                        else
                                        {
                                            // There is no source, so the import column gets "-"
                                            // but the row is still listed.
                                            oDataRow = oDataTable.NewRow();
                                            oDataRow[m_sExportsData] = sId + "  " + m_oEnv.GetResource(93854);
                                            oDataRow[m_sImportsUsedSIData] = "-";
                                            oDataRow[m_sNodes] = oNode.m_sDisplayName;
                                            oDataRow[m_sHeader] = m_oEnv.GetResource(40222);
                                            oDataRow[m_spExports] = sId + "  " + m_oEnv.GetResource(93854);
                                            oDataTable.Rows.Add(oDataRow);
                                        }


                                    }
                                }

                                // Third section: exported counters. It follows the same pattern as
                                // replicated SIs but reads the ExportedTo list of the counter.
                                foreach (IConfigurationNode oNextSubNode in oExportsAdminNode.m_oSubNodes)
                                {
                                    oExportedCounter = (CTreeNodeExportedCounter)oNextSubNode;

                                    if (oExportedCounter != null)
                                    {
                                        if (oExportedCounter.ExportedTo != null)
                                        {
                                            if (oExportedCounter.ExportedTo.Count != 0)
                                            {
                                                // As with SIs, only the first target row repeats the
                                                // exporter's label in pExports.
                                                for (int i = 0; i < oExportedCounter.ExportedTo.Count; i++)
                                                {
                                                    oDataRow = oDataTable.NewRow();
                                                    // Each entry of ExportedTo is cast to an imported
                                                    // counter before its network is looked up.
                                                    oImportedCounter = (CTreeNodeImportedCounter)oExportedCounter.ExportedTo[i];
                                                    sSelected = ((CTreeNodeNetwork)(CExtendedHelperClass.SetSelectedTreeNode(oImportedCounter, "NETWORK", true))).m_sDisplayName;
                                                    oDataRow[m_sExportsData] = oExportedCounter.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                                                    oDataRow[m_sImportsUsedSIData] = sSelected + " - " + oImportedCounter.m_sDisplayName;
                                                    oDataRow[m_sNodes] = oNode.m_sDisplayName;
                                                    oDataRow[m_sHeader] = m_oEnv.GetResource(40213);
                                                    if (i > 0)
                                                    {
                                                        oDataRow[m_spExports] = " ";
                                                    }
                                                    else
                                                    {
                                                        oDataRow[m_spExports] = oExportedCounter.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                                                    }

                                                    oDataTable.Rows.Add(oDataRow);
                                                }
                                            }
                                        }
                                        else
                                        {
                                          
                                            // A counter with a null ExportedTo list is listed once
                                            // with "-".
                                            oDataRow = oDataTable.NewRow();
                                            oDataRow[m_sExportsData] = oExportedCounter.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                                            oDataRow[m_sImportsUsedSIData] = "-";
                                            oDataRow[m_sNodes] = oNode.m_sDisplayName;
                                            oDataRow[m_sHeader] = m_oEnv.GetResource(40213);
                                            oDataRow[m_spExports] = oExportedCounter.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                                            oDataTable.Rows.Add(oDataRow);
                                        }
                                    }
                                }
                                // Fourth section: imported counters, one row each, named by the
                                // exporting counter's network and name when ImportedFrom is set.
                                foreach (IConfigurationNode oNextSubNode in oImportsAdminNode.m_oSubNodes)
                                {
                                    oExportedCounter = null;
                                    oImportedCounter = null;
                                    oImportedCounter = (CTreeNodeImportedCounter)oNextSubNode;

                                    if (oImportedCounter != null)
                                    {
                                        string sId = oImportedCounter.m_sDisplayName;
                                        if (oImportedCounter.ImportedFrom != null)
                                        {
                                            oDataRow = oDataTable.NewRow();
                                            oExportedCounter = oImportedCounter.ImportedFrom;
                                            // The network found is that of the exporting counter.
                                            sSelected = ((CTreeNodeNetwork)(CExtendedHelperClass.SetSelectedTreeNode(oExportedCounter, "NETWORK", true))).m_sDisplayName;
                                            oDataRow[m_sExportsData] = sId + "  " + m_oEnv.GetResource(93854);
                                            oDataRow[m_sImportsUsedSIData] = sSelected + " - " + oExportedCounter.m_sDisplayName;
                                            oDataRow[m_sNodes] = oNode.m_sDisplayName;
                                            oDataRow[m_sHeader] = m_oEnv.GetResource(40214);
                                            oDataRow[m_spExports] = sId + "  " + m_oEnv.GetResource(93854);

                                            oDataTable.Rows.Add(oDataRow);
                                        }
                                        else
                                        {
                                            // An imported counter with no source is still listed,
                                            // with "-" in the import column.
                                            oDataRow = oDataTable.NewRow();
                                            oDataRow[m_sExportsData] = sId + "  " + m_oEnv.GetResource(93854);
                                            oDataRow[m_sImportsUsedSIData] = "-";
                                            oDataRow[m_sNodes] = oNode.m_sDisplayName;
                                            oDataRow[m_sHeader] = m_oEnv.GetResource(40214);
                                            oDataRow[m_spExports] = sId + "  " + m_oEnv.GetResource(93854);
                                            oDataTable.Rows.Add(oDataRow);
                                        }


                                    }
                                }
                            }
                        }
                    }
                }
                // The table may be empty if no network passes the filters.
                return oDataTable;
            }
            catch (Exception ex)
            {
                CMessageBox.Show(ex.Message.ToString());
                return null;
            }
        }

        /// <summary>
        /// This method is used to override addresses of the replicated nodes irrespective of the 
        /// address overriding behaviour of the panel
        /// </summary>
        protected override void OverrideAddress(IConfigurationNode oToShowDialogFor, string sOldSiNum)
        {
            // Does nothing unless m_oEnv holds a node waiting for an address override, the
            // override was confirmed (m_bAddressOverrideYes), networked mode is on, and a target
            // node was given.
            if (m_oEnv.NodeToOverrideAddress != null && m_oEnv.m_bAddressOverrideYes && oToShowDialogFor != null && m_oEnv.NetworkedMode)
            {
                IConfigurationNode oNodeToOverrideAddress = m_oEnv.NodeToOverrideAddress;
                string sSiNum = m_oEnv.GetResource(20005);
                string sHardware = m_oEnv.GetResource(20010);
                string sRtpopDestination = m_oEnv.GetResource(20012);
                ArrayList propertiesOld = new ArrayList();
                // The pending node's properties are copied into propertiesOld before the SI number
                // is reset. The linked-node branch below passes this list to the surrogate.
                oNodeToOverrideAddress.CopyAllProperties(propertiesOld, null);
                // Setting the SI number to "0" clears the address of the node being overridden.
                oNodeToOverrideAddress.SetPropertyValue(sSiNum, "0");

                // Only nodes that have the property named by this resource text get it reset.
                // Others are left as they are.
                if (oNodeToOverrideAddress.GetPropertyNames().Contains(sRtpopDestination))
                {
                    oNodeToOverrideAddress.SetPropertyValue(sRtpopDestination, "0");
                }
                if (oNodeToOverrideAddress is CExportableSi)
                {
                    CReplicationOfMiscSis replicationLogic = new CReplicationOfMiscSis(m_oEnv);
                    CExportableSi oOverriden = (CExportableSi)oNodeToOverrideAddress;
                    if (oToShowDialogFor is CExportableSi)
                    {
                        CExportableSi surrogate = (CExportableSi)oToShowDialogFor;
                        // When either side of an exportable pair has a linked node, both nodes get
                        // fresh display names, exported properties and tree images. This path
                        // returns before the pending node is cleared at the end of the method.
                        if ((oOverriden).LinkedNode != null || (surrogate).LinkedNode != null)
                        {
                            surrogate.CopyAllProperties(propertiesOld, null);
                            m_oDependencyManager.UpdateDisplayNameOfNode(oOverriden, oOverriden.LinkedTreeNode);
                            replicationLogic.UpdatedPropertiesInExportedNode(oOverriden, true);
                            replicationLogic.UpdateTreeViewImage(oOverriden, true);
                            replicationLogic.UpdatedPropertiesInExportedNode(surrogate, true);
                            replicationLogic.UpdateTreeViewImage(surrogate, true);
                            return;
                        }
                    }
                }

                // The display name is refreshed after the reset so the tree shows the cleared
                // address.
                m_oDependencyManager.UpdateDisplayNameOfNode(oNodeToOverrideAddress, oNodeToOverrideAddress.LinkedTreeNode);

                // If the target still carries the SI number it had before the override, the first
                // node connected to it is force-deleted. Only index 0 is removed, even when more
                // are found.
                if (oToShowDialogFor.GetPropertyValue(sSiNum) == sOldSiNum)
                {
                    List<IConfigurationNode> oConnectedLcdNodes = new List<IConfigurationNode>();
                    CMagicPanelSpecificHelperClass.GetConnectedNodes(oToShowDialogFor, oConnectedLcdNodes, m_oEnv);
                    if (oConnectedLcdNodes.Count > 0)
                    {
                        IConfigurationNode oLcdNode = oConnectedLcdNodes[0];
                        m_oDeletion.ForcedDeleteNode(oLcdNode, oLcdNode.LinkedTreeNode);
                    }
                }

                // A KEYDEPOT node also clears the SI number of the first AUXPOWER_WITHOUT_PORT
                // node under the same parent and refreshes that node's display name.
                if (oNodeToOverrideAddress.GetNodeName() == "KEYDEPOT")
                {
                    List<IConfigurationNode> oAuxPowerNodeList = new List<IConfigurationNode>();
                    IConfigurationNode oNode = null;
                    m_oHelperClass.GetAllOfSpecificName(oAuxPowerNodeList, oNodeToOverrideAddress.m_oParent, "AUXPOWER_WITHOUT_PORT", false);
                    if (oAuxPowerNodeList.Count > 0)
                    {
                        oNode = oAuxPowerNodeList[0];
                        oNode.SetPropertyValue(sSiNum, "0");
                        m_oDependencyManager.UpdateDisplayNameOfNode(oNode, oNode.LinkedTreeNode);
                    }
                }

                

                // Clearing the pending node means a repeated call does nothing until a new
                // override is set up.
                m_oEnv.NodeToOverrideAddress = null;
                propertiesOld.Clear();
            }
        }

        /// <summary>
        /// Returns true only when the selected node's NETWORK has the type value FPA5000_RK. In
        /// that case it also writes that value into sModifier for IsIconTextToBeShown. In every
        /// other case, including a node with no NETWORK above it, it returns false and leaves
        /// sModifier as it was.
        /// </summary>
        public override bool IsVisibleCheckRequired(IConfigurationNode oSelectedNode, ref string sModifier)
        {
            bool bAllow = false;
            CTreeNodeNetwork oNetworkNode = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oSelectedNode, "NETWORK", true);

            if (oNetworkNode != null)
            {
                string strTypeName = m_oEnv.GetResource(70054);
                // The stored save value of the network's type property is read, not a display
                // text, so the comparison below uses the raw value.
                string strTypeValue = m_oHelperClass.GetSaveValue(strTypeName, oNetworkNode);

                //Filter for RK panel

                if (strTypeValue == "FPA5000_RK")
                {
                    sModifier = strTypeValue;
                    bAllow = true;
                }
            }
            return bAllow;
        }

        /// <summary>
        /// With the FPA5000_RK modifier set by IsVisibleCheckRequired, an element is shown only if
        /// the network check allows its default node name on a remote keypad. Any other modifier
        /// shows every element.
        /// </summary>
        public override bool IsIconTextToBeShown(string sModifier, IConfigurationNode oSelectedNode, IDefaultConfigurationNode oDefaultNode)
        {
            bool bAllow = true;
            if(sModifier == "FPA5000_RK")
            {
                string strName = oDefaultNode.m_sNodeName;
                bAllow = m_oNetworkCheck.IsAllowedForRemoteKeypad(strName);
            } 
            return bAllow;
        }

        /// <summary>
        /// Adds panel rules in front of the base deletion. Some branches return false to block the
        /// delete, or finish the delete themselves and return true. The LSN TTAP branch handles the
        /// delete in full and skips the base call. All other cases, including a null node, go on to
        /// base.DeleteNode.
        /// </summary>
        public override bool DeleteNode(IConfigurationNode oNode, SortedList oAdditionalInformationPassed)
        {
            bool bRetVal = true;
            bool bContinue = true;
            if (oNode != null)
            {
                if (m_oEnv.NetworkedMode)
                {
                    // userdeletion with respect to state machine  && Rule.
                    if (oNode.GetNodeName() == "NETWORK")
                    {
                        CTreeNodeNetwork oNetworkTreeNode = oNode as CTreeNodeNetwork;
                        if (oNetworkTreeNode.PanelNode != null)
                        {
                            // A network whose panel is logged in, or logically or physically
                            // connected, is not deleted. A warning is shown and false is returned.
                            if (oNetworkTreeNode.PanelNode.IsLoggedIn || oNetworkTreeNode.PanelNode.IsLogicallyConnected || oNetworkTreeNode.PanelNode.IsPhysicallyConnected)
                            {
                                CMessageBox.Show(m_oEnv.GetResource(10528), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return false;
                            }
                        }
                    }
                    if(oNode.GetNodeName() == "USER")
                    {
                        // The cast assumes the dependency object for a USER node is a
                        // CUserDependency.
                        CUserDependency oUserDependencyObject = (CUserDependency)m_oDependencyManager.GetDependencyObject(oNode);
                        string sID = oNode.GetPropertyValue(m_oCommonlyUsedResources.ID);
                        List<IConfigurationNode> oRule = new List<IConfigurationNode>();
                        // oRule is filled with the rule state blocks that use this user's ID. The
                        // confirmation below applies only when that list is not empty.
                        oUserDependencyObject.FillRuleStateBlocksUsesOperator(sID, oRule, oNode);
                        if (oRule.Count > 0)
                        {
                            // When the user is in rules and can be deleted, a Yes answer deletes
                            // it with all dependencies and returns true without the base method.
                            // Any other answer returns false. If the user cannot be deleted,
                            // control falls through to the checks below.
                            if (m_oDeletion.IsDeletable(oNode, oNode.LinkedTreeNode))
                            {
                                if (CMessageBox.Show(m_oEnv.GetResource(94206), m_oEnv.m_sGeneralCaption,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                                {
                                    return false;
                                }
                                else
                                {
                                    CallAllDeletionDependencies(oNode, oNode.LinkedTreeNode);
                                    m_oDeletion.DeleteNode(oNode, oNode.LinkedTreeNode);
                                    return true;
                                }
                            }
                        }
                    }
                }

                if (LsniRasLogic.IsLsnSensor(oNode.m_oDefaultNode))
                {
                    // This looks up the LSNMODULES node that the sensor belongs to. The special
                    // handling applies only when that node's property, named by this resource
                    // text, is LSN_TTAP.
                    IConfigurationNode oLoopInfoNode = m_oHelperClass.SetSelectedPPTypeNode(oNode, "LSNMODULES", true);
                    if (oLoopInfoNode != null && m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20080), oLoopInfoNode) == "LSN_TTAP")
                    {

                        int i = 0;
                        // The loop stops at the first subnode that is itself an LSN sensor. The
                        // dialog below is shown at most once, and the break ends the search.
                        for (i = 0; i < oNode.m_iNoOfSubNodes; ++i)
                        {
                            if (LsniRasLogic.IsLsnSensor(oNode.GetNode(i).m_oDefaultNode))
                            {
                                DialogResult oDialogResult;
                                string strDestAddrOnLi = m_oEnv.GetResource(10505);
                                strDestAddrOnLi = strDestAddrOnLi + Environment.NewLine + "( " + oNode.m_sDisplayName + " )" + Environment.NewLine;
                                strDestAddrOnLi += m_oEnv.GetResource(10506);
                                // The default button is Button2, which is No and keeps the
                                // sub-sensors.
                                oDialogResult = CMessageBox.Show(strDestAddrOnLi, FormPanelView.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                if (oDialogResult == DialogResult.Cancel)
                                {
                                    // Cancel deletes nothing and returns false. Because bContinue
                                    // is cleared below, the base deletion is also skipped.
                                    bRetVal = false;

                                }
                                else if (oDialogResult == DialogResult.Yes)
                                {
                                    // Yes deletes the node together with every subnode, running
                                    // the dependency updates first.
                                    DisplayMessagesObject.DisplaySpecialMessage(0);
                                    CallAllDeletionDependencies(oNode, oNode.LinkedTreeNode);
                                    m_oDeletion.DeleteNode(oNode, oNode.LinkedTreeNode);
                                    DisplayMessagesObject.EndSpecialMessage();

                                }
                                else if (oDialogResult == DialogResult.No)
                                {
                                    int j = 0;
                                    int iPosOfTapToBeDeleted = oNode.m_iIndex;
                                    IConfigurationNode oParent = oNode.m_oParent;
                                    IConfigurationNode oTempNode = null;
                                    List<IConfigurationNode> oTempList = new List<IConfigurationNode>();
                                    DisplayMessagesObject.DisplaySpecialMessage(0);
                                    // j is not advanced after a removal, because the next subnode
                                    // shifts into index j. For subnodes [S1, X, S2], S1 is removed
                                    // at 0, X stays and j becomes 1, then S2 is removed at 1.
                                    while (j < oNode.m_iNoOfSubNodes)
                                    {
                                        IConfigurationNode oExistingSubnode = oNode.GetNode(j);
                                        if (LsniRasLogic.IsLsnSensor(oExistingSubnode.m_oDefaultNode))
                                        {
                                            oTempList.Add(oExistingSubnode);
                                            // Each sensor is taken out of both the UI tree and
                                            // m_oSubNodes, so the deletion of the node does not
                                            // reach it.
                                            oNode.RemoveUiNode(oExistingSubnode);
                                            oNode.m_oSubNodes.RemoveAt(j);
                                            continue;
                                        }
                                        ++j;
                                    }
                                    // Only the node and its non-sensor subnodes are left here when
                                    // it is deleted.
                                    CallAllDeletionDependencies(oNode, oNode.LinkedTreeNode);
                                    m_oDeletion.DeleteNode(oNode, oNode.LinkedTreeNode);
                                    ((TreeView)FormPanelView.PanelTreeView).BeginUpdate();
                                    // The saved sensors go back under the old parent in their
                                    // original order, starting at the index the deleted node had.
                                    // With the node at index 4 and two sensors, they land at 4 and
                                    // 5.
                                    for (j = 0; j < oTempList.Count; ++j)
                                    {
                                        oTempNode = oTempList[j];
                                        oParent.AddNode(oTempNode, iPosOfTapToBeDeleted);
                                        oParent.InsertUiNode(iPosOfTapToBeDeleted, oTempNode);
                                        ++iPosOfTapToBeDeleted;
                                        ((TreeView)FormPanelView.PanelTreeView).EndUpdate();
                                    }
                                    DisplayMessagesObject.EndSpecialMessage();

                                }
                                // Whatever the answer, this branch has handled the request, so the
                                // base deletion must not run again.
                                bContinue = false;
                                break;
                            }
                        }

                    }
                }

            }
            // The base deletion runs for every case not handled above, including sensors with no
            // sensor subnodes and non-TTAP loops.
            if (bContinue)
            {
                bRetVal = base.DeleteNode(oNode, oAdditionalInformationPassed);
            }
            return bRetVal;
        }

        /// <summary>
        /// Lists the imported SIs of the network above the current tree node. Each row has a node
        /// name, a display type for the hardware value, and a local address. With no network found
        /// it returns an empty table. Any exception shows its message and returns null.
        /// </summary>
        private DataTable GetImportsItemsData()
        {
            DataTable oDataTable;
            string sHardware = "";
            sHardware = m_oEnv.GetResource(20010);
            
            try
            {
                oDataTable = new DataTable("ImportsItems");
                oDataTable.Columns.Add("NodeName", typeof(string));
                oDataTable.Columns.Add("ElementType", typeof(string));
                oDataTable.Columns.Add("LocalAddress", typeof(string));
                string m_sNodeName = "NodeName";
                string m_sElementType = "ElementType";
                string m_sLocalAddress = "LocalAddress";
                DataRow oDataRow;
                CImportedSi oImportedSi = null;
                IConfigurationNode oUsedSisNode = null;
              
                // The network is taken from m_oEnv.m_oCurrentTreeNode, so the table depends on the
                // current selection when this is called.
                CTreeNodeNetwork oNetworkNode = (CTreeNodeNetwork)(CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "NETWORK", true));
                if (oNetworkNode != null)
                {
                    // The network's display name is kept in m_sImportsNodeName alongside the
                    // table.
                    m_sImportsNodeName = oNetworkNode.m_sDisplayName;
                    oUsedSisNode = oNetworkNode.UsedSisAdmin;
                    if (oUsedSisNode.m_oSubNodes.Count != 0)
                    {
                        
                        foreach (IConfigurationNode oNextNode in oUsedSisNode.m_oSubNodes)
                        {
                            oImportedSi = null;
                            oImportedSi = (CImportedSi)oNextNode;

                            if (oImportedSi != null)
                            {
                                // The display name is split on spaces into at most three parts.
                                // The third part, everything after the second space, is then split
                                // on dots. For "a b 1.2.3.4.5" this gives parts 1, 2, 3, 4, 5. The
                                // node name becomes "1.2" and the local address "4.5", and part
                                // three is not used.
                                string[] arrNames = oImportedSi.m_sDisplayName.Split(new char[] { ' ' }, 3)[2].Split(new char[] { '.' });
                                if (arrNames.Length != 0)
                                {
                                    oDataRow = oDataTable.NewRow();
                                    oDataRow[m_sNodeName] = arrNames[0] + '.' + arrNames[1];
                                    // The hardware property's stored value is turned into its
                                    // display text through m_oEnumList.
                                    oDataRow[m_sElementType] = m_oEnumList.GetDisplayValue(oImportedSi.GetPropertyValue(sHardware));
                                    oDataRow[m_sLocalAddress] = arrNames[3] + '.' + arrNames[4];
                                    oDataTable.Rows.Add(oDataRow);
                                }
                            }
                        }

                    }
                }
                

                return oDataTable;
            }
            catch (Exception ex)
            {
                CMessageBox.Show(ex.Message.ToString());
                return null;
            }

        }
        #endregion
    }

}
