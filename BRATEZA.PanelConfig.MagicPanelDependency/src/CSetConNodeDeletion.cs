using System.Windows.Forms;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelConstants;
using System;

using System.Collections.Generic;
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CSetConNodeDeletion.
	/// This class is used to delete the node name from the Areas after Control, NAC,Input, Status is deleted.
	/// </summary>
	public class CSetConNodeDeletion 
	{
		/// <summary>
		/// When true, OnDeletion returns false at once and leaves every Area untouched, so set it
		/// while properties are being rewritten in bulk.
		/// </summary>
		public static bool PropertiesBeingUpdated;
		//Private fields.
		private bool m_bStoreInformation;
		//Protected Class level declarations.
		protected IEnvironment m_oEnv;
		protected CMagicPanelSpecificHelperClass m_oMPHelper;	
		/// <summary>
		/// This list is filled by CheckForAllSets and reused across calls. It is cleared only by
		/// ClearAllData.
		/// </summary>
		protected List<IConfigurationNode> m_oAllSets;
	
		protected IConfigurationNode m_oPanel;
		protected IConfigurationNode m_oLogicalGrouping;
		protected IConfigurationNode m_oSetsAdmin;
		//Property Accessors.
		public bool StoreInformation
		{
			get{return m_bStoreInformation;}
			set{m_bStoreInformation = value;}
		}
		
		/// <summary>
		/// Related .Net class constructor
		/// </summary>
		/// <param name="oEnv"></param>
		public CSetConNodeDeletion(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
			// The helper is a shared singleton, so every instance of this class uses the same
			// object.
			m_oMPHelper = CMagicPanelSpecificHelperClass.Instance;
			m_bStoreInformation = false;
			m_oAllSets = new List<IConfigurationNode>();
			m_oAllSets.Clear();
			//Init to Null.
			m_oPanel = null;
			m_oLogicalGrouping = null;
			m_oSetsAdmin = null;
		}

		/// <summary>
		/// This method will recondition the class for another Deletion use.
		/// </summary>
		public void ClearAllData()
		{
			//Re-initialisation.
			m_oPanel = null;
			m_oLogicalGrouping = null;
			m_oSetsAdmin = null;
			m_oAllSets.Clear();
		}

		/// <summary>
		///  Description  : This method will check whether the Si Type is the member of a Si Type Set.
		///                 Needed for Deletion code.
		/// </summary>
		/// <param name="oSetInQuestion"></param>
		/// <param name="sNewAddress"></param>
		/// <returns></returns>
		public bool CheckForSiType(IConfigurationNode oSetInQuestion, string sNewAddress)
		{
			bool bReturn = false;
			//Split the value to get the MP_SI or PM_SI.
			try
			{
				// The address is split on '.', and only its first segment is compared against the
				// SI type names.
				string[] asValue = sNewAddress.Split('.');
				string sFirstSiType = asValue[0];
				// This reads the set's own type property, which decides which SI types that set
				// may hold.
				string sSetType = m_oMPHelper.GetSaveValue(m_oEnv.GetResource(20010), oSetInQuestion);
		
				// A set type not listed below leaves the result false, so a member of such a set
				// is always removed instead of being replaced.
				switch(sSetType)
				{
					case "MP_SI_SET":
					{
						if(sFirstSiType == "MP_SI_CONTROL"
							|| sFirstSiType == "MP_SI_DOORHOLDER"
							|| sFirstSiType == "MP_SI_FIREEXTINGUISHER"
							|| sFirstSiType == "MP_SI_HVAC"
							|| sFirstSiType == "MP_SI_NAC"
							|| sFirstSiType == "MP_SI_STATUS"
							|| sFirstSiType == "MP_SI_CITYTIE"
							|| sFirstSiType == "MP_SI_POINT"
							|| sFirstSiType == "MP_SI_MODULE"
							|| sFirstSiType == "MP_SI_COUPLER"
							|| sFirstSiType == "MP_SI_INPUT"
							|| sFirstSiType == "MP_SI_AUXPOWER"
							|| sFirstSiType == "MP_SI_BATTERY"
							|| sFirstSiType == "MP_SI_MAINPOWER"
							|| sFirstSiType == "MP_SI_RAILPOWER"
							|| sFirstSiType == "MP_SI_GROUND"
							|| sFirstSiType == "MP_SI_FBF"
							|| sFirstSiType == "MP_SI_LOOP"
							|| sFirstSiType == "MP_SI_PANEL"
							|| sFirstSiType == "MP_SI_DIALER"
							|| sFirstSiType == "MP_SI_PRINTER"
							|| sFirstSiType == "MP_SI_FAT"
							|| sFirstSiType == "MP_SI_KEYDEPOT"
							|| sFirstSiType == "MP_SI_BUZZER"

						)
						{
							bReturn = true;
						}
						break;
					}
					case "MP_SI_OUTPUT_GROUP":
					{
						if(sFirstSiType == "MP_SI_CONTROL"
							|| sFirstSiType == "MP_SI_DOORHOLDER"
							|| sFirstSiType == "MP_SI_FIREEXTINGUISHER"
							|| sFirstSiType == "MP_SI_HVAC"
							|| sFirstSiType == "MP_SI_NAC"
							|| sFirstSiType == "MP_SI_STATUS"
							|| sFirstSiType == "MP_SI_CITYTIE"
							|| sFirstSiType == "MP_SI_DIALER"
							|| sFirstSiType == "MP_SI_PRINTER"
							|| sFirstSiType == "MP_SI_FAT"
							|| sFirstSiType == "MP_SI_KEYDEPOT"
						)
						{
							bReturn = true;
						}
						break;
					}
					case "MP_SI_INPUT_GROUP":
					{
						if(sFirstSiType == "MP_SI_POINT"
							|| sFirstSiType == "MP_SI_MODULE"
							|| sFirstSiType == "MP_SI_COUPLER"
							|| sFirstSiType == "MP_SI_INPUT"
							|| sFirstSiType == "MP_SI_AUXPOWER"
							|| sFirstSiType == "MP_SI_BATTERY"
							|| sFirstSiType == "MP_SI_MAINPOWER"
							|| sFirstSiType == "MP_SI_RAILPOWER"
							|| sFirstSiType == "MP_SI_GROUND"
							|| sFirstSiType == "MP_SI_FBF"
							|| sFirstSiType == "MP_SI_LOOP"
							|| sFirstSiType == "MP_SI_PANEL"
						)
						{
							bReturn = true;
						}
						break;
					}
					// Every SI type is accepted here, including ones not listed in the other
					// cases.
					case "MP_SI_WT_GROUP":
					{
						// Only need to check whether it is a valid SI Type.
						// Valid means that it is a member of the SI Type enumeration.
						bReturn = true;
						break;
					}
					
					case "MP_SI_BYPASS_GROUP":
					{
						if(sFirstSiType == "MP_SI_POINT"
							|| sFirstSiType == "MP_SI_NAC"
							|| sFirstSiType == "MP_SI_COUPLER"
							|| sFirstSiType == "MP_SI_CONTROL"
							|| sFirstSiType == "MP_SI_INPUT"
							|| sFirstSiType == "MP_SI_CITYTIE"
							|| sFirstSiType == "MP_SI_FIREEXTINGUISHER"
							|| sFirstSiType == "MP_SI_DOORHOLDER"
							|| sFirstSiType == "MP_SI_KEYDEPOT"
							|| sFirstSiType == "MP_SI_DIALER"
							|| sFirstSiType == "MP_SI_STATUS"
							|| sFirstSiType == "MP_SI_HVAC"
							|| sFirstSiType == "MP_SI_BUZZER"
						)
						{
							bReturn = true;
						}
						break;
					}
					
					case "MP_SI_BLOCK_GROUP":
					{
						if(sFirstSiType == "MP_SI_POINT"
							|| sFirstSiType == "MP_SI_NAC"
							|| sFirstSiType == "MP_SI_CONTROL"
							|| sFirstSiType == "MP_SI_INPUT"
							|| sFirstSiType == "MP_SI_CITYTIE"
							|| sFirstSiType == "MP_SI_FIREEXTINGUISHER"
							|| sFirstSiType == "MP_SI_DOORHOLDER"
							|| sFirstSiType == "MP_SI_KEYDEPOT"
							|| sFirstSiType == "MP_SI_DIALER"
							|| sFirstSiType == "MP_SI_HVAC"
							|| sFirstSiType == "MP_SI_BUZZER"
							|| sFirstSiType == "MP_SI_STATUS"
						)
						{
							bReturn = true;
						}
						break;
					}
				}

			}
			catch(Exception)
			{
				bReturn = true;
			}

			return bReturn;
		}
		
		/// <summary>
		/// Check for all sets.
		/// </summary>
		/// <param name="oCurrentNode"></param>
		/// <param name="oOldProperties"></param>
		/// <param name="bUpdate"></param>
		/// <param name="bDelete"></param>
		public void CheckForAllSets(IConfigurationNode oCurrentNode , ArrayList oOldProperties , bool bUpdate ,bool bDelete)
		{
			bool bLogical ;
			string sAddressCurrentNode;
			string sOldAddressCurrentNode ;
			// When deleting, this starts out true, so every matching set member is removed instead
			// of being rewritten.
			bool bIsItNotSIButBypassOrInactive = bDelete;
			string sNodeTypePropertyName = m_oEnv.GetResource(20010);
			string sLogAddressPropertyName = m_oEnv.GetResource(20005);
			string sTypeOfAddrPropertyName = m_oEnv.GetResource(20012);
			
			// Without the old property snapshot the previous address cannot be derived, so nothing
			// is done.
			if(oOldProperties == null)
			{
				return;
			}
			if(oCurrentNode.m_oDefaultNode.IsType("PANELMODULES"))
			{
				// Panel modules keep their logical address under a different property than other
				// nodes.
				sLogAddressPropertyName = m_oEnv.GetResource(20008);
			}
			//Setting up Data members which might be used by multiple deletions.
			//Panel.
			if(m_oPanel == null)
			{
				// The panel, grouping and admin nodes are looked up only while they are null. With
				// StoreInformation set, they are found once and reused across many nodes.
				m_oPanel = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode,"PANEL",true);
			}
			if(m_oPanel == null)
			{
				return;
			}
			//Logical Grouping.
			if(m_oLogicalGrouping == null)
			{
				m_oLogicalGrouping = CExtendedHelperClass.SetSelectedTreeNode(m_oPanel,"Logical_Grouping",false);
			}
			if(m_oLogicalGrouping == null)
			{
				return;
			}
			//Sets Admin.
			if(m_oSetsAdmin == null)
			{
				m_oSetsAdmin = CExtendedHelperClass.SetSelectedTreeNode(m_oLogicalGrouping,"Areas_Admin",false);
			}
			if(m_oSetsAdmin == null)
			{
				return;
			}
			// Sets are added to the kept list. With StoreInformation set, a set found again on a
			// later call may appear more than once in the list.
			m_oMPHelper.GetAllOfSpecificName(m_oAllSets,m_oSetsAdmin,"Area",false);
			// A node being checked against itself as one of the Areas is left out.
			if(m_oAllSets.Contains(oCurrentNode) == true)
			{
				m_oAllSets.Remove(oCurrentNode);
			}

			//There has to be at least one set in order to have to do anything.
			if(m_oAllSets.Count > 0)
			{
				int i = 0;
				bLogical = false;
				string sSetProperyName = m_oEnv.GetResource(63902);
				string sTypeOfAddress = "";
				string sTypeOfAddressAfter = "";
				bLogical = CMagicPanelSpecificHelperClass.IsLogicalNode(oCurrentNode);
				// This address is built from the old properties. The call on the next line without
				// them gives the address as it is now.
				sAddressCurrentNode = m_oMPHelper.GetLogAddrFromNode(oCurrentNode,m_oEnv,bLogical,true,oOldProperties, ref sTypeOfAddress, ref sTypeOfAddressAfter);
				if(sAddressCurrentNode != null)
				{
					string sActLogicalPropertyValue = oCurrentNode.GetPropertyValue(sLogAddressPropertyName);
					sOldAddressCurrentNode = m_oMPHelper.GetLogAddrFromNode(oCurrentNode,m_oEnv,bLogical,true);//Get it from the Set Members Property
					// A logical address of "0", empty or "NOT_FOUND" means the node has none.
					// Apart from RS232 ports, its members are then removed, not renamed.
					if((sActLogicalPropertyValue == "0") || (sActLogicalPropertyValue == "") 
						|| (sActLogicalPropertyValue == "NOT_FOUND"))//This node has no Logical Address.
					{
						//Then it could be a Si Type which might belong to a
						//logigical Set.
						//Checking for SI Type.
						//Check for validity.
                        if (!oCurrentNode.m_oDefaultNode.IsType("RS232_PORT_TYPE"))
                        {
                            bIsItNotSIButBypassOrInactive = true;
                        }
					}
					// A current address starting with MP_SI_INVALID belongs to a node that does
					// not exist yet, so its entries are removed.
					if(sOldAddressCurrentNode.StartsWith("MP_SI_INVALID") == true)
					{
						//Invalid nodes - not yet created
						bIsItNotSIButBypassOrInactive = true;
					}

					//Change the Properties in the Set.
					if((sAddressCurrentNode != sOldAddressCurrentNode) || (sTypeOfAddress != sTypeOfAddressAfter))
					{
                        i = 0;
                        while (i < m_oAllSets.Count)
                        {
                            IConfigurationNode oSet = m_oAllSets[i];
                            ArrayList oProperty = new ArrayList();
                            oProperty.Clear();
                            oSet.GetMultiplePropertyValues(sSetProperyName,
                                oProperty);

                            //Now decide what to do in case of update and delete operations.
                            if (oProperty.Contains(sAddressCurrentNode) == true
                                && sAddressCurrentNode != sOldAddressCurrentNode)
                            {
                                //Now check for the Status Node.
                                if (bIsItNotSIButBypassOrInactive == true
                                    || CheckForSiType(oSet, sOldAddressCurrentNode) == false)
                                {
                                    //Node not found.
                                    oProperty.Remove(sAddressCurrentNode);
                                }
                                else
                                {
                                    int index = oProperty.IndexOf(sAddressCurrentNode);
                                    //By Replacing only it will be possible to negate the Bug 1130.
                                    oProperty[index] = sOldAddressCurrentNode;
                                    //BUG 1349. 
                                    if (oProperty.Contains(sOldAddressCurrentNode) == true)
                                    {
                                        for(int j = 0 ; j < oProperty.Count ;j++)
                                        {
                                            if(j != index)
                                            {
                                                if(oProperty[j].ToString() == sOldAddressCurrentNode)
                                                {
                                                    oProperty.Remove(sOldAddressCurrentNode);
                                                }
                                            }
                                        }
                                    }
                                }
                                // The member property is cleared before being rewritten, so the
                                // stored list matches oProperty exactly, with no values left over.
                                oProperty.TrimToSize();
                                oSet.ClearMultipleProperties(sSetProperyName);
                                oSet.SetMultiplePropertyValues(sSetProperyName,
                                    oProperty);
                            }
                            i++;
                        }
                    }
				}
			}
			// Unless StoreInformation is set, cached lookups are dropped after each call.
			if(StoreInformation == false)
			{
				ClearAllData();
			}
		}
		 
		/// <summary>
		/// This method will be fired on Deletion of Control/NAC/Status/Input nodes and will remove thier NodeName Reference
		/// from the Areas.
		/// </summary>
		/// <param name="oNodeToBeDeleted"></param>
		/// <param name="oTreeNodeToBeDeleted"></param>
		/// <param name="oPanelInQuestion"></param>
		/// <returns></returns>
		public virtual bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted,CTreeNodePanel oPanelInQuestion)
		{
			//We need to check for all the sets.
			if(PropertiesBeingUpdated == true)
			{
				// A false return means no Area member lists were changed.
				return false;
			}
			string sTypeOfAddress = "";
			string sTypeOfAddressAfter = "";
			// The node's own current properties serve as the old values, so the address found is
			// the one stored in the Areas.
			string sAddressCurrentNode = m_oMPHelper.GetLogAddrFromNode(
				oNodeToBeDeleted,
				m_oEnv,CMagicPanelSpecificHelperClass.IsLogicalNode(oNodeToBeDeleted),true,oNodeToBeDeleted.GetProperties(),
				ref sTypeOfAddress,ref sTypeOfAddressAfter);
			if(sAddressCurrentNode != null)
			{
				ArrayList oSetProperties = new ArrayList();
				List<IConfigurationNode> oAreas = oPanelInQuestion.GetNodeNameList("Area");
				string sSetPropertyName = m_oEnv.GetResource(63902);
				// One reused list serves every Area, so it has to be cleared before each read.
				foreach(IConfigurationNode oArea in oAreas)
				{
					oSetProperties.Clear();
					oArea.GetMultiplePropertyValues(sSetPropertyName,oSetProperties);
					if(oSetProperties.Contains(sAddressCurrentNode) == true)
					{
						//Remove It.
						oSetProperties.Remove(sAddressCurrentNode);
						oSetProperties.TrimToSize();
						oArea.ClearMultipleProperties(sSetPropertyName);
						oArea.SetMultiplePropertyValues(sSetPropertyName,oSetProperties);
					}
				}
			}
			return true;
		}
	}
}
