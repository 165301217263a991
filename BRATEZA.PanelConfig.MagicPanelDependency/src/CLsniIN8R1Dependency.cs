/*
 * Dependency for a node type that takes over all behaviour of CLsnIRelay1Dependency unchanged; the
 * constructor only forwards the environment.
 */
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.ST.RPS.CrossCutting;


namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CLsniIN8R1Dependency : CLsnIRelay1Dependency
    {
        /// <summary>
        /// Constructor to set up all depencencies.
        /// </summary>
        public CLsniIN8R1Dependency(IEnvironment oEnv)
            : base(oEnv)
        {
        }             
    }
}
