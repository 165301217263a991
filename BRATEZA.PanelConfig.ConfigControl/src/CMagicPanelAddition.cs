/*
 * Decides the insert index for configuration nodes that are added, copied or moved in the panel
 * tree, and supplies the comparisons that order siblings of particular kinds. The two AdjustInsert
 * methods handle a few special cases themselves, such as an LSN sensor dropped under an LSN sensor
 * or a move onto the node's own parent panel, and otherwise defer to the CAddition base.
 * CompareModules overrides the base comparison: it picks a specialised comparer from the first
 * node's name, the networked mode and its parent, and falls back to the base otherwise. Counter,
 * SI and connectable-panel nodes are ordered by numeric fields read from resource-named
 * properties, compared tier by tier.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.ConfigControl
{
  /// <summary>
  /// MagicPanelAddition defines the behavior required for Configuration Class
  /// </summary>
  /// <remarks>
  /// Positioning based on the node name.
  /// </remarks>
  public class CMagicPanelAddition : CAddition
  {
    /// <summary>
    /// Property name, loaded once from resource 20005, whose value CompareCountersBelowCounterAdmin
    /// parses as an integer.
    /// </summary>
    private string m_sSiNumber;

    private CEnumsTranslater m_oEnumTranslator;

    public CMagicPanelAddition(IEnvironment Env)
      : base(Env)
    {
      m_sSiNumber = m_oEnv.GetResource(20005);
      m_oEnumTranslator = new CEnumsTranslater(Env);
    }

    /// <summary>
    /// Returns false unconditionally, so in both AdjustInsert methods the panel branch takes the
    /// base-class positioning path.
    /// </summary>
    public bool IsPanelSortByNameChosen()
    {
      return false;
    }

    public override int AdjustInsertPositionForMove(int iSpecifiedPosition,
      bool bMaintainInsertPosition,
      IConfigurationNode oBelowNode,
      IConfigurationNode oMovedOrCopiedNode,
      DragDropEffects oDragDropEffects)
    {
      ArrayList oDummyArraylist = new ArrayList();
      oDummyArraylist.Clear();
      int iNewInsertPosition = iSpecifiedPosition;

      // A move (anything other than Copy) that would drop a node under the panel that is already
      // its parent gets Int32.MinValue instead of a position. A copy to the same panel goes on to
      // normal positioning.
      if ((oBelowNode.GetNodeName() == VariantObjects.OBJECT_TYPE_PANEL) && (oDragDropEffects != DragDropEffects.Copy))
      {
        if ((oMovedOrCopiedNode.m_oParent != null) && (oMovedOrCopiedNode.m_oParent == oBelowNode))
        {
          return System.Int32.MinValue;
        }
      }

      // Every remaining path, panel or not, ends in the base positioning. The panel branch differs
      // only in toggling m_bDisableSortTypeChecking around the call, and only when
      // IsPanelSortByNameChosen is true.
      if (oBelowNode.GetNodeName() == VariantObjects.OBJECT_TYPE_PANEL)
      {
        bool isPanelSortByName = IsPanelSortByNameChosen();
        String sName = m_oEnv.GetResource(20008);
        if (isPanelSortByName == true) //Optimized operation
        {
          // Disable the type sorting explicitly to fix the bug 27416.
          m_bDisableSortTypeChecking = true;
          iNewInsertPosition = base.AdjustInsertPositionForMove(iSpecifiedPosition, bMaintainInsertPosition, oBelowNode, oMovedOrCopiedNode, oDragDropEffects);
          // Reset right after the call so the flag affects only this one base computation.
          m_bDisableSortTypeChecking = false;
        }
        else
        {
          iNewInsertPosition = base.AdjustInsertPositionForMove(iSpecifiedPosition, bMaintainInsertPosition, oBelowNode, oMovedOrCopiedNode, oDragDropEffects);
        }
      }
      else
      {
        iNewInsertPosition = base.AdjustInsertPositionForMove(iSpecifiedPosition, bMaintainInsertPosition, oBelowNode, oMovedOrCopiedNode, oDragDropEffects);
      }

      return iNewInsertPosition;
    }

    public override int AdjustInsertPosition(int iSpecifiedPosition,
      bool bMaintainInsertPosition,
      IConfigurationNode oBelowNode,
      IConfigurationNode oAddedNode,
      bool bAdditionOperation,
      DragDropEffects oDragDropEffects)
    {
      int iNewInsertPosition;
      ArrayList iListOfOptimizedResult = new ArrayList();
      IDefaultConfigurationNode oBelowNodeDefaultNode = oAddedNode.m_oDefaultNode;

      // Runs before the InitOver and bMaintainInsertPosition checks, so it applies even during
      // initialisation. When the target and the added node are both LSN sensors and the requested
      // index is a valid child index, the result is the index of the first LSN-sensor child, or
      // the child count if there is none. For example, children [A, B(sensor), C] with position 2
      // give 1.
      if (LsniRasLogic.IsLsnSensor(oBelowNode.m_oDefaultNode))
      {
        if (LsniRasLogic.IsLsnSensor(oAddedNode.m_oDefaultNode)
         && (oBelowNode.m_oSubNodes != null)
         && (iSpecifiedPosition <= oBelowNode.m_oSubNodes.Count - 1))
        {
          int i = 0;
          for (i = 0; i < oBelowNode.m_oSubNodes.Count; i++)
          {
            if (LsniRasLogic.IsLsnSensor(oBelowNode.m_oSubNodes[i].m_oDefaultNode))
            {
              break;
            }
          }
          return i;
        }
      }

      // Before the node control finishes initialising, and whenever the caller does not ask to
      // maintain the position, the requested index is returned unchanged. These early returns also
      // skip the clamp to zero at the end.
      if (m_oNodeControl.InitOver == false)
      {
        return iSpecifiedPosition;
      }

      if (bMaintainInsertPosition == false)
      {
        return iSpecifiedPosition;
      }

      iNewInsertPosition = iSpecifiedPosition;

      if (oBelowNode.GetNodeName() == VariantObjects.OBJECT_TYPE_PANEL)
      {
        bool isPanelSortByName = IsPanelSortByNameChosen();

        iListOfOptimizedResult.Clear();

        // Specific node found where needed to optimize, so no need to
        // go through the traversal.
        if (bAdditionOperation || (oDragDropEffects == DragDropEffects.Copy)) //Added Operation
        {
          bAdditionOperation = true;

          if (isPanelSortByName == true) //Optimized operation
          {
            List<IConfigurationNode> panelModulesList = new List<IConfigurationNode>();
            String sName = m_oEnv.GetResource(20008);

            // For every addition, add the new node according to the type of the node.
            // Each type will have its own subtypes.
            // Get all the NT, SI, Libraries, ...
            CBasicHelperClass.GetAllOfSpecificType(panelModulesList, oBelowNode, "PANELMODULES", true);
            m_bDisableSortTypeChecking = true;
            // With no PANELMODULES found under the panel, the new node goes to index 1. Otherwise
            // FindSortedPosition picks the slot among them, given the name from resource 20008.
            if (panelModulesList.Count == 0)
            {
              iNewInsertPosition = 1;
            }
            else
            {
              iNewInsertPosition = FindSortedPosition(panelModulesList, oAddedNode, sName, true);
            }

            // Disable the type sorting explicitly to fix the bug 27416.
            m_bDisableSortTypeChecking = false;
          }
          else
          {
            iNewInsertPosition = base.AdjustInsertPosition(iSpecifiedPosition, bMaintainInsertPosition, oBelowNode, oAddedNode,
              bAdditionOperation, oDragDropEffects);
          }
        }
        else
        {
          iNewInsertPosition = base.AdjustInsertPosition(iSpecifiedPosition, bMaintainInsertPosition, oBelowNode, oAddedNode, bAdditionOperation, oDragDropEffects);
        }
      }
      else
      {
        iNewInsertPosition = base.AdjustInsertPosition(iSpecifiedPosition, bMaintainInsertPosition, oBelowNode, oAddedNode, bAdditionOperation, oDragDropEffects);
      }

      // A negative result from the paths above is clamped to 0; for example, -1 becomes 0.
      if (iNewInsertPosition < 0)
      {
        iNewInsertPosition = 0;
      }

      iListOfOptimizedResult.Clear();
      return iNewInsertPosition;
    }

    /// <summary>
    /// Orders by the integer in the m_sSiNumber property, as first minus second: 12 and 5 give 7,
    /// so the first node sorts after. If either value fails to parse, both become 0 and the nodes
    /// compare equal.
    /// </summary>
    private int CompareCountersBelowCounterAdmin(IConfigurationNode oCounter1, IConfigurationNode oCounter2)
    {
      int iSINumber1 = 0;
      int iSINumber2 = 0;

      try
      {
        iSINumber1 = Int32.Parse(oCounter1.GetPropertyValue(m_sSiNumber));
        iSINumber2 = Int32.Parse(oCounter2.GetPropertyValue(m_sSiNumber));
      }
      catch (Exception)
      {
        iSINumber1 = 0;
        iSINumber2 = 0;
      }

      return iSINumber1 - iSINumber2;
    }

    /// <summary>
    /// Reads a dot-separated property, named by resource 70027, from both counters and compares
    /// fields 0, 1, 3 and 4 in that order; the first non-zero difference decides and field 2 is not
    /// used. For example, "3.1.x.7.2" against "3.1.y.5.0" ties on 3 and 1, then 7 - 5 gives 2.
    /// </summary>
    private int CompareCounters(IConfigurationNode oCounter1, IConfigurationNode oCounter2)
    {
      int iSINumber1 = 0, iSINumber2 = 0, iLNumber1 = 0, iLNumber2 = 0;
      int iOffSet1 = 0;
      int iOffSet2 = 0;
      int iMinValue1 = 0;
      int iMinValue2 = 0;
      int iResult = 0;
      string sCounterValue = null;

      // Only these two node names set the property name. For any other node every field stays 0
      // and the result is 0.
      if (oCounter1.GetNodeName() == "REPLICATED_COUNTER" ||
          oCounter1.GetNodeName() == "USED_COUNTER")
      {
        sCounterValue = m_oEnv.GetResource(70027);
      }

      if (sCounterValue != null)
      {
        try
        {
          string[] aCounterDetails = oCounter1.GetPropertyValue(sCounterValue).Split(('.'));
          String[] aCounter2Details = oCounter2.GetPropertyValue(sCounterValue).Split(('.'));

          iSINumber1 = Int32.Parse(aCounterDetails[0]);
          iSINumber2 = Int32.Parse(aCounter2Details[0]);

          iLNumber1 = Int32.Parse(aCounterDetails[1]);
          iLNumber2 = Int32.Parse(aCounter2Details[1]);

          iOffSet1 = Int32.Parse(aCounterDetails[3]);
          iOffSet2 = Int32.Parse(aCounter2Details[3]);

          iMinValue1 = Int32.Parse(aCounterDetails[4]);
          iMinValue2 = Int32.Parse(aCounter2Details[4]);
        }
        catch (Exception)
        {
          // A short or non-numeric string lands here. Only the offset and min value are reset, so
          // SI and loop numbers parsed before the failure still count; for example, "4.2" keeps 4
          // and 2 after index 3 throws.
          iOffSet1 = 0;
          iOffSet2 = 0;
          iMinValue1 = 0;
          iMinValue2 = 0;
        }
      }

      iResult = iSINumber1 - iSINumber2;
      if (iResult == 0)
      {
        iResult = iLNumber1 - iLNumber2;

        if (iResult == 0)
        {
          iResult = iOffSet1 - iOffSet2;
          if (iResult == 0)
          {
            iResult = iMinValue1 - iMinValue2;
          }
        }
      }

      return iResult;
    }

    /// <summary>
    /// Orders networks by NetGroup, then by NetNode, as plain differences.
    /// </summary>
    private int CompareNetworks(CTreeNodeNetwork oNetwork1, CTreeNodeNetwork oNetwork2)
    {
      int iResult = 0;
      iResult = oNetwork1.NetGroup - oNetwork2.NetGroup;
      if (iResult == 0)
      {
        iResult = oNetwork1.NetNode - oNetwork2.NetNode;
      }
      return iResult;
    }

    /// <summary>
    /// Performs algorithm-specific comparing operation on nodes. Based on
    /// the property value. Operations differ for positioning and repositioning.
    /// </summary>
    /// <param name="oModule1">First node</param>
    /// <param name="oModule2">second node</param>
    /// <param name="sPropertyName">Property value</param>
    /// <param name="bNameCompare">Compare name or not</param>
    /// <returns>Value less than zero if oModule1 is left to oModule2,
    /// greater than zero if oModule1 is right to oModule2, or
    /// 0 if oModule1 and oModule2 are of equal position.</returns>
    protected override int CompareModules(IConfigurationNode oModule1, IConfigurationNode oModule2, string sPropertyName, bool bNameCompare)
    {
      // Set on every call before any branch returns, so the flag reflects the current pair
      // whichever comparer runs. It is true only when the first node's parent is a panel.
      if (oModule1.m_oParent != null && oModule1.m_oParent.GetNodeName() == VariantObjects.OBJECT_TYPE_PANEL)
      {
        m_bDisableSpecialCompareProcessing = true;
      }
      else
      {
        m_bDisableSpecialCompareProcessing = false;
      }

      // Counters below networks need to be compared using Network no and Node no 
      // (SI Number,Loop Number,Address,Offset and Mismatch.)
      if (m_oEnv.NetworkedMode == true &&
          (oModule1.GetNodeName() == "REPLICATED_COUNTER" ||
           oModule1.GetNodeName() == "USED_COUNTER"
          )
         )
      {
        return CompareCounters(oModule1, oModule2);
      }

      if (m_oEnv.NetworkedMode == true &&
            (oModule1.GetNodeName() == VariantObjects.OBJECT_TYPE_COUNTER ||
             oModule1.GetNodeName() == VariantObjects.OBJECT_TYPE_DEVCOUNTER ||
             oModule1.GetNodeName() == VariantObjects.OBJECT_TYPE_REMOTECOUNTER
            )
         )
      {
        return CompareCountersBelowCounterAdmin(oModule1, oModule2);
      }

      if (m_oEnv.NetworkedMode == true && oModule1.GetNodeName() == VariantObjects.OBJECT_TYPE_NETWORK)
      {
        try
        {
          // A failed cast to CTreeNodeNetwork falls back to the base comparison instead of
          // throwing.
          return CompareNetworks((CTreeNodeNetwork)oModule1, (CTreeNodeNetwork)oModule2);
        }
        catch (Exception)
        {
          return base.CompareModules(oModule1, oModule2, sPropertyName, bNameCompare);
        }
      }

      if (m_oEnv.NetworkedMode == true &&
            (oModule1.GetNodeName() == "REPLICATED_SI" ||
             oModule1.GetNodeName() == "USED_SI"
            )
         )
      {
        return CompareExportedOrImportedSI(oModule1, oModule2);
      }

      if (oModule1.GetNodeName() == VariantObjects.OBJECT_TYPE_CONNECTABLE_PANEL)
      {
          return CompareConnectablePanelNodes(oModule1, oModule2);
      }

      // A null parent makes the query null and skips this branch.
      QueryExpressionBoolean<IConfigurationNode> oIsDelay = oModule1.Parent()?.IsDevice(DeviceNodeName.Delay);
      if (oIsDelay != null && (bool)oIsDelay)
      {
        return CompareConditionState(oModule1, oModule2);
      }

      return base.CompareModules(oModule1, oModule2, sPropertyName, bNameCompare);
    }

    /// <summary>
    /// Both nodes' display names are refreshed through the dependency manager before their
    /// m_sSaveName values are compared. The operands are swapped, giving descending order: save
    /// names "A" and "B" return a positive value, placing "A" after "B".
    /// </summary>
    private int CompareConditionState(IConfigurationNode oConnectablePanel1, IConfigurationNode oConnectablePanel2)
    {
      m_oEnv.DependencyManager.UpdateDisplayNameOfNode(oConnectablePanel1, oConnectablePanel1.LinkedTreeNode);
      m_oEnv.DependencyManager.UpdateDisplayNameOfNode(oConnectablePanel2, oConnectablePanel2.LinkedTreeNode);
      return oConnectablePanel2.m_sSaveName.CompareTo(oConnectablePanel1.m_sSaveName);
    }

    /// <summary>
    /// Compares the integer properties named by resources 70051 and 70052; the first decides unless
    /// the two are equal. For example, (2, 5) against (2, 3) gives 5 - 3 = 2. Convert.ToInt32 turns
    /// null into 0, while non-numeric text throws a FormatException that is not caught here.
    /// </summary>
    private int CompareConnectablePanelNodes(IConfigurationNode oConnectablePanel1, IConfigurationNode oConnectablePanel2)
    {
      string sFirstNode = oConnectablePanel1.GetPropertyValue(m_oEnv.GetResource(70051));
      string sSecondNode = oConnectablePanel1.GetPropertyValue(m_oEnv.GetResource(70052));
      string sFirstNode1 = oConnectablePanel2.GetPropertyValue(m_oEnv.GetResource(70051));
      string sSecondNode1 = oConnectablePanel2.GetPropertyValue(m_oEnv.GetResource(70052));
      int iFirstNodeValue = System.Convert.ToInt32(sFirstNode);
      int iSecondNodeValue = System.Convert.ToInt32(sSecondNode);
      int iFirstNodeValue1 = System.Convert.ToInt32(sFirstNode1);
      int iSecondNodeValue1 = System.Convert.ToInt32(sSecondNode1);

      return iFirstNodeValue != iFirstNodeValue1
          ? iFirstNodeValue - iFirstNodeValue1
          : iSecondNodeValue - iSecondNodeValue1;
    }

    // Compare node based on SI number,Loop,Node number,Offset and Mismatch
    private int CompareExportedOrImportedSI(IConfigurationNode oExpImp1, IConfigurationNode oExpImp2)
    {
      int iSINumberExp1 = 0, iSINumberExp2 = 0, iLNumberExp1 = 0, iLNumberExp2 = 0;
      string sContactTypeExp1 = "";
      string sContactTypeExp2 = "";
      int iOffSetExp1 = 0;
      int iOffSetExp2 = 0;
      int iMinValueExp1 = 0;
      int iMinValueExp2 = 0;
      int iResult = 0;
      string sImportExportValueCollection = null;
      if (oExpImp1.GetNodeName() == "REPLICATED_SI" ||
          oExpImp1.GetNodeName() == "USED_SI"
         )
      {
        sImportExportValueCollection = m_oEnv.GetResource(70027);
      }

      if (sImportExportValueCollection != null)
      {
        try
        {
          // Same layout and failure handling as CompareCounters, except that field 2 is kept as
          // text and compared between the loop number and the offset.
          string[] aExportImportDetails = oExpImp1.GetPropertyValue(sImportExportValueCollection).Split(('.'));
          String[] aExportImportDetails2 = oExpImp2.GetPropertyValue(sImportExportValueCollection).Split(('.'));

          iSINumberExp1 = Int32.Parse(aExportImportDetails[0]);
          iSINumberExp2 = Int32.Parse(aExportImportDetails2[0]);

          iLNumberExp1 = Int32.Parse(aExportImportDetails[1]);
          iLNumberExp2 = Int32.Parse(aExportImportDetails2[1]);

          sContactTypeExp1 = aExportImportDetails[2];
          sContactTypeExp2 = aExportImportDetails2[2];

          iOffSetExp1 = Int32.Parse(aExportImportDetails[3]);
          iOffSetExp2 = Int32.Parse(aExportImportDetails2[3]);

          iMinValueExp1 = Int32.Parse(aExportImportDetails[4]);
          iMinValueExp2 = Int32.Parse(aExportImportDetails2[4]);
        }
        catch (Exception)
        {
          // The contact type strings, like the SI and loop numbers, keep whatever was read before
          // the failure.
          iOffSetExp1 = 0;
          iOffSetExp2 = 0;
          iMinValueExp1 = 0;
          iMinValueExp2 = 0;
        }
      }

      iResult = iSINumberExp1 - iSINumberExp2;
      if (iResult == 0)
      {
        iResult = iLNumberExp1 - iLNumberExp2;
        if (iResult == 0)
        {
          // Case-insensitive, so "a" against "B" is negative, while "b" against "B" ties and
          // passes on to the offset.
          iResult = String.Compare(sContactTypeExp1, sContactTypeExp2, true);
          if (iResult == 0)
          {
            iResult = iOffSetExp1 - iOffSetExp2;
            if (iResult == 0)
            {
              iResult = iMinValueExp1 - iMinValueExp2;
            }
          }
        }
      }

      return iResult;
    }
  }
}
