/*
 * Validates a trigger status node. When the environment flag IsPanel_2_10_And_Above is set, it
 * first has a voice alarm system dependency set the maximum trigger count on the node's parent. It
 * then runs the inherited status-node check.
 */
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using System.Collections.Generic;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public class CVASTriggerDependency : CStatusNodeDependency
	{
        #region Constructor

        public CVASTriggerDependency(CEnvironmentClass Env)
			: base(Env)
		{            
		}

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// The result is only the base class's result, because the earlier step adds nothing to
        /// oErrors.
        /// </summary>
        public override bool CheckForCorrectValues(CTreeNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode, ArrayList oErrors, SortedList oControlPropertyMapping, SortedList oControlList)
        {
            if (m_oEnv.IsPanel_2_10_And_Above)
            {
                CVoiceAlarmSystemDependency oVoiceAlarmSystemDependency = new CVoiceAlarmSystemDependency(m_oEnv);
                // This acts on the parent node, not the current one. A new helper is built on
                // every call.
                oVoiceAlarmSystemDependency.SetMaxTriggerCount(oCurrentNode.m_oParent);
            }
            return base.CheckForCorrectValues(oCurrentNode, oCurrentTreeNode, oErrors, oControlPropertyMapping, oControlList);
        }

        #endregion Public Methods
    }
}
