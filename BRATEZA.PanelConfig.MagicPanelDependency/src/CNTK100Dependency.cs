/*
 * Adds no behaviour of its own: every dependency rule for this node type comes from
 * CLsniOut2Dependency, to which it only passes the environment.
 */
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CNTK100Dependency : CLsniOut2Dependency
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oEnv">IEnvironment</param>
        public CNTK100Dependency(IEnvironment oEnv):base(oEnv)
        {
        }

        #endregion Constructors
    }
}
