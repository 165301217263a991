using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelMergeFunctionality
{
    /// <summary>
    /// Base for merge helpers; holds the environment so derived checks can pass it on to their own
    /// helpers.
    /// </summary>
    public class CMagicPanelMergeFunctionalityBaseClass
    {
        protected IEnvironment m_oEnv = null;

        #region Properties
        #endregion
        /// <summary>
        /// Class for Magic Panel Merge
        /// </summary>
        /// <param name="oEnv">Environmnet Variable</param>
        public CMagicPanelMergeFunctionalityBaseClass(IEnvironment oEnv)
        {
            m_oEnv = oEnv;
        }
    }
}
