using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
    /// <summary>
    /// Handles all the common interfaces used for Magic consoles
    /// </summary>
    public class CMagicPanelToolBarOperationsManager : CToolBarOperationsManager
    {
        #region Member Variables

        protected MainMenu m_oMainMenu;

        /// <summary>
        /// Toolstrip object store the instance of Toolstrip control.
        /// </summary>
        protected ToolStrip ToolStrip;
        #endregion

        #region Construtor / Destructor

        /// <summary>
        /// Constructor for CMagicPanelToolBarOperationsManager
        /// </summary>
        /// <param name="Env"></param>
        public CMagicPanelToolBarOperationsManager(IEnvironment Env)
            : base(Env)
        {
            // One handler instance serves several tags, so every tag mapped to it shares that
            // object's state.
            var oSecurity = new CSetSecurity(Env);
            var oCommuniation = new CCommunication(Env);
            var oHistory = new CHistory(Env);
            var oHelp = new CHelp(Env);

            ToolStrip = null;
                       

            // Each toolbar tag maps to the operation that handles it. The base ProcessButton
            // presumably dispatches through this map.
            m_oObjects.Add(MagicPanelSpecificButtonTags.FindNode, new CFindReplace(Env));
            m_oObjects.Add(MagicPanelSpecificButtonTags.SetSecurity, oSecurity);
            m_oObjects.Add(MagicPanelSpecificButtonTags.SaveSecurity, oSecurity);

            m_oObjects.Add(MagicPanelSpecificButtonTags.Connect, oCommuniation);
            m_oObjects.Add(MagicPanelSpecificButtonTags.Disconnect, oCommuniation);
            m_oObjects.Add(MagicPanelSpecificButtonTags.SendRecv, oCommuniation);
            m_oObjects.Add(MagicPanelSpecificButtonTags.RemortTerminal, oCommuniation);
            m_oObjects.Add(MagicPanelSpecificButtonTags.Reboot, oCommuniation);
            m_oObjects.Add(MagicPanelSpecificButtonTags.SwitchConfig, oCommuniation);
            m_oObjects.Add(MagicPanelSpecificButtonTags.DownloadFirmware, oCommuniation);
            m_oObjects.Add(MagicPanelSpecificButtonTags.SwitchFirmware, oCommuniation);
            m_oObjects.Add(MagicPanelSpecificButtonTags.GetFirmware, oCommuniation);
            m_oObjects.Add(MagicPanelSpecificButtonTags.GetConfig, oCommuniation);
            m_oObjects.Add(MagicPanelSpecificButtonTags.GetConfigEx, oCommuniation);
            m_oObjects.Add(MagicPanelSpecificButtonTags.GetTopology, oCommuniation);
            m_oObjects.Add(MagicPanelSpecificButtonTags.GetModulelist, oCommuniation);
            m_oObjects.Add(MagicPanelSpecificButtonTags.FullAutoDet_With_Redunt_LSN, oCommuniation);

            m_oObjects.Add(MagicPanelSpecificButtonTags.Compare, new CCompare(Env));

            m_oObjects.Add(MagicPanelSpecificButtonTags.GetHistory, oHistory);
            m_oObjects.Add(MagicPanelSpecificButtonTags.ViewHistory, oHistory);
            m_oObjects.Add(MagicPanelSpecificButtonTags.Diagnostics, new CDiagnostics(Env));

            m_oObjects.Add(MagicPanelSpecificButtonTags.GeneralHelp, oHelp);
            m_oObjects.Add(MagicPanelSpecificButtonTags.PanelSpecificHelp, oHelp);
            m_oObjects.Add(MagicPanelSpecificButtonTags.Report, new CReport(Env));
            m_oObjects.Add(MagicPanelSpecificButtonTags.ConsistencyCheck, new CConsistencyCheck(Env));
            m_oObjects.Add(MagicPanelSpecificButtonTags.Transform, new CTransformConfiguration(Env));

            m_oObjects.Add(MagicPanelSpecificButtonTags.Save, new CSaveConfig(Env));
            m_oObjects.Add(MagicPanelSpecificButtonTags.ProductDocumentation, new CProductDocumentation(Env));

            m_oObjects.Add(MagicPanelSpecificButtonTags.Help, oHelp);
            m_oObjects.Add(MagicPanelSpecificButtonTags.LEDBlinkPromotionMsg, oCommuniation);
            m_oObjects.Add(MagicPanelSpecificButtonTags.StopLEDBlink, oCommuniation);
            m_oObjects.Add(MagicPanelSpecificButtonTags.Exit, oCommuniation);
        }
        #endregion

        #region Public Interface

        /// <summary>
        /// Processes the "Command" passed in as the button tag 
        /// based on the selected panel node 
        /// </summary>
        /// <param name="ButtonTag"> 
        /// button tag which is the same as the command 
        /// </param>
        /// <param name="DataToBePassed"> 
        /// this is the new parameter that will be passed dynamically to the object for processing (magic)
        /// </param>
        /// <returns>returns true, if process button has succeeded.</returns>
        public override bool ProcessButton(string ButtonTag, SortedList DataToBePassed)
        {
            bool bResult = false;

            // The menu and toolbar are taken from the first call that supplies them. Later calls
            // do not replace them, and FindButton depends on ToolStrip being set here.
            if (m_oMainMenu == null)
            {
                m_oMainMenu = (MainMenu)DataToBePassed[CKeys.MainMenu];
            }

            if (ToolStrip == null)
            {
                ToolStrip = (ToolStrip)DataToBePassed[CKeys.ToolBar];
            }

            // The base handler runs only after this check passes. The toolbar is refreshed only
            // when the handler reports success, so a failed or cancelled command leaves the
            // security buttons as they were.
            if (CheckSecurity(ButtonTag))
            {
                bResult = base.ProcessButton(ButtonTag, DataToBePassed);
                
                if (bResult)
                {
                    FillUpToolBar(ButtonTag);
                }
            }

            return bResult;
        }

        /// <summary>
        /// Find the matched event button from the ToolBarItem based on tag provided
        /// </summary>
        /// <param name="Tag">:Name of the button event the event button to locate</param>
        /// <returns>ToolStripButton: Instance of matched ToolStripButton otherwise null</returns>
        public ToolStripButton FindButton(string Tag)
        {
            ToolStripButton oFoundButton = null;
            // Only ToolStripButton items are matched; separators and other item types are skipped.
            // The first button whose tag text equals Tag wins, and the result is null when none
            // matches.
            foreach (var item in ToolStrip.Items)
            {
                var oButton = item as ToolStripButton;
                if (oButton != null && oButton.Tag != null && (oButton.Tag.ToString() == Tag))
                {
                    oFoundButton = oButton;
                    break;
                }
            }
            return oFoundButton;
        }

        /// <summary>
        /// Handles Toolbar button events.
        /// </summary>
        /// <param name="Mode">Tag of the selected event button </param>
        public override void FillUpToolBar(string Mode)
        {
            //if in config mode,
            if (Mode == MagicPanelSpecificButtonTags.SaveSecurity)
            {
                // After SaveSecurity, the SaveSecurity button is hidden and SetSecurity is offered
                // again.
                ToolStripButton oSetModeButton = FindButton(MagicPanelSpecificButtonTags.SaveSecurity);
                oSetModeButton.Enabled = false;
                oSetModeButton.Visible = false;

                ToolStripButton oSaveModeButton = FindButton(MagicPanelSpecificButtonTags.SetSecurity);
                oSaveModeButton.Enabled = true;
                oSaveModeButton.Visible = true;
            }
            else
            {
                //if in view mode,
                if (Mode == MagicPanelSpecificButtonTags.SetSecurity)
                {
                    // After SetSecurity, the SaveSecurity button is offered and SetSecurity is
                    // hidden.
                    ToolStripButton oSetModeButton = FindButton(MagicPanelSpecificButtonTags.SaveSecurity);
                    oSetModeButton.Enabled = true;
                    oSetModeButton.Visible = true;

                    ToolStripButton oSaveModeButton = FindButton(MagicPanelSpecificButtonTags.SetSecurity);
                    oSaveModeButton.Enabled = false;
                    oSaveModeButton.Visible = false;
                }
            }
        }
        
        /// <summary>
        /// Checks whether the button may be processed; always allows it.
        /// </summary>
        /// <param name="ButtonTag">Tag of the selected event button</param>
        /// <returns>always true.</returns>
        private bool CheckSecurity(string ButtonTag)
        {
            return true;
        }

        /// <summary>
        /// CMagicPanelToolBarOperationsManager destructor
        /// </summary>
        public override void Dispose()
        {
            // The base class is disposed first, and then the cached menu and toolbar references
            // are dropped.
            base.Dispose();

            m_oMainMenu = null;
            ToolStrip = null;
        }
        #endregion
    }
}
