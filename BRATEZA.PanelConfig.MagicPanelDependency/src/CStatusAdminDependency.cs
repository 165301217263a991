using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;
namespace BRATEZA.PanelConfig.MagicPanelDependency {
  public class CStatusAdminDependency : CSingleLogicalClassBaseDependency {
    public CStatusAdminDependency(IEnvironment Env)
      : base(Env) {
    }
    /// <summary>
    /// This function renames the supervision logic node loaded from a saved file and updates the display names of its status nodes.
    /// </summary>
    /// <param name="oCurrentNode">Config tree node whose display name has to be updated</param>
    public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode) {
      // Only on panels 2.10 and above, a node still carrying the old name (resource 87750) is
      // renamed to resource 94669.
      if (m_oEnv.IsPanel_2_10_And_Above) {
        if (oCurrentNode.m_sDisplayName == m_oEnv.GetResource(87750)) {
          CSingleLogicalClassDependency oLogicalClassDep = new CSingleLogicalClassDependency(m_oEnv);
          oCurrentNode.m_sDisplayName = m_oEnv.GetResource(94669);
          if (oCurrentNode.LinkedTreeNode != null) {
            oCurrentNode.LinkedTreeNode.Text = oCurrentNode.m_sDisplayName;
          }
          if (oCurrentNode.m_oSubNodes != null && oCurrentNode.m_oSubNodes.Count > 0) {
            // Two levels are walked: group nodes, then their status nodes. Each status node is
            // relabelled through the single-logical-class rules.
            foreach (IConfigurationNode oStatusGroupNode in oCurrentNode.m_oSubNodes) {
              foreach (IConfigurationNode oStatusNode in oStatusGroupNode.m_oSubNodes) {
                oLogicalClassDep.UpdateDisplayNameOfNode(oStatusNode, oStatusNode.LinkedTreeNode);
              }
            }
          }
        }
      }
      return true;
    }
  }
}
