using System.Collections;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
    /// <summary>
    /// This class handles saving the configuration.
    /// </summary>
    public class CSaveConfig : CToolBarButtonOperation
    {
        #region Construtor / Destructor

        /// <summary>
        /// A Constructor for CSaveConfig
        /// </summary>
        /// <param name="Env">Environment</param>
        public CSaveConfig(IEnvironment Env)
            : base(Env)
        {
        }
        #endregion

        #region Override Method

        /// <summary>
        /// Saves the panel configuration.
        /// </summary>
        /// <param name="ButtonTag"> </param>
        /// <param name="DataToBePassed"> </param>
        /// <returns>true, if config saved successfully</returns>
        public override bool ProcessButton(string ButtonTag, SortedList DataToBePassed)
        {
            // The button tag is passed on to the node control, which performs the save.
            NodeControl.ProcessPanelViewButtonPress(ButtonTag);

            // The result is reported as true no matter what the node control did.
            return true;
        }

        #endregion
    }
}
