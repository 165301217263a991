/*
 * Pads a time node's tree text to its fixed eleven-character form with the blank marker "--:--",
 * then refreshes the parent program's display name. The node's parent is always kept with at least
 * one time node. Display is also refreshed when the node is loaded from a saved file.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
  public class CTimeNodeDependency : CNodeDependency
  {
    private const string m_sBlankTime = "--:--";

    public CTimeNodeDependency( IEnvironment Env )
      : base( Env )
    {
    }

    public override bool UpdateDisplayNameOfNode( IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode )
    {
      bool returnValue = base.UpdateDisplayNameOfNode( oCurrentNode, oCurrentTreeNode );
      if( oCurrentTreeNode == null )
      {
        return returnValue;
      }

      string sDisplayName = oCurrentTreeNode.Text;
      // Text already 11 characters long is left alone. "/10:00" becomes "--:--/10:00", and
      // "10:00/" becomes "10:00/--:--". Only one marker is ever added.
      if( sDisplayName.Length != 11 )
      {
        if( sDisplayName.StartsWith( "/" ) )
        {
          sDisplayName = CTimeNodeDependency.m_sBlankTime + sDisplayName;
        }
        else
        {
          sDisplayName = sDisplayName + CTimeNodeDependency.m_sBlankTime;
        }

        oCurrentTreeNode.Text = sDisplayName;
        // The cast assumes the parent's dependency object is a CProgramDependency; any other type
        // throws here.
        CProgramDependency oProgramDependency =
          (CProgramDependency) this.DependencyManager.GetDependencyObject( oCurrentNode.m_oParent );
        if( oProgramDependency != null )
        {
          oProgramDependency.UpdateDisplayNameOfNode( oCurrentNode.m_oParent,
            oCurrentNode.m_oParent.LinkedTreeNode );
        }
      }

      return returnValue;
    }

    public override bool OnLoadFromSavedFile( IConfigurationNode oCurrentNode )
    {
      bool returnValue = base.OnLoadFromSavedFile( oCurrentNode );
      this.UpdateDisplayNameOfNode( oCurrentNode, oCurrentNode.LinkedTreeNode );
      return returnValue;
    }

    public override bool DeletionPossible( IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode )
    {
      // False when the parent has at most one child, so the last time node cannot be removed.
      if( oCurrentNode.m_oParent.m_iNoOfSubNodes <= 1 )
      {
        return false;
      }

      return true;
    }

    public override bool IsDeletionCheckingOverridden( IConfigurationNode oCurrentNode,
      TreeNode oCurrentTreeNode )
    {
      // Returns true for every node, whatever its state.
      return true;
    }
  }
}
