using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.MagicPanelDependency {

  /// <summary>
  /// This dependency class takes care of the conditional rules applied for a packet element.
  /// The rules are of State Type.
  /// </summary>
  public partial class CStateDependentRules : CBaseRulesDependency {

    /// <summary>
    /// Labels are built once here: the if and else-if suffixes carry a leading space because they
    /// are appended to a node's default display name, while the default-else label stands alone as
    /// the whole name.
    /// </summary>
    public CStateDependentRules (IEnvironment Env) : base(Env) {
      this.m_sIfCondition = " " + m_oEnv.GetResource(84616);
      this.m_sElseIfCondition = " " + m_oEnv.GetResource(84617);
      this.m_sDefaultElseCondition = m_oEnv.GetResource(84618);
      this.m_bTemp_VisibleActionNode = true;
      // Holds the activation node's ppDefault value between OnBeforeAddition and OnAfterAddition;
      // the two calls must run in pairs, or a stale value is written back.
      this.m_sDefault = "0";
      this.m_oNetworkCheck = new CNetworkChecks(this.m_oEnv);
      _domainContextProvider = ServiceLocator.GetService<IDomainContextProvider>();
    }

    /// <summary>
    /// This function will modify the display name of moved nodes and also of the neighbouring state rule node.
    /// </summary>
    /// <param name="oMovedNode">Config tree node which is getting moved</param>
    /// <param name="oMovedTreeNode">Tree node which is getting moved</param>
    public override bool OnMove(IConfigurationNode oMovedNode, TreeNode oMovedTreeNode) {
      try {
        // The first RuleState child is the "if" rule. If the moved node is not the first, the
        // first rule is refreshed; if the moved node became the first, the following rule may have
        // lost its "if" label and is refreshed instead.
        IConfigurationNode oTargetNode = oMovedNode.m_oParent.GetNode(CBaseLiteConstants.RuleState);
        if (oTargetNode != oMovedNode) {
          UpdateDisplayNameOfNode(oTargetNode, oTargetNode.LinkedTreeNode);
        }
        else {
          IConfigurationNode oUpdatedNode = oMovedNode.m_oParent.GetNode(oMovedNode.m_iIndex + 1);
          if ((oUpdatedNode != null)) {
            if (oUpdatedNode.GetNodeName() == CBaseLiteConstants.RuleState) {
              UpdateDisplayNameOfNode(oUpdatedNode, oUpdatedNode.LinkedTreeNode);
            }
          }
        }

        // The moved node is relabelled after its neighbours. Any exception while relabelling is
        // swallowed so that the base move handling below always runs.
        UpdateDisplayNameOfNode(oMovedNode, oMovedTreeNode);
      }
      catch (System.Exception) {
      }
      base.OnMove(oMovedNode, oMovedTreeNode);

      return true;
    }

    /// <summary>
    /// This function tells about the position at which the moved node has to be added
    /// </summary>
    /// <param name="oMovedNode">Config tree node which is getting moved</param>
    /// <param name="oNewParent">A config tree node like Panel, Modules etc.</param>
    /// <param name="iIndex">position at which it is getting added</param>
    public override bool OnBeforeMove(IConfigurationNode oMovedNode, IConfigurationNode oNewParent, ref int iIndex) {
      IConfigurationNode oTargetNode = null;
      string sNewParentNodeName = oNewParent.GetNodeName();

      // Under a LogicalCitytie parent the first state rule is the anchor; under any other parent
      // the first child is used.
      if (oNewParent.GetNodeName() == CConditionsConstants.LogicalCitytie) {
        oTargetNode = oNewParent.GetNode(CBaseLiteConstants.RuleState);
      }
      else {
        oTargetNode = oNewParent.GetNode(0);
      }

      if ((oTargetNode != null))
      {
        // When the anchor is not a state rule, children of that kind sit at the top, so the index
        // is pushed past them. For example, with 3 such nodes and iIndex 1, iIndex becomes 3.
        if (oTargetNode.GetNodeName() != CBaseLiteConstants.RuleState)
        {
          List<IConfigurationNode> lstNodesOfSameName = new List<IConfigurationNode>();
          int iIncr_Index = 0;
          m_oExtdHelperClass.GetAllOfSpecificName(lstNodesOfSameName, oNewParent, oTargetNode.GetNodeName(), false);
          if (lstNodesOfSameName.Count > 0) {
            iIncr_Index = lstNodesOfSameName.Count - 1;
            if (iIndex <= iIncr_Index) {
              iIndex = iIncr_Index + 1;
            }
          }
        }
      }

      // Dropping at the very end is pulled back one slot so the moved rule lands before the last
      // child, which keeps the default-else rule last. For example, with 4 children an index of 4
      // becomes 3.
      if ((oNewParent.m_iNoOfSubNodes > 0 && iIndex == oNewParent.m_iNoOfSubNodes)) {
        iIndex = oNewParent.m_iNoOfSubNodes - 1;
      }

      return true;
    }

    public override bool OnCopyOfMainNode(IConfigurationNode oCopiedNode, TreeNode oCopiedTreeNode) {
      base.OnCopyOfMainNode(oCopiedNode, oCopiedTreeNode);
      NormalizeMovedOrCopiedNode(oCopiedNode);
      if (m_oEnv.NetworkedMode) {
        SetActivationForNonVisibleActivationNodes(oCopiedNode);
      }
      return true;
    }

    /// <summary>
    /// This function returns true for overriding deletion validation
    /// </summary>
    /// <param name="oCurrentNode">Config tree node which is to be deleted</param>
    /// <param name="oCurrentTreeNode">Tree node which is to be deleted</param>
    public override bool IsDeletionCheckingOverridden(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode) {
      // Always true, so deletion is always decided by DeletionPossible below.
      return true;
    }

    /// <summary>
    /// This validates whether deletion is possible or not for a state rule
    /// </summary>
    /// <param name="oCurrentNode">Config tree node which is to be deleted</param>
    /// <param name="oCurrentTreeNode">Tree node which is to be deleted</param>
    public override bool DeletionPossible(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode) {
      IConfigurationNode oParentNode = oCurrentNode.m_oParent;
      bool bDeleteNode = true;
      // The default-else rule can never be deleted on its own. It is removed only by OnDeletion
      // once a single rule remains.
      IConfigurationNode oDefaultRuleNode = GetDefaultRule(oCurrentNode.m_oParent);
      if (oCurrentNode == oDefaultRuleNode) {
        bDeleteNode = false;
      }
      return bDeleteNode;
    }

    /// <summary>
    /// This function can be used for operations to be performed soon after deleting a state rule
    /// </summary>
    /// <param name="oNodeToBeDeleted">Config tree node which is getting deleted</param>
    /// <param name="oTreeNodeToBeDeleted">Tree node which is getting deleted</param>
    public override bool OnDeletion(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted) {
      base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
      // The count still includes the rule being deleted, so 2 means one real rule plus the default
      // will remain. The default is then force-deleted, because a lone rule needs no else branch.
      if (this.GetNoOfStateRules(oNodeToBeDeleted.m_oParent) == 2) {
        // delete the default rule node as well, since only one state rule will remain.
        IConfigurationNode m_oDefaultRuleNode = GetDefaultRule(oNodeToBeDeleted.m_oParent);
        CDeletion oDeletionObject = (CDeletion) m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);

        if (m_oDefaultRuleNode!= null) {
          oDeletionObject.ForcedDeleteNode(m_oDefaultRuleNode, m_oDefaultRuleNode.LinkedTreeNode);
        }

        if (m_oEnv.NetworkedMode) {
          // In networked mode the group node is the grandparent; in local mode it is the parent.
          // This flag keeps the now-emptied Zone, status or NAC group from being removed as well.
          if ((oNodeToBeDeleted.m_oParent != null) && (oNodeToBeDeleted.m_oParent.m_oParent != null) &&
            ((oNodeToBeDeleted.m_oParent.m_oParent.GetNodeName() == "Zone")
             || (oNodeToBeDeleted.m_oParent.m_oParent.GetNodeName() == CConditionsConstants.StatusGroup)
             || (oNodeToBeDeleted.m_oParent.m_oParent.GetNodeName() == CConditionsConstants.NacGroupModule))) {
            m_oEnv.AttachObject(CManagementDependencyBaseClass.DoNotDeleteEmptyGroups, CManagementDependencyBaseClass.DoNotDeleteEmptyGroups);
          }
        } else if ((oNodeToBeDeleted.m_oParent != null) && ((oNodeToBeDeleted.m_oParent.GetNodeName() == "Zone")
             || (oNodeToBeDeleted.m_oParent.GetNodeName() == CConditionsConstants.StatusGroup)
             || (oNodeToBeDeleted.m_oParent.GetNodeName() == CConditionsConstants.NacGroupModule))) {
          m_oEnv.AttachObject(CManagementDependencyBaseClass.DoNotDeleteEmptyGroups, CManagementDependencyBaseClass.DoNotDeleteEmptyGroups);
        }
      }
      else {
        // If the deleted rule was the first ("if") rule, the next sibling becomes first and is
        // relabelled with the "if" suffix here.
        IConfigurationNode oPresentNode = oNodeToBeDeleted.m_oParent.GetNode(oNodeToBeDeleted.GetNodeName());
        if (oPresentNode == oNodeToBeDeleted) {
          IConfigurationNode oUpdateNode = oNodeToBeDeleted.m_oParent.GetNode(oPresentNode.m_iIndex + 1);
          if ((oUpdateNode != null)) {
            string sNote = "";
            this.GetNote(ref sNote, oUpdateNode);
            // note != "" then it has value. 
            if (sNote != "") {
              oUpdateNode.m_sDisplayName = oUpdateNode.m_oDefaultNode.m_sDefaultDisplayName + m_sIfCondition + " - " + sNote;
            } else {
              oUpdateNode.m_sDisplayName = oUpdateNode.m_oDefaultNode.m_sDefaultDisplayName + m_sIfCondition;
            }
            oUpdateNode.m_sDialogCaption = oUpdateNode.m_sDisplayName;
            if (oUpdateNode.LinkedTreeNode != null) {
              oUpdateNode.LinkedTreeNode.Text = oUpdateNode.m_sDisplayName; 
            }
          }
        }
      }

      return true;
    }

    public override bool OnBeforeAddition(IConfigurationNode oNewAddedNode) {
      // If it is local mode we should continue with default operation
      if (!m_oEnv.NetworkedMode)
      {
        return base.OnBeforeAddition(oNewAddedNode);
      }

      // If it is an administration node, we should continue with default operation
      IDefaultConfigurationNode oActivationNodeOfNewAddedCtrlRule = this.GetDefaultNodeOfActivationNode(oNewAddedNode);
      // A null activation default marks an administration node, which takes the default path with
      // nothing to back up.
      if (oActivationNodeOfNewAddedCtrlRule == null) {
        return base.OnBeforeAddition(oNewAddedNode);
      }

      // Backup default node value
      m_sDefault = oActivationNodeOfNewAddedCtrlRule.m_oDefaultProperties.GetValueOrDefault(
        DefaultProperties.ppDefault, string.Empty);
      // set value to invisible 
      oActivationNodeOfNewAddedCtrlRule.m_oDefaultProperties.AddOrUpdate(DefaultProperties.ppDefault, "0");

      // LED or button parents keep the activation node's visibility untouched, so OnAfterAddition
      // skips restoring it for them too.
      if (oNewAddedNode.m_oParent.m_oParent.GetNodeName() == CPanelInfoConstants.FbfLedOrButton ||
        oNewAddedNode.m_oParent.m_oParent.GetNodeName() == CPanelInfoConstants.FatLedOrButton) {
        return base.OnBeforeAddition(oNewAddedNode);
      }
      m_bTemp_VisibleActionNode = oActivationNodeOfNewAddedCtrlRule.Visible;
      
      // set visibe to false. Thsi changes will come back after adding node
      oActivationNodeOfNewAddedCtrlRule.Visible = false;

      return base.OnBeforeAddition(oNewAddedNode);
    }

    /// <summary>
    /// This function allows the user to associate different functionalities of a state rule after adding it.
    /// </summary>
    /// <param name="oNewAddedNode">Config tree node which is getting added</param>
    /// <param name="oNewAddedTreeNode">Tree node which is getting added</param>
    /// <param name="oDragDropEffects">Drag and drop effects of events</param>
    public override bool OnAfterAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects) {
      CAddition oAddObject = (CAddition) m_oEnv.GetObject (CEnvironmentClassKeys.AdditionObject);
      // oDefAct is the ConditionState default, added under every new rule near the end of this
      // method.
      IDefaultConfigurationNode oDefAct = (IDefaultConfigurationNode) m_oEnv.m_oDefaultNodesTable [CConditionsConstants.ConditionState];

      IDefaultConfigurationNode oActivationNodeOfNewAddedCtrlRule = this.GetDefaultNodeOfActivationNode(oNewAddedNode);
      // As in OnBeforeAddition, a rule without an activation default takes the default path.
      if (m_oEnv.NetworkedMode && oActivationNodeOfNewAddedCtrlRule != null) {
        // Set backup default node value
        oActivationNodeOfNewAddedCtrlRule.m_oDefaultProperties.AddOrUpdate(DefaultProperties.ppDefault, m_sDefault);

        string SELementId = oNewAddedNode.m_oParent.GetPropertyValue(m_oEnv.GetResource(64662));
        string sTargetNodeName = "";
        string sSrc = oNewAddedNode.m_oParent.GetPropertyValue (m_oEnv.GetResource(64506));
        string SDirection = oNewAddedNode.m_oParent.GetPropertyValue (m_oEnv.GetResource(20092));
        // These two reads have their results discarded.
        oNewAddedNode.m_oParent.GetPropertyValue (m_oEnv.GetResource(64504));
        oNewAddedNode.m_oParent.GetPropertyValue (m_oEnv.GetResource(64505));

        if (sSrc == "ST_YES") {
          sTargetNodeName = "GENERAL_ADMINISTRATION";
        } else {
          sTargetNodeName = oActivationNodeOfNewAddedCtrlRule.m_sNodeName;
        }

        if (oNewAddedNode.GetNonVisibleNode(sTargetNodeName) == null && oNewAddedNode.GetNode(sTargetNodeName)==null) {
          // A default MAGIC panel will allways come with all its elements as subnodes of packt
          // But in [Visible] editor we are allowing all elements as visible, all elements will be non visible nodes
          // we also have a copy of such elements in this[visible] editor, if user makes any change we will use this copy to replicate chage to original node.
          // hence when user add a visible node we will check in available visible nodes, if not available it will check in non visible nodes, 
          // once we have the original activation nodes it will be added as sub node and also non visible node of this state rule.

          m_oNetworkCheck.AddActivationNode (sTargetNodeName, oNewAddedNode, null, oActivationNodeOfNewAddedCtrlRule.Visible);
          IConfigurationNode oNonVisibleNode = oNewAddedNode.GetNonVisibleNode (sTargetNodeName);
          string lsVolumePattern_Direction_Name = "";

          // If added node is "NAC_ACTION" node, set "Volume Pattern" property. If added node is "PACKET_ACTION" node, set "Action" property. 
          if (sTargetNodeName == CBaseLiteConstants.NAC_ACTION) {
            lsVolumePattern_Direction_Name = CommonlyUsedResources.Pattern;
          } else {
            lsVolumePattern_Direction_Name = CommonlyUsedResources.Action;
          }

          if (oNonVisibleNode != null) {
            oNonVisibleNode.SetPropertyValue (CommonlyUsedResources.Direction, SDirection);
            oNonVisibleNode.SetPropertyValue (lsVolumePattern_Direction_Name, SELementId);
            // To update Display Name when Indeterminate_Activation is off 
            DependencyManager.UpdateDisplayNameOfNode(oNonVisibleNode, oNonVisibleNode.LinkedTreeNode);
          }
        }

        // Visibility saved in OnBeforeAddition is restored only for the same non-LED/button cases
        // where it was hidden.
        try {
          // We must not make the "Administration" node visible after addition else the selection for
          // "Output" will be solid rather than transparent
          if ((oActivationNodeOfNewAddedCtrlRule != null) &&
              (oNewAddedNode.m_oParent.m_oParent.GetNodeName() != CPanelInfoConstants.FbfLedOrButton) &&
              (oNewAddedNode.m_oParent.m_oParent.GetNodeName() != CPanelInfoConstants.FatLedOrButton))
            oActivationNodeOfNewAddedCtrlRule.Visible = m_bTemp_VisibleActionNode;
        }
        catch (System.NullReferenceException) {
        }
      }

      // The first state rule added also creates the default-else rule as its last sibling.
      // m_iNoOfNodes is incremented to count that extra node.
      if (this.GetNoOfStateRules(oNewAddedNode.m_oParent) == 1) {
        // We need to add the "Default Rule" node also as a sibling and that sibling will have the administration type (only).
        IDefaultConfigurationNode oDefaultRuleNode = oNewAddedNode.m_oDefaultNode;
        IConfigurationNode oNewDefaultRuleNode = m_oEnv.NodeCreator.CreateNode (oDefaultRuleNode);
        IConfigurationNode oActivationNode = null;
        string sResource = null;
        bool bOutputFlag = false;

        m_oEnv.m_iNoOfNodes++;
        CExtendedHelperClass.AddNode (oNewAddedNode.m_oParent, oNewDefaultRuleNode, oNewAddedNode.m_oParent.m_iNoOfSubNodes);
        CExtendedHelperClass.AddToTree (oNewAddedNode.m_oParent.LinkedTreeNode, oNewDefaultRuleNode, oNewDefaultRuleNode.m_iIndex);
        DependencyManager.UpdateDisplayNameOfNode (oNewDefaultRuleNode, oNewDefaultRuleNode.LinkedTreeNode);

        // As above, a rule without an activation default takes the default path.
        if (m_oEnv.NetworkedMode && oActivationNodeOfNewAddedCtrlRule != null) {
          string SVolume = oNewAddedNode.m_oParent.GetPropertyValue (m_oEnv.GetResource(64504));
          string STargetNodeName = "";
          string sSrc = oNewAddedNode.m_oParent.GetPropertyValue (m_oEnv.GetResource(64506));
          // In this branch the Direction and Volume resource ids differ from the ones read above
          // (64505/64504 here, versus 20092 and 64662).
          string SDirection = oNewAddedNode.m_oParent.GetPropertyValue (m_oEnv.GetResource(64505));

          if (sSrc == "ST_YES") {
            STargetNodeName = "GENERAL_ADMINISTRATION";
          } else {
            STargetNodeName = this.GetDefaultNodeOfActivationNode(oNewAddedNode).m_sNodeName;
          }

          m_oNetworkCheck.AddActivationNode(STargetNodeName, oNewDefaultRuleNode, null, true);
          IConfigurationNode oNonVisibleNode = oNewDefaultRuleNode.GetNode(STargetNodeName);

          if (oNonVisibleNode != null) {
            oNonVisibleNode.SetPropertyValue (CommonlyUsedResources.Direction, SDirection);

            // If added node is "NAC_ACTION" node, set "Volume/Pattern" and "Direction" property. Default related status rules contain (STATUS ->logicalOr->NAC_ACTION) node which is not having Volume nor Pattern hence below check.
            if(oNonVisibleNode.GetNodeName() == CBaseLiteConstants.NAC_ACTION)
            {
              oNonVisibleNode.SetPropertyValue(CommonlyUsedResources.Pattern, SVolume);
              //Need to reset volume value to 0 here as changing the voulme property is moved to canmodifyproperty
              //checking IsNodeNacGroupRelatedWithFulleonSounder to not set volume for minitone sounder as volume option is hidden
              //checking IsNodeNacGroupRelatedWithMSS400Sounder to not set volume for MSS400 sounder as volume option is hidden
              //checking IsNodeNacGroupRelatedWithFnx425UStrobe to not set volume for strobe as volume option is hidden
              // Version4 comparison added as programming path for 700 panel is same as 5000 panel. Volume hide regression needs to be avoided
              if (!CMagicPanelSpecificHelperClass.IsNodeNacGroupRelatedWithFulleonSounder(oNonVisibleNode) 
                && !m_oHelperClass.IsNodeNacGroupRelatedWithMSS40xSounder(oNonVisibleNode)
                && !(CMagicPanelSpecificHelperClass.IsNodeNacGroupRelatedWithFnx425UStrobe(oNonVisibleNode) && _domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4))) {
                oNonVisibleNode.SetPropertyValue(DevicePropertyName.Volume, "0");
              }

            }

            // If added node is "PACKET_ACTION" node, set "Action" property
            else
            {
              oNonVisibleNode.SetPropertyValue(CommonlyUsedResources.Action, SVolume);
            }

            // To update Display Name when Indeterminate_Activation is off 
            DependencyManager.UpdateDisplayNameOfNode(oNonVisibleNode, oNonVisibleNode.LinkedTreeNode);

            // set actions are bold
            SetFont (oNonVisibleNode, true);
          }
        } else {
          // set activation state
          oAddObject.AddSubNodes (oNewDefaultRuleNode, oNewDefaultRuleNode.LinkedTreeNode);
          // In local mode, an administration subnode takes property 20092. Otherwise the
          // activation subnode takes 68601 for NAC_ACTION or 20091 for any other node.
          oActivationNode = oNewDefaultRuleNode.GetNodeByType("ADMINISTRATION_TYPE");
          if (oActivationNode != null) {
            sResource = m_oEnv.GetResource (20092);
          } else {
            oActivationNode = oNewDefaultRuleNode.GetNodeByType("ACTIVATION_TYPE");
            bOutputFlag = true;
            if (oActivationNode?.GetNodeName() == CBaseLiteConstants.NAC_ACTION) {
              sResource = m_oEnv.GetResource(68601);
            } else {
              sResource = m_oEnv.GetResource (20091);
            }
          }
          if (oActivationNode != null) {
            string sPSBLFirmware = m_oEnumList.GetDisplayValue ("OOT_OFF");
            CPropertyModifiers oPropertyModifiers = oActivationNode.m_oDefaultNode.GetDefaultPropertyModifier (sResource);
            // "OOT_OFF" is applied only when the property's enum actually offers it. For outputs,
            // property 20093 is also zeroed when present.
            if ((oPropertyModifiers != null) && (oPropertyModifiers.Enum.IndexOf (sPSBLFirmware) >= 0)) {
              oActivationNode.SetPropertyValue (sResource, sPSBLFirmware);
              if (bOutputFlag && oActivationNode.GetPropertyPosition(m_oEnv.GetResource(20093)) >= 0) {
                oActivationNode.SetPropertyValue (m_oEnv.GetResource(20093), "0");
              }
              DependencyManager.UpdateDisplayNameOfNode(oActivationNode, oActivationNode.LinkedTreeNode);
            }
          }
          DependencyManager.UpdateDisplayNameOfNode(oNewAddedNode, oNewAddedNode.LinkedTreeNode);
        }
      }

      if (m_oEnv.NetworkedMode) {
        SetActivationForNonVisibleActivationNodes(oNewAddedNode);
      }

      // During a copy, ConditionState is added only to rules that have no Conditions yet and are
      // not the default-else, since copies already carry them.
      if (CTreeNode.m_bCopyOperationGoingOn == true) {
        //When copy operation is going on then the new nodes added are of hidden type.
        //Hence we don't add the default rule node here since it would already have been added as well
        //plus the default rule nodes are checked for invisibility and skipped when saving.
        // A copy is labelled after its addition, so the default-else rule is known by its place.
        if ((oNewAddedNode.GetNodeByType(CConditionsConstants.Conditions) == null) &&
          (oNewAddedNode.LinkedTreeNode!= null) && (GetDefaultRule(oNewAddedNode.m_oParent) != oNewAddedNode))
          oAddObject.AddNodes (oNewAddedNode, oNewAddedNode.LinkedTreeNode, oDefAct, 1, false, 0);
      }
      else {
        oAddObject.AddNodes (oNewAddedNode, oNewAddedNode.LinkedTreeNode, oDefAct, 1, false, 0, false, null, HiddenAddition);
      }

      // The new rule becomes the selection only for visible additions that have a tree node.
      if ((HiddenAddition == false) && (oNewAddedNode.LinkedTreeNode!= null)) {
        m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedCTreeNode);
        m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedTreeNode);
        m_oEnv.AttachObject(CEnvironmentClassKeys.NewSelectedCTreeNode, oNewAddedNode);
        m_oEnv.AttachObject(CEnvironmentClassKeys.NewSelectedTreeNode, oNewAddedNode.LinkedTreeNode);
      }

      return true;
    }

    /// <summary>
    /// this function updates the display name of a node according to its note.
    /// </summary>
    /// <param name="oCurrentNode">Config tree node to be updated</param>
    /// <param name="oCurrentTreeNode">Tree node to be updated</param>
    public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode) {
      string sNote = "";
      this.GetNote(ref sNote, oCurrentNode);
      // If there are more than 1 state rule
      if (oCurrentNode.m_oParent.m_iNoOfSubNodes > 1) {
        IConfigurationNode oDefaultRuleNode = GetDefaultRule(oCurrentNode.m_oParent);
        IConfigurationNode oNode = oCurrentNode.m_oParent.GetNode(oCurrentNode.GetNodeName());
        // Labels follow position: the default rule gets the default-else label, the first
        // RuleState gets "if", and every other rule gets "else-if". Each label adds " - note" when
        // a note exists.
        if (oDefaultRuleNode == oCurrentNode) {
          if (sNote != "") {
            oCurrentNode.m_sDisplayName = m_sDefaultElseCondition + " - " + sNote;
          } else {
            oCurrentNode.m_sDisplayName = m_sDefaultElseCondition;
          }
          oCurrentNode.m_sDialogCaption = oCurrentNode.m_sDisplayName;
          if (oCurrentNode.LinkedTreeNode != null) {
            oCurrentNode.LinkedTreeNode.Text = oCurrentNode.m_sDisplayName;
          }
          return true;
        } else {
          oCurrentNode.m_sDisplayName = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName;
          if (oNode == oCurrentNode) {
            if (sNote != "") {
              oCurrentNode.m_sDisplayName = oCurrentNode.m_sDisplayName + m_sIfCondition + " - " + sNote;
            } else {
              oCurrentNode.m_sDisplayName = oCurrentNode.m_sDisplayName + m_sIfCondition;
            }
            oCurrentNode.m_sDialogCaption = oCurrentNode.m_sDisplayName;
            if (oCurrentNode.LinkedTreeNode != null) {
              oCurrentNode.LinkedTreeNode.Text = oCurrentNode.m_sDisplayName;
            }
            return true;
          }
          if (sNote != "") {
            oCurrentNode.m_sDisplayName = oCurrentNode.m_sDisplayName + m_sElseIfCondition + " - " + sNote;
          } else {
            oCurrentNode.m_sDisplayName = oCurrentNode.m_sDisplayName + m_sElseIfCondition;
          }
          oCurrentNode.m_sDialogCaption = oCurrentNode.m_sDisplayName;
          if (oCurrentNode.LinkedTreeNode != null) {
            oCurrentNode.LinkedTreeNode.Text = oCurrentNode.m_sDisplayName;
          }
          return true;
        }
      }

      return base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
    }

    /// <summary>
    /// This function returns the number of state rules for a specific node like LogicalLogcial or packet
    /// </summary>
    /// <param name="oParent">Config tree node such as LogicalLogcial or packet</param>
    private int GetNoOfStateRules(IConfigurationNode oParent) {
      List<IConfigurationNode> lstNodes = new List<IConfigurationNode>();
      m_oExtdHelperClass.GetAllOfSpecificName(lstNodes, oParent, CBaseLiteConstants.RuleState, false);
      return lstNodes.Count;
    }

    public IConfigurationNode GetDefaultRule(IConfigurationNode oParent) {
      IConfigurationNode oDefaultRuleNode = null;
      List<IConfigurationNode> lstNodes = new List<IConfigurationNode>();
      m_oExtdHelperClass.GetAllOfSpecificName(lstNodes, oParent, CBaseLiteConstants.RuleState, false);
      // The default rule is the last RuleState, but only once there are at least two rules. A last
      // rule holding more than one subnode is not treated as the default, because the default
      // carries a single administration node.
      if (lstNodes.Count > 1) {
        oDefaultRuleNode = lstNodes[lstNodes.Count -1];
        if (oDefaultRuleNode.m_iNoOfSubNodes > 1) {
          oDefaultRuleNode = null;
        }
        return oDefaultRuleNode;
      }
      return null;
    }

    /// <summary>
    /// Override positioning for other than "These" Rule
    /// </summary>
    /// <param name="bMaintainInsertPosition">Lock on positioning node till last node</param>
    /// <param name="oBelowNode">Config tree node where new node is going to be added</param>
    /// <param name="oAddedNode">State node which is being added</param>
    public override bool IsPositionControlOverriden(bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode) {
      int iCount = GetNoOfStateRules(oBelowNode);
      // Position control is taken over only once the default rule exists, meaning 2 or more rules.
      if (iCount > 1) {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Determines the exact location(Index) at which node is to be added
    /// </summary>
    /// <param name="iSpecifiedPosition">Preferred Position</param>
    /// <param name="bMaintainInsertPosition">Lock on positioning node till last node</param>
    /// <param name="oBelowNode">Config tree node where new node is going to be added</param>
    /// <param name="oAddedNode">State node which is being added</param>
    /// <param name="bAdditionOperation">Whether addition operation or maintain insert position</param>
    /// <param name="oDragDropEffects">For drag/drop operation</param>
    public override int AdjustInsertPosition(int iSpecifiedPosition, bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode, bool bAdditionOperation, DragDropEffects oDragDropEffects) {
      int iPosition = iSpecifiedPosition;
      int iCount = GetNoOfStateRules(oBelowNode);
      if (iCount > 1) {
        IConfigurationNode oDefaultRuleNode = GetDefaultRule(oBelowNode);
        IConfigurationNode oMyRuleNode = oBelowNode.GetNode(oAddedNode.GetNodeName());
        // New rules are clamped between the first rule and the default so the default stays last.
        // During a drag-and-drop move, positions at or before the first rule also map to the
        // default's index, because the node count is one higher while moving.
        if (CAddition.TypeOfAdditionOperationGoingOn == AdditionType.DNDMove) {
          if (oMyRuleNode != null && oDefaultRuleNode != null && iPosition <= oMyRuleNode.m_iIndex) {
            iPosition = oDefaultRuleNode.m_iIndex; // since the count would be one more we use the same position as the property rule node.
          }
          else if (oDefaultRuleNode != null && iPosition >= oDefaultRuleNode.m_iIndex) {
            iPosition = oDefaultRuleNode.m_iIndex;
          }
        } else {
          // Outside a DND move, oMyRuleNode is dereferenced without a null check. A position at or
          // before the first rule is bumped to just after it.
          if (iPosition <= oMyRuleNode.m_iIndex) {
            iPosition = oMyRuleNode.m_iIndex + 1;
          } else if (oDefaultRuleNode != null && iPosition >= oDefaultRuleNode.m_iIndex) {
            iPosition = oDefaultRuleNode.m_iIndex;
          }
        }
      }
      return iPosition;
    }

    public override int GetAvailable(IConfigurationNode oBelow, IDefaultConfigurationNode oNodeToAdd, List<IConfigurationNode> oAllNodesOfTheSameType, List<IConfigurationNode> oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes) {
      int iAvail = int.MinValue;
      // The default rule accepts no more children. In networked mode, a rule holding
      // ConditionElapse accepts only administration nodes.
      if (this.GetDefaultRule(oBelow.m_oParent) == oBelow) {
        iAvail = 0;
      } else if (m_oEnv.NetworkedMode && 
          (oBelow.GetNodeName() == CBaseLiteConstants.RuleState) && (oBelow.GetNode(CBaseLiteConstants.ConditionElapse) != null) 
          && (!oNodeToAdd.IsType("ADMINISTRATION_TYPE"))) {
        iAvail = 0;
      } else {
        iAvail = base.GetAvailable(oBelow, oNodeToAdd, oAllNodesOfTheSameType, oAllNodesOfTheSameName, oAlreadyAddedNodes);
      }
      return iAvail;
    }

    private void SetActivationForNonVisibleActivationNodes(IConfigurationNode oStateDependentRule) {
      CAllActivationAdminDependency oActivationAdminDependency = (CAllActivationAdminDependency)m_oDependencyManager.GetDependencyObject("ACTIVATION_TYPE");
      foreach (IConfigurationNode oNonVisibleNode in oStateDependentRule.m_oNonVisibleSubNodes) {
        if (oNonVisibleNode.IsType("ACTIVATION_TYPE")) {
          oActivationAdminDependency.SetActivation(oNonVisibleNode);
        }
      }
    }

    /// <summary>
    /// this function checks whether "sVaue" is an administration or not.
    /// </summary>
    /// <param name="sValue">Given or Specified  resource id or value</param>
    public bool IsAdministration(string sValue) {
      // Only the part before the first ';' of resource 91138 is read, as a comma list; entries are
      // trimmed before comparing, and the match is exact and case-sensitive.
      string[] iArray = m_oEnv.GetResource(91138).Split(';')[0].Split(',');
      for (int iIndex = 0; iIndex < iArray.Length; iIndex++) {
        iArray[iIndex] = iArray[iIndex].Trim();
        if (iArray[iIndex] == sValue) {
          return true; 
        }
      }
      return false;
    }

    private string m_sIfCondition;
    private string m_sElseIfCondition;
    private string m_sDefaultElseCondition;
    private bool   m_bTemp_VisibleActionNode;
    private string m_sDefault;
    private CNetworkChecks m_oNetworkCheck;
    private CCommonlyUsedResources m_oCommonlyUsedResources;

    private CCommonlyUsedResources CommonlyUsedResources {
      get {
        if (m_oCommonlyUsedResources == null)
        {
          m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(m_oEnv);
        }

        return m_oCommonlyUsedResources;
      }
    }

    private readonly IDomainContextProvider _domainContextProvider;

  }
}
