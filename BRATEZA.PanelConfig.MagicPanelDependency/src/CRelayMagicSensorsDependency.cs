using System;
using Ixdalin.BT.RPS.Domain;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Shows or hides relay nodes under a SENSORS parent according to the parent's LED setting. It
	/// also moves hidden nodes out of the visible tree on load.
	/// </summary>
	public class CRelayMagicSensorsDependency : CStatusNodeDependency
	{

		private string m_sLEDPresent;
		private string m_sLP_STEADY;

		public CRelayMagicSensorsDependency(IEnvironment oEnv) : base(oEnv)
		{
		
			// Both values are read once here. Later resource or translation changes are not picked
			// up by this instance.
			m_sLEDPresent	= m_oEnv.GetResource(20075);
			m_sLP_STEADY	= m_oEnumList.GetDisplayValue("LP_STEADY");
		}

		public void VisibleCheck(IConfigurationNode oCurrentNode, bool bLoadCheck)
		{
            IConfigurationNode oParentNode = oCurrentNode.m_oParent;
            // Nodes without a parent, or whose parent is not of type SENSORS, keep their
            // visibility unchanged.
            if (oParentNode != null && oParentNode.m_oDefaultNode.IsType("SENSORS"))
			{
                // The node is visible only when the parent's LED value equals the steady display
                // value.
                if (oParentNode.IsEqualTo(m_sLEDPresent, m_sLP_STEADY, true))
				{
					// During a load only this node changes. When a node is added, its default node
					// is changed too, so nodes created from that default later start in the same
					// state.
					if (!bLoadCheck) 
					{
						oCurrentNode.m_oDefaultNode.Visible = true;
					}
					oCurrentNode.Visible = true;
				}
				else 
				{
					if (!bLoadCheck) 
					{
						oCurrentNode.m_oDefaultNode.Visible = false;
					}
					oCurrentNode.Visible = false;
				}
			}

		}

		/// <summary>
		/// Method to update the node state on every load from file
		/// </summary>
		/// <param name="oCurrentNode">reference to the node that has to be activated/deactivated</param>
		/// <returns>true on success false on failure </returns>
		public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
		{
            IConfigurationNode oParentNode = oCurrentNode.m_oParent;

			VisibleCheck(oCurrentNode, true) ;

            // A hidden node is moved to position 0 among its parent's subnodes.
            if (!oCurrentNode.Visible && oParentNode != null)
			{
                oParentNode.m_oSubNodes.Remove(oCurrentNode);
                oParentNode.AddNode(oCurrentNode, 0);

                // The UI node is removed only when both tree nodes exist and the child really
                // belongs to the parent's tree node. Both links are then cleared so the UI node no
                // longer points back to the configuration node.
                if (!object.ReferenceEquals(oParentNode.LinkedTreeNode, null) &&
                    !object.ReferenceEquals(oCurrentNode.LinkedTreeNode, null) &&
                    oParentNode.LinkedTreeNode.Nodes.Contains(oCurrentNode.LinkedTreeNode))
                {
                    // Remove UI node
                    Common.Extension.ConfigurationNodeUiExtension.RemoveUiNode(oParentNode, oCurrentNode);
                    oCurrentNode.LinkedTreeNode.Tag  = null;
                    oCurrentNode.LinkedTreeNode      = null;
                }
			}

			// The base load handling runs after the visibility and tree changes.
			return base.OnLoadFromSavedFile(oCurrentNode);
		}

		/// <summary>
		/// Mehtod to implement the dependens when the node is added from treeview
		/// </summary>
		/// <param name="oNewAddedNode">Newly added node</param>
		/// <returns>true on success false on failure</returns>
		public override bool OnBeforeAddition(IConfigurationNode oNewAddedNode)
		{
			// The visibility is set before the base addition logic runs, including on the default
			// node.
			VisibleCheck(oNewAddedNode, false) ;
			return base.OnBeforeAddition(oNewAddedNode);
		}

		/// <summary>
		/// Mehtod to update the tooltip to display the value on collapsed node
		/// </summary>
		/// <param name="oCurrentNode">reference to the node whose tooltip has to be updated</param>
		/// <returns>true on sucess false on failure</returns>
		public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
		{
			bool bReturn = false;
			string sToolTipString = "";

			string sSelectPanelTypeNodeName = m_oEnv.GetResource(20010);
			string sOverallMode = m_oEnv.GetResource(62554);
			string sNac1 		= m_oEnv.GetResource(62555);
			string sNac1Pattern = m_oEnv.GetResource(62556);
			string sNac2 		= m_oEnv.GetResource(62557);
			string sSelectNAC 	= m_oEnv.GetResource(20015);

			bReturn = base.OnUpdateOfToolTip(oCurrentNode);
			string sCategory = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(sSelectPanelTypeNodeName, oCurrentNode);
			string sSelectedOverallMode = oCurrentNode.GetPropertyValue(sOverallMode);
			string sSelectedNac1		= oCurrentNode.GetPropertyValue(sNac1);
			string sSelectedNac1Pattern = oCurrentNode.GetPropertyValue(sNac1Pattern);
			string sSelectedNac2		= oCurrentNode.GetPropertyValue(sNac2);
			string sSelectNacDevice 	= oCurrentNode.GetPropertyValue(sSelectNAC);


			// Unlike the HV relay tooltip, this one has no panel type header. It lists only the
			// mode, NAC1 and the NAC device.
			sToolTipString =  m_oEnv.GetResource(82553)+" : "+sSelectedOverallMode +"\n" +
						m_oEnv.GetResource(82554) + " : " + sSelectedNac1;	      

			
			sToolTipString +="\n---------------------------\n";
			sToolTipString += m_oEnv.GetResource(40091) + " : " + sSelectNacDevice ;
			
			oCurrentNode.m_sToolTip = sToolTipString;

			return bReturn;
		}
	}
}
