/*
 * Keeps the port table of a switch drawing element in step with the configuration nodes under that
 * switch's panel node. On addition, deletion and property updates, each hook first finds the
 * drawing element whose PanelNode is the changed node's parent. It then adds, removes or re-keys
 * the CPort entry, keyed by the value of the property named by resource 91295. After an addition,
 * the parent's children are also re-sorted on that property through the shared addition object.
 * The consistency check flags a port under a "SWITCH" node whose connected line (resource 70058)
 * is above zero but matches no Ethernet net interface of any node under "NODES".
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
  /// <summary>
  /// Every hook calls the base class first and returns its result unchanged, so the port
  /// bookkeeping never alters the outcome reported to the caller.
  /// </summary>
  internal class CSwitchPortDependency : CNodeDependency
  {
    /// <summary>
    /// Singleton helper, used only to read save values of net interfaces in the consistency check.
    /// </summary>
    private CMagicPanelSpecificHelperClass m_oHelper;

    public CSwitchPortDependency( IEnvironment oEnv )
      : base( oEnv )
    {
      this.m_oHelper = CMagicPanelSpecificHelperClass.Instance;
    }

    public override bool OnAfterAddition( IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode,
      DragDropEffects oDragDropEffects )
    {
      bool returnValue = base.OnAfterAddition( oNewAddedNode, oNewAddedTreeNode, oDragDropEffects );
      // Matches by reference on the parent node, so this is null when the node does not sit
      // directly under a drawn switch, and all port bookkeeping is then skipped.
      CDrawingElement switchObj =
        this.m_oEnv.SwitchList.Find( ( CDrawingElement p ) => ( (object) p.PanelNode == (object) oNewAddedNode.m_oParent ) );
      // A key already present is left alone, so the existing CPort is kept and not replaced by one
      // for the new node.
      if( (object) switchObj != null &&
          !switchObj.Ports.ContainsKey( oNewAddedNode.GetPropertyValue( this.m_oEnv.GetResource( 91295 ) ) ) )
      {
        switchObj.Ports.Add( oNewAddedNode.GetPropertyValue( this.m_oEnv.GetResource( 91295 ) ),
          new CPort( this.m_oEnv, switchObj, oNewAddedNode ) );
      }

      // m_oAddition is a base-class field fetched lazily from the environment on first use and
      // reused on later calls.
      if( this.m_oAddition == null )
      {
        this.m_oAddition =
          (CAddition) this.m_oEnv.GetObject( CEnvironmentClassKeys.AdditionObject );
      }

      // Sorting runs whether or not a switch element was found, so any parent of a new port node
      // gets its children ordered by the key property.
      if( oNewAddedNode.m_oParent != null )
      {
        this.m_oAddition.SortNodes( oNewAddedNode.m_oParent, false, this.m_oEnv.GetResource( 91295 ), false, false,
          "" );
      }

      return returnValue;
    }

    public override bool OnDeletion( IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted )
    {
      bool returnValue = base.OnDeletion( oNodeToBeDeleted, oTreeNodeToBeDeleted );
      CDrawingElement switchObj =
        this.m_oEnv.SwitchList.Find( ( CDrawingElement p ) => ( (object) p.PanelNode == (object) oNodeToBeDeleted.m_oParent ) );
      // Removal only when the key exists, so deleting a node whose key was never registered
      // changes nothing.
      if( (object) switchObj != null &&
          switchObj.Ports.ContainsKey( oNodeToBeDeleted.GetPropertyValue( this.m_oEnv.GetResource( 91295 ) ) ) )
      {
        switchObj.Ports.Remove( oNodeToBeDeleted.GetPropertyValue( this.m_oEnv.GetResource( 91295 ) ) );
      }

      return returnValue;
    }

    public override bool OnUpdateOfProperties( IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode,
      ArrayList oOldProperties )
    {
      bool returnValue = base.OnUpdateOfProperties( oCurrentNode, oCurrentTreeNode, oOldProperties );
      CDrawingElement switchObj =
        this.m_oEnv.SwitchList.Find( ( CDrawingElement p ) => ( (object) p.PanelNode == (object) oCurrentNode.m_oParent ) );
      if( (object) switchObj != null )
      {
        int portIdPosition = oCurrentNode.GetPropertyPosition( this.m_oEnv.GetResource( 91295 ) );
        // oOldProperties is indexed by property position, so it must list the old values in the
        // same order as the node's properties. For example, key "3" → "3" with connected line "0"
        // → "5" sets that port's ConnectedLineNum to "5" and saves its old properties.
        if( oCurrentNode.GetPropertyValue( portIdPosition ) == oOldProperties[portIdPosition].ToString() )
        {
          int connectedLinePosition = oCurrentNode.GetPropertyPosition( this.m_oEnv.GetResource( 70058 ) );
          if( oCurrentNode.GetPropertyValue( connectedLinePosition ) !=
              oOldProperties[connectedLinePosition].ToString() &&
              switchObj.Ports.ContainsKey( oCurrentNode.GetPropertyValue( portIdPosition ) ) )
          {
            switchObj.Ports[oCurrentNode.GetPropertyValue( portIdPosition )].ConnectedLineNum =
              oCurrentNode.GetPropertyValue( connectedLinePosition );
            switchObj.Ports[oCurrentNode.GetPropertyValue( portIdPosition )].SaveOldProperties();
          }
        }
        else if( switchObj.Ports.ContainsKey( oOldProperties[portIdPosition].ToString() ) )
        {
          switchObj.Ports.Remove( oOldProperties[portIdPosition].ToString() );
          if( !switchObj.Ports.ContainsKey( oCurrentNode.GetPropertyValue( portIdPosition ) ) )
          {
            switchObj.Ports.Add( oCurrentNode.GetPropertyValue( portIdPosition ),
              new CPort( this.m_oEnv, switchObj, oCurrentNode ) );
          }
        }
      }

      return returnValue;
    }

    public override CConsistencyCheckResult ExecuteConsistencyCheck( bool bPerNodeConsistencyCheckRequired,
      IConfigurationNode oCTreeNodeObject, System.Collections.Generic.List<IConfigurationNode> oGroupedNodes, string sNodesGroupedOn,
      string sGroupType, ArrayList oConsistencyCheckResults, ProgressBar oProgressBar )
    {
      CConsistencyCheckResult returnValue = new CConsistencyCheckResult( oCTreeNodeObject, this );
      string sConnectedLine = oCTreeNodeObject.GetPropertyValue( this.m_oEnv.GetResource( 70058 ) );
      // Any returns true as soon as one node under "NODES" has a match. The error is raised only
      // when none does, and only for a nonzero connected line under a "SWITCH" parent.
      if( oCTreeNodeObject.m_oParent != null && CBasicHelperClass.ConvertToInt( sConnectedLine ) > 0 && oCTreeNodeObject.m_oParent.GetNodeName() == "SWITCH" && !this.m_oEnv.m_oSubNodes[0].GetNode( "NODES" ).m_oSubNodes.Any( oNode =>
          {
            bool isMatching = false;
            IConfigurationNode netInterfacesNode = oNode.GetNode( "NET_INTERFACES" );
            if( netInterfacesNode != null && netInterfacesNode.m_iNoOfSubNodes > 0 )
            {
              // The loop does not stop at the first match; it only sets the flag, so the result is
              // the same either way.
              foreach( var innerNode in netInterfacesNode.m_oSubNodes )
              {
                if( this.m_oHelper.GetSaveValue( this.m_oEnv.GetResource( 70056 ), innerNode ) == "ETHERNET" && innerNode.GetPropertyValue( this.m_oEnv.GetResource( 70058 ) ) == sConnectedLine )
                {
                  isMatching = true;
                }
              }
            }
            else
            {
              isMatching = false;
            }

            return isMatching;
          } ) )
      {
        // The result is added to the shared list only when an error was recorded; otherwise it is
        // returned empty.
        returnValue.AddError(
          Common.ConsistencyCheck.AutoCorrectionType.AutomaticCorrection,
          Common.ConsistencyCheck.Result.Error,
          Common.ConsistencyCheck.AutoCorrection.SavingPreventedManualCorrectionNeeded,
          this.m_oEnv.GetResource( 94523 ), oCTreeNodeObject );
        oConsistencyCheckResults.Add( returnValue );
      }

      return returnValue;
    }

    public override bool IsPerNodeConsistencyCheckRequired( IConfigurationNode oNodeInQuestion,
      ref string sGroupNodesOn, ref string sGroupType, ref string sScope )
    {
      bool requiredCheck = base.IsPerNodeConsistencyCheckRequired( oNodeInQuestion, ref sGroupNodesOn, ref sGroupType,
        ref sScope );
      // When the flag is set, the per-node check is forced on whatever the base decided. Otherwise
      // the base decision stands.
      if( this.m_oEnv.IsPanel_2_8_And_Above )
      {
        requiredCheck = true;
      }

      return requiredCheck;
    }
  }
}
