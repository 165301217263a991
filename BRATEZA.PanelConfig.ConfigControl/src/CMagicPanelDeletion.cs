/*
 * Extends the base forced deletion so that the node's enclosing panel first runs CheckForSiType on
 * the node being removed.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.ConfigControl
{
  public class CMagicPanelDeletion : CDeletion
  {
    protected CExtendedHelperClass m_oHelperClass;

    public CMagicPanelDeletion(IEnvironment oEnv)
      : base(oEnv)
    {
      m_oHelperClass = new CExtendedHelperClass();
    }

    public override bool ForcedDeleteNode(IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
    {
      // Any exception while finding the panel or checking it, including a failed cast, is logged
      // and swallowed. The base deletion therefore always runs and its result is returned.
      try
      {
        CTreeNodePanel oParentPanelNode = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oNodeToBeDeleted, VariantObjects.OBJECT_TYPE_PANEL, true);
        if (oParentPanelNode != null)
        {
          oParentPanelNode.CheckForSiType(oNodeToBeDeleted, string.Empty, string.Empty, false, true, true);
        }
      }
      catch (Exception oEsp)
      {
        CExceptionLogger.WriteException(ToString(), oEsp, false);
      }


      return base.ForcedDeleteNode(oNodeToBeDeleted, oTreeNodeToBeDeleted);
    }
  }
}
