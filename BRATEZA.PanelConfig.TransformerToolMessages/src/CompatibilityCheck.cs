/*
 * Keeps the environment passed at construction for its panel check, which receives the panel tree
 * node to inspect.
 */
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
    internal class CompatibilityCheck
    {

        #region CONSTRUCTORS

        public CompatibilityCheck( IEnvironment oEnv )
        {
            m_oEnv = oEnv;
        }

        #endregion

        #region PUBLIC METHODS

        public void CheckForConfigFirmware( CTreeNodePanel oPanel )
        {
        }

        #endregion

        #region REFERENCES

        private IEnvironment m_oEnv;

        #endregion

    }
}
