/*
 * Has no rules of its own; it passes the environment to CLsniIn2Dependency and inherits all of
 * that class's behaviour.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;


namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CNkk100Dependency : CLsniIn2Dependency
    {
        #region Constructors
        public CNkk100Dependency(IEnvironment oEnv):base(oEnv)
        {
        }
        #endregion Constructors
    }

}
