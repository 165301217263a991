/*
 * Supplies dependency behaviour for nodes that carry a single logical address. On addition it
 * applies default rules and marks new sensor tree nodes for selection. When the logical address is
 * auto-incremented, it picks the lowest address in range not already used by nodes of the same SI
 * type in the panel. Connected-node queries try the assigned-nodes lookup first and fall back to
 * the assigned-and-free lookup; both return false here unless a subclass overrides them.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;


namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CSingleLogicalClassBaseDependency.
	/// </summary>
	public class CSingleLogicalClassBaseDependency: CGenericSIDependency , IConnectedNodesDependency
	{
		protected CDefaultRules m_oDefaultRules;
		public CSingleLogicalClassBaseDependency(IEnvironment Env):base(Env)
		{
			m_oDefaultRules = new CDefaultRules(m_oEnv);
		}

        /// <exclude></exclude>
        public virtual bool GetAssignedAndFreeNodes(List<IConfigurationNode> oAssignedNodes, List<IConfigurationNode> oFreeNodes, IConfigurationNode oMangementNode)
		{
			// Passes the node's current properties to the four-argument overload.
			return GetAssignedAndFreeNodes(oAssignedNodes,oFreeNodes,oMangementNode,oMangementNode.GetProperties());
		}

        /// <exclude></exclude>
        public virtual bool GetAssignedNodes(List<IConfigurationNode> oAssignedNodes, IConfigurationNode oNodeInQuestion)
		{
			return GetAssignedNodes(oAssignedNodes,oNodeInQuestion,oNodeInQuestion.GetProperties());
		}

        /// <exclude></exclude>
        public virtual bool GetAssignedAndFreeNodes(List<IConfigurationNode> oAssignedNodes, List<IConfigurationNode> oFreeNodes, IConfigurationNode oNodeInQuestion,ArrayList oProperties)
		{
			return false;
		}

        /// <exclude></exclude>
        public virtual bool GetAssignedNodes(List<IConfigurationNode> oAssignedNodes, IConfigurationNode oNodeInQuestion , ArrayList oProperties)
		{
			return false;
		}

		public override bool OnAfterAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode,DragDropEffects oDragDropEffects)
		{
			//We just need to remove the dependencies incurred due to our trying to autoincrement a
			//single logical address.
			m_oDefaultRules.AddDefaultRulesFor(oNewAddedNode);
			base.OnAfterAddition(oNewAddedNode,oNewAddedTreeNode,oDragDropEffects);
			// Clearing the key before re-attaching means that after this call it is set only when
			// the new node is a sensor.
			m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedTreeNode);
			if(oNewAddedNode.m_oDefaultNode.IsType("SENSORS"))
			{
				m_oEnv.AttachObject(CEnvironmentClassKeys.NewSelectedTreeNode,oNewAddedTreeNode);
			}
			return true;
		}

		protected string[] GetSpeedRangeForType(string sMtsType)
		{
			if(sMtsType == "FAT")
			{
				return CMTSTypeSpeedRange.FATSpeeedRange;
			}
			else if(sMtsType == "FMS")
			{
				return CMTSTypeSpeedRange.FMSSpeeedRange;
			}
			else if(sMtsType == "UGM")
			{
				return CMTSTypeSpeedRange.UGMSpeeedRange;
			}
			else if(sMtsType == "FBF")
			{
				return CMTSTypeSpeedRange.UGMSpeeedRange;
			}
			// Types other than the four listed give null, so callers must handle it.
			return null;
		}

		protected override bool OverRideDefaultAutoIncrFunctionality(IConfigurationNode oCurrentNode, string sPropertyName, int iStartsWith, int iEndsWith, string sUniqueFor, string sScopeOfUniqueness)
		{
			bool bReturn = base.OverRideDefaultAutoIncrFunctionality (oCurrentNode, sPropertyName, iStartsWith, iEndsWith, sUniqueFor, sScopeOfUniqueness);
			// NOT_FOUND means the node has no type property, and then the base result is kept.
			if(oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20010)) != "NOT_FOUND")
			{
				// Only the property named by resource 20005 is reassigned; any other property
				// keeps the base result.
				if(sPropertyName == m_oEnv.GetResource(20005))
				{
					CTreeNodePanel oPanelNode = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode,"PANEL",true) as CTreeNodePanel;
					List<IConfigurationNode> oValues = new List<IConfigurationNode>();
					oPanelNode.GetSiTypeList(oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20010)),oValues);
					ArrayList oUsedProperties = new ArrayList();
					for(int i = 0; i < oValues.Count; i++)
					{
						IConfigurationNode oTempNode = oValues[i];
						// Values are stored as integers so that Contains can match the integer
						// candidate below.
						oUsedProperties.Add(CBasicHelperClass.ConvertToInt(oTempNode.GetPropertyValue(sPropertyName)));
					}
					// Example: start 1, end 4, used {1,2} gives 3; used {1,2,3,4} reaches 4 and
					// falls back to 0.
					int iDesiredAddress = iStartsWith;
					while(oUsedProperties.Contains(iDesiredAddress) == true)
					{
						if(iDesiredAddress == iEndsWith)
						{
							iDesiredAddress = 0;
							break;
						}
						iDesiredAddress ++;
					}
					oCurrentNode.SetPropertyValue(sPropertyName,iDesiredAddress.ToString());
					// True reports that the address was set here.
					bReturn = true;
				}
			}
			return bReturn;

		}

        /// <exclude></exclude>
        public IEnumerable<IConfigurationNode> GetConnectedNodes(IConfigurationNode baseNode)
        {
            var assigned = new List<IConfigurationNode>();
            if (GetAssignedNodes(assigned, baseNode))
                return assigned;

            // Only the assigned list is returned; the free nodes collected here are dropped.
            GetAssignedAndFreeNodes(assigned, new List<IConfigurationNode>(), baseNode);
            return assigned;
        }
    }
}
