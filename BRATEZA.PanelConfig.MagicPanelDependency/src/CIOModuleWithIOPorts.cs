/*
 * Builds and maintains the port children of an I/O module node. When a new module is added outside
 * a copy operation, OnAddition asks CAddition for up to eight input ports (from the
 * IO_MODULE_INPUT template) with odd port numbers 1 to 15 at child positions 0 to 7. It then asks
 * for up to eight output ports (from IO_MODULE_OUTPUT) with even numbers 2 to 16 at positions 8 to
 * 15. Each port gets a port-number property and a pair index shared by one input and one output.
 * OnLoadFromSavedFile recomputes that pair index from each stored port number. Both paths then
 * refresh the port's display name through the dependency manager.
 */
using BRATEZA.PanelConfig.Common;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CIOModuleWithIOPorts : CGenericPanelModulesDependency
    {
        /// <summary>
        /// Upper bound for port numbers in both loops; because each loop steps by two, each makes
        /// eight AddNodes calls.
        /// </summary>
        private const int MaximumNumberOfPorts = 16;

        public CIOModuleWithIOPorts(IEnvironment oEnv) : base(oEnv)
        {
            // Left null here and fetched from the environment on the first OnAddition.
            this.m_oAddition = null;
        }

        public override bool OnAddition(IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode)
        {
            int iPortNumber = 0;
            int iPairIndex = 0;
            int iPosition = 0;
            string sPortNumberProperty = this.m_oEnv.GetResource(0x4e30);
            string sPairIndexProperty = this.m_oEnv.GetResource(0x4e7f);
            IDefaultConfigurationNode oInputDefaultNode = null;
            IDefaultConfigurationNode oOutputDefaultNode = null;
            IConfigurationNode oPortNode = null;
            // The base addition runs first, before any port children are created.
            base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
            if (this.m_oAddition == null)
            {
                // Cached after the first lookup, so later additions reuse the same CAddition and
                // dependency manager.
                this.m_oAddition = (CAddition) this.m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
            }
            if (this.m_oDependencyManager == null)
            {
                this.m_oDependencyManager = (CDependencyManager) this.m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
            }
            // During a copy operation no ports are generated and the environment's selected node
            // entry is not touched.
            if (!CTreeNode.m_bCopyOperationGoingOn)
            {
                oInputDefaultNode = this.m_oEnv.m_oDefaultNodesTable["IO_MODULE_INPUT"];
                oOutputDefaultNode = this.m_oEnv.m_oDefaultNodesTable["IO_MODULE_OUTPUT"];
                // If either template is missing from the default nodes table, no ports are added
                // at all, not even the inputs.
                if ((oInputDefaultNode != null) && (oOutputDefaultNode != null))
                {
                    this.m_oAddition.m_bToShowProgressBar = false;
                    for (iPortNumber = 1; iPortNumber <= MaximumNumberOfPorts; iPortNumber += 2)
                    {
                        // Odd port numbers map to pairs 1 to 8 and positions 0 to 7, for example
                        // port 1 gives pair 1 at position 0 and port 15 gives pair 8 at position
                        // 7.
                        iPairIndex = (iPortNumber + 1) / 2;
                        iPosition = iPairIndex - 1;
                        if (this.m_oAddition.AddNodes(oNewAddedNode, oNewAddedTreeNode, oInputDefaultNode, 1, false, iPosition))
                        {
                            // The new port is read back by position, which relies on AddNodes
                            // having inserted it at iPosition; a failed AddNodes skips the port
                            // entirely.
                            oPortNode = oNewAddedNode.GetNode(iPosition);
                            if (oPortNode != null)
                            {
                                oPortNode.SetPropertyValue(sPortNumberProperty, iPortNumber.ToString());
                                oPortNode.SetPropertyValue(sPairIndexProperty, iPairIndex.ToString());
                                this.m_oDependencyManager.UpdateDisplayNameOfNode(oPortNode, oPortNode.LinkedTreeNode);
                            }
                        }
                    }
                    for (iPortNumber = 2; iPortNumber <= MaximumNumberOfPorts; iPortNumber += 2)
                    {
                        iPairIndex = iPortNumber / 2;
                        // Even port numbers land after the eight inputs, for example port 2 gives
                        // pair 1 at position 8 and port 16 gives pair 8 at position 15, so pair
                        // k's input and output sit at positions k-1 and k+7.
                        iPosition = iPairIndex + 7;
                        if (this.m_oAddition.AddNodes(oNewAddedNode, oNewAddedTreeNode, oOutputDefaultNode, 1, false, iPosition))
                        {
                            oPortNode = oNewAddedNode.GetNode(iPosition);
                            if (oPortNode != null)
                            {
                                oPortNode.SetPropertyValue(sPortNumberProperty, iPortNumber.ToString());
                                oPortNode.SetPropertyValue(sPairIndexProperty, iPairIndex.ToString());
                                this.m_oDependencyManager.UpdateDisplayNameOfNode(oPortNode, oPortNode.LinkedTreeNode);
                            }
                        }
                    }
                    // Replaces any previous entry so that the environment's new selected tree node
                    // is the module itself rather than the last port added.
                    this.m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedTreeNode);
                    this.m_oEnv.AttachObject(CEnvironmentClassKeys.NewSelectedTreeNode, oNewAddedTreeNode);
                }
            }
            return true;
        }

        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            // The base result is what this method returns; the pair indexes are rewritten
            // regardless of it.
            bool flag = base.OnLoadFromSavedFile(oCurrentNode);
            int iPortNumber;
            int iPairIndex;
            string sPortNumberProperty = this.m_oEnv.GetResource(0x4e30);
            string sPairIndexProperty = this.m_oEnv.GetResource(0x4e7f);
            foreach (IConfigurationNode node in oCurrentNode.m_oSubNodes)
            {
                IConfigurationNode node2 = node;
                iPortNumber = CBasicHelperClass.ConvertToInt(node2.GetPropertyValue(sPortNumberProperty));
                // Same mapping as OnAddition without knowing the direction: port 7 gives pair 4
                // and port 8 gives pair 4; a port number read as 0 gives pair 0.
                if ((iPortNumber % 2) != 0)
                {
                    iPairIndex = (iPortNumber + 1) / 2;
                }
                else
                {
                    iPairIndex = iPortNumber / 2;
                }
                node2.SetPropertyValue(sPairIndexProperty, iPairIndex.ToString());
                this.m_oDependencyManager.UpdateDisplayNameOfNode(node2, node2.LinkedTreeNode);
            }
            return flag;
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
