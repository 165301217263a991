/*
 * Turns configuration-tree nodes into display text for reports, with every lookup going through
 * the shared helper instance in m_oHelperObj. Property display values are resolved from resource
 * ids and written into a caller-supplied array. Child nodes are summarised by type with counts,
 * and the sets whose address list holds a zone's logical address are collected. FreeResources
 * passes on to the same shared helper, so it affects every later call in this class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
    public class CReportHelper
    {
        /// <summary>
        /// One instance shared by all methods; the casts to CBasicHelperClass select that base
        /// type's GetDispValue rather than this class's own.
        /// </summary>
        public static CMagicPanelSpecificHelperClass m_oHelperObj = CMagicPanelSpecificHelperClass.Instance;

        /// <summary>
        /// arrStrValues must be at least as long as iArrProperties, and slot i receives the value
        /// for resource id i. A "NOT_FOUND" result from the helper is stored as "NA", and an empty
        /// id array leaves the output untouched.
        /// </summary>
        public static void GetProperties(String[]         arrStrValues,
                                         IConfigurationNode oNode,
                                         int[]              iArrProperties,
                                         IEnvironment       oEnv )
        {
            String strDispValue = "NA";
            for ( int iIndex = 0; iIndex < iArrProperties.Length; iIndex++ )
            {
                String strLabelID = oEnv.GetResource( iArrProperties[iIndex] );
                strDispValue = ( (CBasicHelperClass) m_oHelperObj ).GetDispValue( strLabelID, oNode, oNode.GetPropertyValue( strLabelID ) );
                if ( strDispValue == "NOT_FOUND" )
                {
                    strDispValue = "NA";
                }
                arrStrValues[iIndex] = strDispValue;
            }
        }

        public static void FreeResources()
        {
            m_oHelperObj.FreeResources();
        }

        public static String GetChildNodeInfo( IConfigurationNode oNode )
        {
            // Counts are keyed by node name, and the caption of the last sub-node with that name
            // wins. For example, two "ZONE" children and one "SET" child give
            // "ZoneCaption(2)\nSetCaption(1)\n", in Hashtable order rather than child order.
            Hashtable tblNodeDispCount = new Hashtable();
            Hashtable tblDispName = new Hashtable();
            for ( int iIndex = 0; iIndex < oNode.m_iNoOfSubNodes; iIndex++ )
            {
                String strNodeName = oNode.m_oSubNodes[iIndex].m_oDefaultNode.m_sNodeName;
                tblDispName[strNodeName] = oNode.m_oSubNodes[iIndex].m_oDefaultNode.m_sDefaultDialogCaption;
                if ( tblNodeDispCount.Contains( strNodeName ) )
                {
                    tblNodeDispCount[strNodeName] = (int) tblNodeDispCount[strNodeName] + 1;
                }
                else
                {
                    tblNodeDispCount.Add( strNodeName, 1 );
                }
            }
            String sConnectedSET = "";
            foreach ( string sNode in tblNodeDispCount.Keys )
            {
                sConnectedSET += tblDispName[sNode] + "(" + tblNodeDispCount[sNode] + ")\n";
            }

            // A node with no sub-nodes yields "--" instead of an empty string.
            if ( sConnectedSET == "" )
            {
                return "--";
            }
            return sConnectedSET;
        }

        /// <summary>
        /// Moves from the zone to its "Logical_Grouping" node and from there to the "Areas_Admin"
        /// node. Each set under that node whose multi-valued property (resource 63902) lists the
        /// zone's logical address is returned.
        /// </summary>
        public static ArrayList GetSetAssignedTo( IConfigurationNode oZone, IEnvironment oEnv )
        {
            ArrayList arrSets                      = new ArrayList();
            IConfigurationNode selectedArea        = CExtendedHelperClass.SetSelectedTreeNode( oZone, "Logical_Grouping", true );
            String             strZoneLogAddr      = m_oHelperObj.GetLogAddrFromNode( oZone, oEnv, true, true );
            IConfigurationNode selectedAreaAssoc   = CExtendedHelperClass.SetSelectedTreeNode( selectedArea, "Areas_Admin", false );
            ArrayList          arrLocalAreaAddress = new ArrayList();

            foreach ( IConfigurationNode oSet in selectedAreaAssoc.m_oSubNodes )
            {
                // The list is reused across sets, so clearing it stops one set's addresses from
                // matching for the next.
                arrLocalAreaAddress.Clear();
                oSet.GetMultiplePropertyValues( oEnv.GetResource( 63902 ), arrLocalAreaAddress );
                if ( arrLocalAreaAddress.Contains( strZoneLogAddr ) )
                {
                    arrSets.Add( oSet );
                }
            }
            return arrSets;
        }

        /// <summary>
        /// For FAT, PRINTER and VAS_INTERFACE nodes, the property named by resource 20065 shows the
        /// first connected node's display name. If no node is connected, it shows the text from
        /// resource 82658. Every other case defers to the base helper.
        /// </summary>
        public static String GetDispValue( String propSaveName, IConfigurationNode currentNode, String propSaveValue )
        {
            String dispValue;
            if ( currentNode.m_oDefaultNode.m_sNodeName == "FAT" || currentNode.m_oDefaultNode.m_sNodeName == "PRINTER" || 
                                                                     currentNode.m_oDefaultNode.m_sNodeName == "VAS_INTERFACE" )
            {
                if ( propSaveName == currentNode.m_oDefaultNode.m_oEnv.GetResource( 20065 ) )
                {
                    dispValue = currentNode.m_oDefaultNode.m_oEnv.GetResource( 82658 );
                    List<IConfigurationNode> connectedNodes = new List<IConfigurationNode>();
                    CMagicPanelSpecificHelperClass.GetConnectedNodes( currentNode, connectedNodes,
                                                                      currentNode.m_oDefaultNode.m_oEnv );
                    if ( connectedNodes.Count > 0 )
                    {
                        dispValue = connectedNodes[0].m_sDisplayName;
                    }
                }
                else
                {
                    dispValue = ( (CBasicHelperClass) m_oHelperObj ).GetDispValue( propSaveName, currentNode, propSaveValue );
                }
            }
            else
            {
                dispValue = ( (CBasicHelperClass) m_oHelperObj ).GetDispValue( propSaveName, currentNode, propSaveValue );
            }
            return dispValue;
        }
    }
}
