using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.BT.RPS.Domain.Data;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.ConfigControl;
using BRATEZA.PanelConfig.MagicPanelGUI;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelReports;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.ConfigControl
{
    /// <summary>
    /// This class filters the available sensor list based on the network type
    /// This class also allows the user to override the sensor address when it is replaced.
    /// This class prepares a data table on exports and imports
    /// </summary>
    public partial class CNodeControl_Panel_2_1 : CNodeControl
    {
        /// <summary>
        /// Removes all elements from the list that do not match the type selected in the special combo box.
        /// </summary>
        public override void UpdateListViewFromSplCombo( List<IDefaultConfigurationNode> oAllElements, CSpecialComboBoxItem oSelectedItem )
        {
          // Keeps only the LSN sensors whose type matches the tag of the selected combo item and
          // removes everything else, changing the caller's list in place.
          int iCount = 0;
          string sPanelTypeProperty = m_oEnv.GetResource(20010);
          bool bIsLsnSensor;
          String sToCompareSubtype = "";
          string sValueOfPanelType = "";
          IDefaultConfigurationNode oAllowedNode = null;
          // The combo item's Tag holds the subtype key. It is compared against the sensor's
          // translated panel type, or used to pick a node-name group.
          sToCompareSubtype = ((CSpecialComboBoxItem)oSelectedItem).Tag.ToString();
          iCount = oAllElements.Count;
          // The walk starts at the last index and moves toward zero, so RemoveAt never shifts an
          // element that has not been visited yet. An empty list starts at -1 and the loop never
          // runs.
          iCount = iCount - 1;
          // Every kept or removed branch below decrements iCount exactly once. That single step is
          // what moves the loop forward, so any new branch must also decrement.
          while (iCount <= (oAllElements.Count - 1) && iCount >= 0)
          {
            try
            {
              oAllowedNode = oAllElements[iCount];
              sValueOfPanelType = "";
              // Null nodes and non-LSN nodes fall through to the final else and are always
              // removed.
              bIsLsnSensor = LsniRasLogic.IsLsnSensor(oAllowedNode);
              if(oAllowedNode != null && bIsLsnSensor)
              {
                // Check the "m_sTypeProperty" of the sensor with the available combo
                CPropertyModifiers oAllowepProp = oAllowedNode.GetDefaultPropertyModifier(sPanelTypeProperty);
                // Property names and values are parallel lists, so this index also selects the
                // value in m_oProperties.
                int iIndex = oAllowedNode.m_oPropertyNames.IndexOf(sPanelTypeProperty);
                // A sensor without the panel type property, or without a modifier for it, goes to
                // the RAS / Fnx425U fallback below rather than being dropped at once.
                if (iIndex >= 0 && oAllowepProp != null)
                {
                  // get the sensor type of the SI
                  sValueOfPanelType = oAllowedNode.m_oProperties[iIndex] as string;
                  if (oAllowepProp.EnumSpecified)
                  {
                    // Enum values are stored in one form and translated before comparing, so the
                    // comparison works against the same keys the combo tags use.
                    sValueOfPanelType = m_oEnumsTranslator.TranslateEnums(sValueOfPanelType, oAllowepProp.Enum, false);
                  }
                  // Check whether the SI type "PanelType" is matching with the available combo 
                  // by comparing the values of subtype and the m_sTypeProperty of the sensor
                  if (sValueOfPanelType != "")
                  {
                    if (oAllowepProp != null)
                    {
                      // For point, NAC and coupler, the sensor's own panel type must equal the
                      // tag. The other subtypes below ignore the panel type and match on node name
                      // instead.
                      if (sToCompareSubtype == "MP_SI_POINT")
                      {
                        if (sToCompareSubtype == sValueOfPanelType)
                        {
                          iCount--;
                        }
                        else
                        {
                          oAllElements.RemoveAt(iCount);
                          iCount--;
                        }
                      }
                      else if (sToCompareSubtype == "MP_SI_NAC")
                      {
                        // A matching NAC type is not enough on its own. Only sounders and strobes
                        // are kept, plus the standalone voice node when voice mappings are
                        // switched on.
                        if (sToCompareSubtype == sValueOfPanelType)
                        {
                            //RASCO-1901 : The below check is added to avoid the Sounder and Strobe's in the primary NAC
                          if (oAllowedNode.IsSounder() || oAllowedNode.IsStrobe() || ((oAllowedNode.m_sNodeName == "FULLEON_STANDALONE_V") && m_oEnv.FNMVoiceMappings))
                          {
                            iCount--;
                          }
                          else
                          {
                            oAllElements.RemoveAt(iCount);
                            iCount--;
                          }
                        }
                        else
                        {
                          oAllElements.RemoveAt(iCount);
                          iCount--;
                        }
                      }
                      else if (sToCompareSubtype == "MP_SI_COUPLER")
                      {
                        if (sToCompareSubtype == sValueOfPanelType)
                        {
                          iCount--;
                        }
                        else
                        {
                          oAllElements.RemoveAt(iCount);
                          iCount--;
                        }
                      }
                      else if (sToCompareSubtype == m_oEnv.GetResource( 93998 )) // master pull station
                      {
                        if( (oAllowedNode.m_sNodeName == "DM210") || (oAllowedNode.m_sNodeName == "NBM110DM200") || (oAllowedNode.m_sNodeName == "PULLSTATION") )
                        {
                          iCount--;
                        }
                        else
                        {
                          oAllElements.RemoveAt(iCount);
                          iCount--;
                        }
                      }
                      else if( sToCompareSubtype == m_oEnv.GetResource( 93889 ) ) // optical remote accessory
                      {
                        // Adding a new model to a remote accessory group means adding its node
                        // name to the matching list, or the model is filtered out of that
                        // selection.
                        if( (oAllowedNode.m_sNodeName == "NOM100") || (oAllowedNode.m_sNodeName == "OM200") || (oAllowedNode.m_sNodeName == "O410") || 
                        (oAllowedNode.m_sNodeName == "O410I") || (oAllowedNode.m_sNodeName == "DO410I") || (oAllowedNode.m_sNodeName == "O500") || 
                        (oAllowedNode.m_sNodeName == "O500I") || (oAllowedNode.m_sNodeName == "O500IUS") || (oAllowedNode.m_sNodeName == "O220IUS"))
                        {
                          iCount--;
                        }
                        else
                        {
                          oAllElements.RemoveAt(iCount);
                          iCount--;
                        }
                      }
                      else if (sToCompareSubtype == m_oEnv.GetResource( 93990 )) // multi-station - T410
                      {
                        if( (oAllowedNode.m_sNodeName == "T410") )
                        {
                          iCount--;
                        }
                        else
                        {
                          oAllElements.RemoveAt(iCount);
                          iCount--;
                        }
                      }
                      else if (sToCompareSubtype == m_oEnv.GetResource( 93991 )) // tactile remote accessory
                      {
                        if( (oAllowedNode.m_sNodeName == "NTM100") || (oAllowedNode.m_sNodeName == "TM200") || (oAllowedNode.m_sNodeName == "T410I") || (oAllowedNode.m_sNodeName == "T220IUS"))
                        {
                          iCount--;
                        }
                        else
                        {
                          oAllElements.RemoveAt(iCount);
                          iCount--;
                        }
                      }
                      else if (sToCompareSubtype == m_oEnv.GetResource( 93996 )) // Optical Combined remote sounder
                      {
                        if( (oAllowedNode.m_sNodeName == "OC410") || (oAllowedNode.m_sNodeName == "OC500") || (oAllowedNode.m_sNodeName == "OC500I") || (oAllowedNode.m_sNodeName == "OC500IUS") )
                        {
                          iCount--;
                        }
                        else
                        {
                          oAllElements.RemoveAt(iCount);
                          iCount--;
                        }
                      }
                      else if (sToCompareSubtype == m_oEnv.GetResource( 93997 )) // Optical Remote sounders
                      {
                        if( (oAllowedNode.m_sNodeName == "OT200") || (oAllowedNode.m_sNodeName == "OT410") || (oAllowedNode.m_sNodeName == "OT410I") || (oAllowedNode.m_sNodeName == "DOT410I") || (oAllowedNode.m_sNodeName == "OT220IUS"))
                        {
                          iCount--;
                        }
                        else
                        {
                          oAllElements.RemoveAt(iCount);
                          iCount--;
                        }
                      }
                      else if (sToCompareSubtype == m_oEnv.GetResource( 93992 )) // Optical Combined remote sounder
                      {
                        if( (oAllowedNode.m_sNodeName == "OTC410") || (oAllowedNode.m_sNodeName == "OTC410I") || (oAllowedNode.m_sNodeName == "DOTC410I") || (oAllowedNode.m_sNodeName == "OTC220IUS"))
                        {
                          iCount--;
                        }
                        else
                        {
                          oAllElements.RemoveAt(iCount);
                          iCount--;
                        }
                      }
                      else
                      {
                        // A tag that matches none of the known subtypes removes every sensor that
                        // has a panel type.
                        oAllElements.RemoveAt(iCount);
                        iCount--;
                      }
                    }
                  }
                  else
                  {
                    oAllElements.RemoveAt(iCount);
                    iCount--;
                  }
                }
                else
                {
                    // RPS : RASCO - 1969
                    // If the panel type property of the sensor does not exist check for its node name to see if the module is RAS
                    if ((LsniRasLogic.IsLsniRas(oAllowedNode) && sToCompareSubtype == "MP_SI_POINT") ||
                        (oAllowedNode.IsDevice(Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.Fnx425U) && sToCompareSubtype == "MP_SI_NAC"))
                    {
                        // Without a panel type, a RAS node is kept only for the point selection
                        // and an Fnx425U only for the NAC selection.
                        iCount--;
                    }
                    else
                    {
                        oAllElements.RemoveAt(iCount);
                        iCount--;
                    }
                }
              }
              else
              {
                oAllElements.RemoveAt(iCount);
                iCount--;
              }
            }
            catch (Exception oEx)
            {
              // An exception is shown to the user and the walk moves on to the next element.
              CMessageBox.Show(oEx.ToString());
              iCount--;
            }
          }
        }

        /// <summary>
        /// THe data table is prepared on exports and imports of all networks in the system
        /// </summary>
        /// <returns>The prepared dataTable</returns>
        private DataTable GetExportsImportsItemsData()
        {
          // Builds one row per export or import link across all non-server networks. Each row
          // carries the network name and a section header, and returns null after showing the
          // message if anything throws.
          try
          {
            DataTable oDataTable = new DataTable("ExportsItems");
            // ExportsData and pExports hold the same text. pExports is blanked on follow-up rows,
            // so a grouped report prints the exporter's name only once.
            oDataTable.Columns.Add("ExportsData", typeof(string));
            oDataTable.Columns.Add("ImportsUsedSIData", typeof(string));
            oDataTable.Columns.Add("NodeNames", typeof(string));
            oDataTable.Columns.Add("Header", typeof(string));
            oDataTable.Columns.Add("pExports", typeof(string));

            string sExportData = "ExportsData";
            string sImportedData = "ImportsUsedSIData";
            string sNodeName = "NodeNames";
            string sHeaderAdmin = "Header";
            string pExports = "pExports";

            DataRow oDataRow;
            List<IConfigurationNode> oAllowedNode = new List<IConfigurationNode>();
            CTreeNodeNetwork oNetworkNode = null;
            CExportedSi oExp = null;
            CImportedSi oImp = null;
            CTreeNodeExportedCounter oExpcounter = null;
            CTreeNodeImportedCounter oImpCounter = null;
            IConfigurationNode oReplicatedSis = null;
            IConfigurationNode oUsedSis = null;
            IConfigurationNode oExportSis = null;
            IConfigurationNode oImportSis = null;

            // Get all networks in the system
            ((CBasicHelperClass)m_oHelper).GetAllOfSpecificName(oAllowedNode, m_oEnv.m_oSubNodes[0], "NETWORK", true);
            if (oAllowedNode != null)
            {
              foreach (IConfigurationNode oNetwork in oAllowedNode)
              {
                oNetworkNode = (CTreeNodeNetwork )oNetwork;
                // Don't write to excel if the network type is server
                if (oNetworkNode.NodeType_SaveProperty != "OPC_SERVER" && oNetworkNode.NodeType_SaveProperty != "MCP_SERVER" && oNetworkNode.NodeType_SaveProperty != "FSI_SERVER"
                    && oNetworkNode.NodeType_SaveProperty != Ixdalin.BT.RPS.Domain.Panel.PanelNodeType.ServerBacnet.Name)
                {
                  oReplicatedSis = oNetworkNode.ReplicatedSisAdmin;
                  oUsedSis = oNetworkNode.UsedSisAdmin;
                  oExportSis = oNetworkNode.ExportsAdminNode;
                  oImportSis = oNetworkNode.ImportsAdminNode;

                  // A network with all four admin lists empty adds no rows. The four lists are
                  // written in a fixed order: replicated SIs, used SIs, exported counters, then
                  // imported counters.
                  if ((oReplicatedSis.m_oSubNodes.Count != 0) || (oUsedSis.m_oSubNodes.Count != 0) || (oExportSis.m_oSubNodes.Count != 0) || (oImportSis.m_oSubNodes.Count != 0))
                  {
                    foreach (IConfigurationNode oOriginal in oReplicatedSis.m_oSubNodes)
                    {
                      oExp = (CExportedSi)oOriginal;
                      if (oExp != null)
                      {
                        // If exported SI is exported to another SI fiirst prepare data for that
                        if (oExp.ExportedToCount != 0)
                        {
                          // An SI exported to n targets produces n rows. For example, with 3
                          // targets, rows 2 and 3 carry a single space in pExports.
                          for( int iIndex = 0; iIndex < oExp.ExportedToCount; iIndex++ )
                          {
                            oDataRow = oDataTable.NewRow();
                            oImp = oExp.GetExportedTo(iIndex);
                            // The importing network is found by walking up from the imported SI to
                            // its NETWORK ancestor. This is what lets the row name a different
                            // network than the exporter's own.
                            string oImportedSiNodeNetworkName = ((CTreeNode)((CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oImp, "NETWORK", true))).m_sDisplayName;
                            oDataRow[sExportData] = oExp.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                            oDataRow[sImportedData] = oImportedSiNodeNetworkName + " - " + oImp.m_sDisplayName;
                            oDataRow[sNodeName] = oNetworkNode.m_sDisplayName;
                            oDataRow[sHeaderAdmin] = m_oEnv.GetResource(40220);
                            if (iIndex > 0)
                            {
                              oDataRow[pExports] = " ";
                            }
                            else
                              oDataRow[pExports] = oExp.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                            oDataTable.Rows.Add(oDataRow);
                          }
                        }
                        else
                        {
                          // If exported SI is not exported to another SI
                          oDataRow = oDataTable.NewRow();
                          oDataRow[sExportData] = oExp.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                          // A dash marks an export with no importer, so the row still appears in
                          // the report.
                          oDataRow[sImportedData] = "-";
                          oDataRow[sNodeName] = oNetworkNode.m_sDisplayName;

                          oDataRow[sHeaderAdmin] = m_oEnv.GetResource(40220);
                          oDataRow[pExports] = oExp.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                          oDataTable.Rows.Add(oDataRow);
                        }

                      }
                    }

                    // These rows go under the 40222 header and name the exporting network and SI
                    // when a link exists.
                    foreach (IConfigurationNode oUsed in oUsedSis.m_oSubNodes)
                    {
                      oImp = null;
                      oExp = null;
                      oImp = (CImportedSi)oUsed;
                      if (oImp != null)
                      {
                        string sDisplayName = oImp.m_sDisplayName;
                        //If  used or usable SI importSi is imported from another SI for data
                        if (oImp.ImportedFrom != null)
                        {
                          oDataRow = oDataTable.NewRow();
                          oExp = oImp.ImportedFrom;
                          string sExportNodeNetworkName = ((CTreeNode)((CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oExp, "NETWORK", true))).m_sDisplayName;
                          oDataRow[sExportData] = sDisplayName + "  " + m_oEnv.GetResource(93854);
                          oDataRow[sImportedData] = sExportNodeNetworkName + " - " + oExp.m_sDisplayName;
                          oDataRow[sNodeName] = oNetworkNode.m_sDisplayName;
                          // Used SIs are labelled with resource 93854, while exports use 93845.
                          // The two texts tell the direction of the link.
                          oDataRow[sHeaderAdmin] = m_oEnv.GetResource(40222);
                          oDataRow[pExports] = sDisplayName + "  " + m_oEnv.GetResource(93854);
                          oDataTable.Rows.Add(oDataRow);
                        }
                        else
                        {
                          oDataRow = oDataTable.NewRow();
                          oDataRow[sExportData] = sDisplayName + "  " + m_oEnv.GetResource(93854);
                          oDataRow[sImportedData] = "-";
                          oDataRow[sNodeName] = oNetworkNode.m_sDisplayName;
                          oDataRow[sHeaderAdmin] = m_oEnv.GetResource(40222);
                          oDataRow[pExports] = sDisplayName + "  " + m_oEnv.GetResource(93854);
                          oDataTable.Rows.Add(oDataRow);
                        }
                      }
                    }

                    foreach (IConfigurationNode oOriginal in oExportSis.m_oSubNodes)
                    {
                      oExpcounter = (CTreeNodeExportedCounter)oOriginal;
                      if (oExpcounter != null)
                      {
                        // If exported SI is exported to another SI fiirst prepare data for that
                        if (oExpcounter.ExportedTo != null)
                        {
                          // An exported counter whose target list is present but empty produces no
                          // row. Only a null target list produces the dash row below.
                          if (oExpcounter.ExportedTo.Count != 0)
                          {
                            for( int iIndex = 0; iIndex < oExpcounter.ExportedTo.Count; iIndex++ )
                            {
                              oDataRow = oDataTable.NewRow();
                              oImpCounter = (CTreeNodeImportedCounter)oExpcounter.ExportedTo[iIndex];
                              string oImportedSiNodeNetworkName = ((CTreeNode)((CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oImpCounter, "NETWORK", true))).m_sDisplayName;
                              oDataRow[sExportData] = oExpcounter.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                              oDataRow[sImportedData] = oImportedSiNodeNetworkName + " - " + oImpCounter.m_sDisplayName;
                              oDataRow[sNodeName] = oNetworkNode.m_sDisplayName;
                              // Counters use their own headers: 40213 for exports and 40214 for
                              // imports.
                              oDataRow[sHeaderAdmin] = m_oEnv.GetResource(40213);
                              if (iIndex > 0)
                              {
                                oDataRow[pExports] = " ";
                              }
                              else
                              {
                                oDataRow[pExports] = oExpcounter.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                              }
                              oDataTable.Rows.Add(oDataRow);
                            }
                          }
                        }
                        else
                        {
                          // If exported counter is not exported to another SI
                          oDataRow = oDataTable.NewRow();
                          oDataRow[sExportData] = oExpcounter.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                          oDataRow[sImportedData] = "-";
                          oDataRow[sNodeName] = oNetworkNode.m_sDisplayName;
                          oDataRow[sHeaderAdmin] = m_oEnv.GetResource(40213);
                          oDataRow[pExports] = oExpcounter.m_sDisplayName + " :  " + m_oEnv.GetResource(93845);
                          oDataTable.Rows.Add(oDataRow);
                        }
                      }
                    }

                    // Imported counters mirror the used SI block above but resolve their source
                    // through the counter's ImportedFrom.
                    foreach (IConfigurationNode oUsed in oImportSis.m_oSubNodes)
                    {
                      oExpcounter = null;
                      oImpCounter = null;
                      oImpCounter = (CTreeNodeImportedCounter)oUsed;
                      if (oImpCounter != null)
                      {
                        string sDisplayName = oImpCounter.m_sDisplayName;
                        //If  used or usable SI importSi is imported from another SI for data
                        if (oImpCounter.ImportedFrom != null)
                        {
                          oDataRow = oDataTable.NewRow();
                          oExpcounter = oImpCounter.ImportedFrom;
                          string sExportNodeNetworkName = ((CTreeNode)((CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oExpcounter, "NETWORK", true))).m_sDisplayName;
                          oDataRow[sExportData] = sDisplayName + "  " + m_oEnv.GetResource(93854);
                          oDataRow[sImportedData] = sExportNodeNetworkName + " - " + oExpcounter.m_sDisplayName;
                          oDataRow[sNodeName] = oNetworkNode.m_sDisplayName;
                          oDataRow[sHeaderAdmin] = m_oEnv.GetResource(40214);
                          oDataRow[pExports] = sDisplayName + "  " + m_oEnv.GetResource(93854);
                          oDataTable.Rows.Add(oDataRow);
                        }
                        else
                        {
                          oDataRow = oDataTable.NewRow();
                          oDataRow[sExportData] = sDisplayName + "  " + m_oEnv.GetResource(93854);
                          oDataRow[sImportedData] = "-";
                          oDataRow[sNodeName] = oNetworkNode.m_sDisplayName;
                          oDataRow[sHeaderAdmin] = m_oEnv.GetResource(40214);
                          oDataRow[pExports] = sDisplayName + "  " + m_oEnv.GetResource(93854);
                          oDataTable.Rows.Add(oDataRow);
                        }
                      }
                    }
                  }
                }
              }
            }
            // Returns an empty table, not null, when no network qualifies.
            return oDataTable;
          }
          catch (Exception oEx)
          {
            CMessageBox.Show(oEx.Message.ToString());
            return null;
          }
        }

        /// <summary>
        /// After Deleting a sensor, If any sensor has an address clash with the deleted sensor,
        /// then the valid new sensor will have the address of the deleted sensor.
        /// In FPA-5000, we have ohter types SI along with the sensor SI, so we are performing other type of check..
        /// </summary>
        /// <param name="oToShowDialogFor"> Newly added SI </param>
        /// <param name="sOldSiNum"> Deleted SI Number</param>
        protected override void OverrideAddress(IConfigurationNode oToShowDialogFor, string sOldSiNum)
        {
          IConfigurationNode oOerriddenNode;
          String sSiNumProperty = m_oEnv.GetResource(20005);
          String sSiAddressProperty = m_oEnv.GetResource(20012);
          ArrayList oChangedPropertyList = new ArrayList();
          CTreeNodePanel oCurrentTreeNode;
          CSensorTypes oSensor;
          oOerriddenNode = m_oEnv.NodeToOverrideAddress;

          // All four conditions must hold. The override runs only in networked mode, after the
          // user accepted the override and with a stored node to override.
          if (oOerriddenNode != null && m_oEnv.m_bAddressOverrideYes && oToShowDialogFor != null && m_oEnv.NetworkedMode)
          {
            // Now in the case where we re-use the address of a sensor that has been deleted, we need to inform
            // any other sensor object that may be pointing to the same node that it has been
            // overridden !!!
            // we need to provide a reference to that object which will in turn keep track
            // of its exports than can happen when the new SI, has any sets or resets
            // associated with it
            oOerriddenNode.CopyAllProperties(oChangedPropertyList);

            // So we need to reset the oOerridding node's number and address
            // otherwise this node will still keep pointing to the deleted sensor !!
            oOerriddenNode.SetPropertyValue(sSiNumProperty, "0");

            // the below check is added in case if the overridden node does not have address property
            if (oOerriddenNode.GetPropertyNames().Contains(sSiAddressProperty) == true)
            {
              oOerriddenNode.SetPropertyValue(sSiAddressProperty, "0");
            }

            // Export node conditional part. have to replicate for the other type of SI also.
            if (oOerriddenNode is CExportableSi)
            {
              CReplicationOfMiscSis oReplicateSisFromHead = new CReplicationOfMiscSis(m_oEnv);
              CExportableSi oExportableNodeToModify = (CExportableSi)oOerriddenNode;

              if (oToShowDialogFor is CExportableSi)
              {
                CExportableSi oExportableNodeTooSetOverriddenNode = (CExportableSi)oToShowDialogFor;
                // When either exportable side is linked, both nodes refresh their display names
                // and export pointers.
                if (oExportableNodeToModify.LinkedNode != null || oExportableNodeTooSetOverriddenNode.LinkedNode != null)
                {
                  oExportableNodeTooSetOverriddenNode.CopyAllProperties(oChangedPropertyList);
                  m_oDependencyManager.UpdateDisplayNameOfNode(oExportableNodeToModify, oExportableNodeToModify.LinkedTreeNode);
                  // we now need to update the Pointer list(UsesID data) of all the sensors which export to this modified SI
                  oReplicateSisFromHead.UpdatedPropertiesInExportedNode(oExportableNodeToModify);
                  oReplicateSisFromHead.UpdateTreeViewImage(oExportableNodeToModify);
                  // we now need to update the Pointer list(UsesID data) of all the sensors which export to this modified SI from the opposite dialog.
                  oReplicateSisFromHead.UpdatedPropertiesInExportedNode(oExportableNodeTooSetOverriddenNode);
                  oReplicateSisFromHead.UpdateTreeViewImage(oExportableNodeTooSetOverriddenNode);
                  // This early return skips the zone, TMS, relay and KEYDEPOT handling below, and
                  // it leaves NodeToOverrideAddress set.
                  return;
                }
              }
            }

            // Update the SI address based on the type of SI
            // Case of Zones
            oCurrentTreeNode = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oToShowDialogFor, "PANEL", true);
            oSensor = new CSensorTypes();
            // This runs only when exactly one of the two nodes is a manual sensor, meaning the
            // address moves between a manual and a non-manual type.
            if ((oSensor.IsManualSensor(oOerriddenNode.GetNodeName()) && !oSensor.IsManualSensor(oToShowDialogFor.GetNodeName())) ||
              (!oSensor.IsManualSensor(oOerriddenNode.GetNodeName()) && oSensor.IsManualSensor(oToShowDialogFor.GetNodeName())))
            {
              string sZoneNumber = oToShowDialogFor.GetPropertyValue(sSiNumProperty);
              // The zone whose number equals the new node's SI number. Its members, other than the
              // new node, are detached.
              IConfigurationNode oZoneNode = oCurrentTreeNode.GroupsAdminNode.GetNode("Zone", sSiNumProperty, sZoneNumber);
              // The members are walked from the last to the first.
              for (int iLoop = oZoneNode.m_iNoOfSubNodes; iLoop > 0; iLoop--)
              {
                IConfigurationNode oSourceNode = oZoneNode.m_oSubNodes[iLoop - 1];
                List<IConfigurationNode> Connect = new List<IConfigurationNode>();
                CMagicPanelSpecificHelperClass.GetConnectedNodes(oSourceNode, Connect, m_oEnv);
                // Each zone member is expected to have at least one connected node. The first one
                // is the node that gets reset.
                IConfigurationNode oNode = Connect[0];
                if (oNode != oToShowDialogFor)
                {
                  ArrayList oChangedProp = new ArrayList();
                  oNode.CopyAllProperties(oChangedProp);
                  // Setting the number to "0" unbinds the connected node from the zone. The
                  // dependency manager is then told which properties changed.
                  oNode.SetPropertyValue(sSiNumProperty, "0");
                  m_oDependencyManager.OnUpdateOfProperties(oNode, oNode.LinkedTreeNode, oChangedProp);
                }
              }
            }

            // Special type of Sensor
            if (oOerriddenNode.GetNodeName() == "RAS_SENSOR_TMS")
            {
              IConfigurationNode oTopLevel = oOerriddenNode;
              // A TMS nested under another TMS shares its address with the parent. The parent is
              // reset as well, and the room update starts from the parent.
              if (oOerriddenNode.m_oParent.GetNodeName() == "RAS_SENSOR_TMS")
              {
                oOerriddenNode.m_oParent.SetPropertyValue(sSiNumProperty, "0");
                oOerriddenNode.m_oParent.SetPropertyValue(sSiAddressProperty, "0");
                oTopLevel = oOerriddenNode.m_oParent;
              }
              ((CMicroSensDependency)m_oDependencyManager.GetDependencyObject(oOerriddenNode)).UpdateRoomProperties(oTopLevel, true);
            }

            //If the overridden node is a relay, and if its RRB type RELAY_PORT_RLE is loop/door display and its Sub type MP_ST_FIREEX_VDS_05 
            //then remove the input relay node if it is available. 
            if (oOerriddenNode.GetNodeName() == "RELAY_PORT_RLE")  
            {
                string sSiType = m_oHelperClass.GetSaveValue(m_oCommonlyUsedResources.SiType, oOerriddenNode);
                string sSiSubType = m_oHelperClass.GetSaveValue("subType", oOerriddenNode);
                // Only the relay whose type and subtype join to this exact pair loses its input
                // relay node.
                if ((string.Format("{0}.{1}", sSiType, sSiSubType) == "MP_SI_FIREEXTINGUISHER.MP_ST_FIREEX_VDS_05"))
                {
                    ((CRelayRLEDependency)m_oDependencyManager.GetDependencyObject(oOerriddenNode)).DeleteInputRelayNode(oOerriddenNode, "5");
                }
            }
            
            if (oToShowDialogFor.GetNodeName() == "RAS_SENSOR_TMS")
            {
              IConfigurationNode oTopLevel = oToShowDialogFor;
              ((CMicroSensDependency)m_oDependencyManager.GetDependencyObject(oToShowDialogFor)).UpdateRoomProperties(oTopLevel, true);
              // Under an RB parent, the new TMS's number must be unique among point SIs. Other
              // points with the same number, excluding zones, plain points and TMS children, are
              // reset to "0".
              if (oToShowDialogFor.m_oParent.GetNodeName() == "RAS_TMS_RB")
              {
                string sAddress = oToShowDialogFor.GetPropertyValue(sSiNumProperty);
                oCurrentTreeNode = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oToShowDialogFor, "PANEL", true);
                List<IConfigurationNode> oTemp = new List<IConfigurationNode>();
                oCurrentTreeNode.GetSiTypeList("MP_SI_POINT", oTemp);
                foreach (IConfigurationNode oSource in oTemp)
                {
                  if (oSource.GetNodeName() != "Zone" && oSource.GetNodeName() != "POINT" && oSource.GetPropertyValue(sSiNumProperty) == sAddress && oSource != oToShowDialogFor && oSource.m_oParent.GetNodeName() != "RAS_SENSOR_TMS")
                  {
                    // Update its properties.
                    oSource.SetPropertyValue(sSiNumProperty, "0");
                    oSource.SetPropertyValue(sSiAddressProperty, "0");
                    //RTC 76889 - update display name of the node on changing the address with same address of sensor's TMS module
                    m_oDependencyManager.UpdateDisplayNameOfNode(oSource, oSource.LinkedTreeNode);
                  }
                }
              }
            }
            //Update its label itself also....
            m_oDependencyManager.UpdateDisplayNameOfNode(oOerriddenNode, oOerriddenNode.LinkedTreeNode);

            // If the new node now holds the deleted number, its first connected node is
            // force-deleted.
            if (oToShowDialogFor.GetPropertyValue(sSiNumProperty) == sOldSiNum)
            {
              List<IConfigurationNode> oConnectedNode = new List<IConfigurationNode>();
              CMagicPanelSpecificHelperClass.GetConnectedNodes(oToShowDialogFor, oConnectedNode, m_oEnv);
              if (oConnectedNode.Count > 0)
              {
                IConfigurationNode oActivatedNode = oConnectedNode[0];
                m_oDeletion.ForcedDeleteNode(oActivatedNode, oActivatedNode.LinkedTreeNode);
              }
            }

            // For a nested TMS, the first node connected to the new node's parent is force-deleted
            // as well.
            if ((oOerriddenNode.GetNodeName() == "RAS_SENSOR_TMS") && (oOerriddenNode.m_oParent.GetNodeName() == "RAS_SENSOR_TMS"))
            {
              List<IConfigurationNode> oTMSConnectedNode = new List<IConfigurationNode>();
              CMagicPanelSpecificHelperClass.GetConnectedNodes(oToShowDialogFor.m_oParent, oTMSConnectedNode, m_oEnv);
              if (oTMSConnectedNode.Count > 0)
              {
                IConfigurationNode oSensorTmsConnectedNode = oTMSConnectedNode[0];
                m_oDeletion.ForcedDeleteNode(oSensorTmsConnectedNode, oSensorTmsConnectedNode.LinkedTreeNode);
              }
            }
            // KEYDEPOT owns an AUXPOWER_WITHOUT_PORT node under the same parent. Only the first
            // such node is reset.
            if (oOerriddenNode.GetNodeName() == "KEYDEPOT")
            {
              List<IConfigurationNode> oSecAuxPowerWtPort = new List<IConfigurationNode>();
              IConfigurationNode oActivatedPower = null;
              m_oHelperClass.GetAllOfSpecificName(oSecAuxPowerWtPort, oOerriddenNode.m_oParent, "AUXPOWER_WITHOUT_PORT", false);
              if (oSecAuxPowerWtPort.Count > 0)
              {
                oActivatedPower = oSecAuxPowerWtPort[0];
                // The properties get updated.
                oActivatedPower.SetPropertyValue(sSiNumProperty, "0");
                m_oDependencyManager.UpdateDisplayNameOfNode(oActivatedPower, oActivatedPower.LinkedTreeNode);

              }
            }
            // Clearing the stored node keeps a later call from applying the same override again.
            m_oEnv.NodeToOverrideAddress = null;
            oChangedPropertyList.Clear();
          }
        }


        /// <summary>
        /// OVerrides the way to decide whether the property is visible / enabled.
        /// </summary>
        /// <param name="oSelectedNode">Node for which the dialog box is opened</param>
        /// <param name="sModifier">stores the name of the remote accessory</param>
        /// <returns>returns true if it is an remote accessory type.</returns>
        public override bool IsVisibleCheckRequired(IConfigurationNode oSelectedNode, ref string sModifier)
        {
          // Returns true, and passes the network type out through sModifier, only for the remote
          // keypad network types.
          bool bApplyModifier = false;
          // The network is found by walking up from the selected node. Without a NETWORK ancestor
          // the result is false and sModifier is left unchanged.
          CTreeNodeNetwork oNetworkNode = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oSelectedNode, "NETWORK", true);

          if (oNetworkNode != null)
          {
            string sNetworkType = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(70054), oNetworkNode);

            // Cport support for Keypad Strings is introduced from FPD-5000 2.0 along with the new Keypad Types FPA5000_RK and FPA5000_RK-C
            // FMR-8000 is an OEM product which is used for integrating with remote keypad string
            if ((sNetworkType == "FPA5000_RK") || (sNetworkType == "FPA5000_RK-C") || (sNetworkType == "FMR_8000"))
            {
              sModifier = sNetworkType;
              bApplyModifier = true;
            }
          }
          return bApplyModifier;
        }

        /// <summary>
        /// Overrides the way to decide if the icon text has to be shown
        /// </summary>
        /// <param name="sModifier">Name of the remote accessory type to be managed</param>
        /// <param name="oSelectedNode">Node for which the icon is to be generated</param>
        /// <param name="oDefaultNode">Deafult Node of the selected Node</param>
        /// <returns>true if the icon text has to be shown</returns>
        public override bool IsIconTextToBeShown(string sModifier, IConfigurationNode oSelectedNode, IDefaultConfigurationNode oDefaultNode)
        {
          // Icon text is shown by default. For the remote keypad types it is shown only when the
          // default node's model is allowed for the remote keypad.
          bool bApplyModifier = true;

          // These three strings must stay in step with the list in IsVisibleCheckRequired, since
          // that method produces the modifier passed in here.
          if ((sModifier == "FPA5000_RK") || (sModifier == "FPA5000_RK-C") || (sModifier == "FMR_8000"))
          {
            string sModel = oDefaultNode.m_sNodeName;
            bApplyModifier = m_oNetworkCheck.IsAllowedForRemoteKeypad(sModel);
          }
          return bApplyModifier;
        }
    }
}
