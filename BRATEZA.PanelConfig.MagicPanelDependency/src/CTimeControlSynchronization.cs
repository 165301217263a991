/*
 * Copies the scheduler (time control) subtree of the current network into the SCHEDULER node of
 * sibling networks, driven from a worker thread that reports progress and can be cancelled. The
 * constructor captures the current tree node and its network, and wires two delegates to the node
 * control: a forced deletion that first runs all deletion dependencies, and a move/copy operation.
 * For each target, every existing child is deleted, then every child of the source scheduler is
 * copied in. Each tree edit is marshalled to the tree view's thread with BeginInvoke/EndInvoke, so
 * the worker waits for it to finish. The two public entry points differ only in which sibling
 * networks they pick. NodesSyncronized lists the networks handled in the last run.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
  public class CTimeControlSynchronization
  {
    private IEnvironment m_oEnv;

    private CMagicPanelSpecificHelperClass m_oHelperClass;

    private CTreeNodeNetwork m_oCurrentNetwork;

    private IConfigurationNode m_oCurrentTreeNode;


    private CNetworkChecks m_oNetworkChecks;

    private CGenericNodeControl m_oNodeControl;

    private CMPThread m_oThread;

    private DeletionDelegate m_oDeleteNode;

    private AdditionDelegate m_oAddNodes;

    private CMagicPanelDependencyManager m_oDependencyManager;

    private ArrayList m_oNodesSyncronized;


        /// <summary>
        /// Made for the synchronisation started on the current node, run by oThread (its progress
        /// and cancel); the tree changes go to the UI thread through the node control's deletion and
        /// move/copy operations.
        /// </summary>
        public CTimeControlSynchronization(IEnvironment oEnv, CMPThread oThread)
        {
            m_oEnv = oEnv;
            m_oThread = oThread;
            m_oHelperClass = CMagicPanelSpecificHelperClass.Instance;
            m_oNetworkChecks = new CNetworkChecks(oEnv);
            m_oCurrentTreeNode = oEnv.m_oCurrentTreeNode;
            // Both sync methods and GetNetworkListForSync dereference this network without a null
            // check, so the current tree node must resolve to a CTreeNodeNetwork.
            m_oCurrentNetwork = CExtendedHelperClass.SetSelectedTreeNode(oEnv.m_oCurrentTreeNode, "NETWORK", true) as CTreeNodeNetwork;
            m_oNodeControl = oEnv.GetObject(CEnvironmentClassKeys.NodeControl) as CGenericNodeControl;
            m_oNodesSyncronized = new ArrayList();
            m_oDependencyManager = oEnv.DependencyManager as CMagicPanelDependencyManager;
            // Without a node control both delegates stay null, and the External helpers then make
            // no tree edits.
            if (m_oNodeControl != null)
            {
                m_oAddNodes = m_oNodeControl.ProcessMoveOperation;
                m_oDeleteNode = (oNode, oTreeNode) =>
                {
                    m_oNodeControl.CallAllDeletionDependencies(oNode, oTreeNode);
                    // Falls back to false when no CDeletion object is registered; deletion
                    // dependencies have already run by then.
                    return (oEnv.GetObject(CEnvironmentClassKeys.DeletionObject) as CDeletion)?.ForcedDeleteNode(oNode, oTreeNode) ?? false;
                };
            }
        }

    public void SynchronizeTimeControls()
    {
      // The source is the current node when it is itself a SCHEDULER; otherwise it is the
      // SCHEDULER under the current network's logical grouping node.
      string sNodeName = this.m_oCurrentTreeNode.GetNodeName();
      IConfigurationNode slelectedTimeControl = null;
      if( sNodeName == "SCHEDULER" )
      {
        slelectedTimeControl = this.m_oCurrentTreeNode;
      }
      else
      {
        slelectedTimeControl = this.m_oCurrentNetwork.PanelNode.LogicalGroupingNode.GetNode( "SCHEDULER" );
      }

      // Cleared up front so the list reflects only this run.
      this.m_oNodesSyncronized.Clear();

      if( slelectedTimeControl != null )
      {
        ArrayList oNetworks = this.GetNetworkListForSync( false );
        // One step is spent before the loop and one per network. For example, 3 networks give a
        // maximum of 4, reached after the last network.
        this.m_oThread.SetProgressMaximumValue( oNetworks.Count + 1 );
        this.m_oThread.SetIncrementValue( 1 );
        foreach( CTreeNodeNetwork network in oNetworks )
        {
          // Cancellation is checked per network. Once cancelled, the remaining networks are
          // skipped without progress or registration, but the loop still runs to its end and the
          // tree is still refreshed.
          if( !this.m_oThread.IsProcessCanceled )
          {
            this.m_oThread.SetOperationText( this.m_oEnv.GetResource( 94192 ) + "\n" + network.m_sDisplayName );
            IConfigurationNode schedulerNode = null;
            if( !this.m_oNetworkChecks.IsRemoteKeyPad( network ) )
            {
              schedulerNode = network.PanelNode.LogicalGroupingNode.GetNode( "SCHEDULER" );
            }

            if( schedulerNode != null )
            {
              this.UpdatedTimeControlNode( slelectedTimeControl.m_oSubNodes, schedulerNode );
            }

            this.m_oThread.SetIncrementValue( 1 );
            this.m_oNodesSyncronized.Add( network );
          }
        }

        // The tree view is updated once after all networks, because the per-node copies run with
        // tree updates switched off.
        this.m_oThread.ExternalUpdateTree( slelectedTimeControl.LinkedTreeNode.TreeView );
        this.m_oThread.ExternalEndUpdateOfTree( slelectedTimeControl.LinkedTreeNode.TreeView );
      }
    }

    /// <summary>
    /// Same flow as SynchronizeTimeControls, but every eligible sibling network is a target,
    /// whatever its NetGroup.
    /// </summary>
    public void SynchronizeTimeControlsForNetwork()
    {
      string sNodeName = this.m_oCurrentTreeNode.GetNodeName();
      IConfigurationNode slelectedTimeControl = null;
      if( sNodeName == "SCHEDULER" )
      {
        slelectedTimeControl = this.m_oCurrentTreeNode;
      }
      else
      {
        slelectedTimeControl = this.m_oCurrentNetwork.PanelNode.LogicalGroupingNode.GetNode( "SCHEDULER" );
      }

      this.m_oNodesSyncronized.Clear();

      if( slelectedTimeControl != null )
      {
        ArrayList oNetworks = this.GetNetworkListForSync( true );
        this.m_oThread.SetProgressMaximumValue( oNetworks.Count + 1 );
        this.m_oThread.SetIncrementValue( 1 );
        foreach( CTreeNodeNetwork network in oNetworks )
        {
          if( !this.m_oThread.IsProcessCanceled )
          {
            this.m_oThread.SetOperationText( this.m_oEnv.GetResource( 94192 ) + "\n" + network.m_sDisplayName );
            IConfigurationNode schedulerNode = null;
            if( !this.m_oNetworkChecks.IsRemoteKeyPad( network ) )
            {
              schedulerNode = network.PanelNode.LogicalGroupingNode.GetNode( "SCHEDULER" );
            }

            if( schedulerNode != null )
            {
              this.UpdatedTimeControlNode( slelectedTimeControl.m_oSubNodes, schedulerNode );
            }

            this.m_oThread.SetIncrementValue( 1 );
            this.m_oNodesSyncronized.Add( network );
          }
        }

        this.m_oThread.ExternalUpdateTree( slelectedTimeControl.LinkedTreeNode.TreeView );
        this.m_oThread.ExternalEndUpdateOfTree( slelectedTimeControl.LinkedTreeNode.TreeView );
      }
    }


    /// <summary>
    /// Siblings of the current network under its parent, excluding the current network, OPC, MCP,
    /// FSI and BACnet server nodes, and remote keypads. When bNetworkScope is false, the list is
    /// further limited to the current network's NetGroup. The foreach casts each sibling to
    /// CTreeNodeNetwork, so a sibling of any other type throws InvalidCastException.
    /// </summary>
    private ArrayList GetNetworkListForSync( bool bNetworkScope )
    {
      ArrayList networkList = new ArrayList();
      foreach( CTreeNodeNetwork networkNode in this.m_oCurrentNetwork.m_oParent.m_oSubNodes )
      {
        if( (object) networkNode != (object) this.m_oCurrentNetwork )
        {
          if( !bNetworkScope )
          {
            if( !this.m_oNetworkChecks.IsOPCServerNode( networkNode ) &&
                !this.m_oNetworkChecks.IsMCPServerNode( networkNode ) &&
                !this.m_oNetworkChecks.IsFSIServerNode( networkNode ) &&
                !this.m_oNetworkChecks.IsBacnetServerNode( networkNode ) &&
                networkNode.NetGroup == this.m_oCurrentNetwork.NetGroup &&
                !this.m_oNetworkChecks.IsRemoteKeyPad( networkNode ) )
            {
              networkList.Add( networkNode );
            }
          }
          else
          {
            if( !this.m_oNetworkChecks.IsOPCServerNode( networkNode ) &&
                !this.m_oNetworkChecks.IsMCPServerNode( networkNode ) &&
                !this.m_oNetworkChecks.IsFSIServerNode( networkNode ) &&
                !this.m_oNetworkChecks.IsBacnetServerNode( networkNode ) &&
                !this.m_oNetworkChecks.IsRemoteKeyPad( networkNode ) )
            {
              networkList.Add( networkNode );
            }
          }
        }
      }

      return networkList;
    }

    private void UpdatedTimeControlNode( List<IConfigurationNode> oSubNodesList, IConfigurationNode oTimeControl )
    {
      // Always deletes the first child. The loop ends only because each forced deletion removes
      // that child from m_oSubNodes.
      while( oTimeControl.m_oSubNodes != null && oTimeControl.m_oSubNodes.Count != 0 )
      {
        IConfigurationNode firstSubNode = oTimeControl.m_oSubNodes[0];
        this.External_DeleteNode( firstSubNode, firstSubNode.LinkedTreeNode );
      }

      // Progress display and tree refresh are switched off for the copy loop and restored
      // afterwards, so the node control's own settings survive the sync.
      bool bShowProgressBarStored = this.m_oNodeControl.ShowProgressBar;
      bool bUpdateTreeStored = this.m_oNodeControl.UpdatedTreeView;
      this.m_oNodeControl.ShowProgressBar = false;
      this.m_oNodeControl.UpdatedTreeView = false;

      foreach( IConfigurationNode newnode in oSubNodesList )
      {
        // Each source child is copied (not moved) once, without duplication, and with labels
        // requested.
        this.ExternalAdd_Nodes( oTimeControl.LinkedTreeNode, newnode.LinkedTreeNode, DragDropEffects.Copy, false, 1,
          true );
      }

      this.m_oNodeControl.ShowProgressBar = bShowProgressBarStored;
      this.m_oNodeControl.UpdatedTreeView = bUpdateTreeStored;
    }

    private void External_DeleteNode( IConfigurationNode oNode, TreeNode oLinkedNode )
    {
      if( this.m_oDeleteNode != null )
      {
        // EndInvoke blocks the worker until the UI thread has run the deletion. oLinkedNode only
        // supplies the TreeView; the delegate receives oNode.LinkedTreeNode.
        oLinkedNode.TreeView.EndInvoke( oLinkedNode.TreeView.BeginInvoke( this.m_oDeleteNode,
          new object[] { oNode, oNode.LinkedTreeNode } ) );
      }
    }

    // RPS_Bug #589886: Labels were missing in calendar type for time control nodes sync.
    private void ExternalAdd_Nodes( TreeNode oParentNode, TreeNode oSubNode, DragDropEffects oDrDgEffect,
      bool bDup, int iNumofTimes, bool isLabelReq )
    {
      if( this.m_oAddNodes != null )
      {
        oParentNode.TreeView.EndInvoke( oParentNode.TreeView.BeginInvoke( this.m_oAddNodes,
          new object[] { oParentNode, oSubNode, oDrDgEffect, bDup, iNumofTimes, isLabelReq } ) );
      }

      // Post-copy step for a target with exactly three children. The last child of the first child
      // gets property 69602 set to "20" when it differs, and display names under the second child
      // are refreshed. This relies on the first child having at least one child.
      if( oParentNode.Tag != null )
      {
        IConfigurationNode parentConfigNode = oParentNode.Tag as IConfigurationNode;
        if( parentConfigNode.m_iNoOfSubNodes == 3 )
        {
          IConfigurationNode timeBlockNode = parentConfigNode.m_oSubNodes[0];
          IConfigurationNode childNode = timeBlockNode.m_oSubNodes[timeBlockNode.m_iNoOfSubNodes - 1];
          if( !childNode.IsEqualTo( this.m_oEnv.GetResource( 69602 ), "20", true ) )
          {
            ArrayList updatedProperties = new ArrayList();
            // The old values are captured before SetPropertyValue so OnUpdateOfProperties receives
            // the pre-change properties to compare against.
            childNode.CopyAllProperties( updatedProperties, null );
            childNode.SetPropertyValue( this.m_oEnv.GetResource( 69602 ), "20" );
            this.m_oDependencyManager.OnUpdateOfProperties( childNode, childNode.LinkedTreeNode, updatedProperties );
          }

          foreach( IConfigurationNode timeBlockNodes in parentConfigNode.m_oSubNodes[1].m_oSubNodes )
          {
            this.m_oDependencyManager.UpdateDisplayNameOfNode( timeBlockNodes, timeBlockNodes.LinkedTreeNode );
          }
        }
      }
    }

    /// <summary>
    /// Returns the live list, which the next sync call clears.
    /// </summary>
    public ArrayList NodesSyncronized
    {
      get { return this.m_oNodesSyncronized; }
    }
  }
}
