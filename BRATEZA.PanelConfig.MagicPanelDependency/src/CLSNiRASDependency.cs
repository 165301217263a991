using System.Windows.Forms;

using Ixdalin.BT.RPS.Domain;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Dependency for a Remote Annunciator and subsystem over LSN dependencies.
    /// </summary>
    public class CLSNiRASDependency : CSensorDependency
    {
        protected bool m_bSuppressPaintCalls;

        public bool SuppressPaintCalls
        {
            get { return m_bSuppressPaintCalls; }
            set { m_bSuppressPaintCalls = value; }
        }
        
        /// <summary>
        /// Constructor to set up all depencencies.
        /// </summary>
        /// <param name="Env">object to environment interface for getting global objects</param>
        public CLSNiRASDependency(IEnvironment Env) : base(Env)
		{
			// Paint calls start suppressed. Callers turn them back on through SuppressPaintCalls.
			m_bSuppressPaintCalls = true;
		}

        /// <summary>
        /// Overloaded function. Called during addition of a node.
        /// </summary>
        /// <param name="oNewAddedNode">The new node.</param>
        public virtual void SetAdditionParameters(IConfigurationNode oNewAddedNode)
        {
        }
    }
}
