/*
 * Specializes the generic insert dialog for elements added under an LSN bus, keeping an LSN
 * module's current budget and ring options in step with the pending list. SetValue finds the
 * enclosing LSN module and stores it in m_oLSNModule, which the left and right button handlers
 * then use to recalculate rating and draw through ICurrentCalculator. Load fills the existing-ring
 * list when the module is in T-tap mode. OK may switch the module to classic mode before closing.
 * SetValue must run before the button handlers, since they depend on the module it stores and on
 * the group box visibility it sets.
 */
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Service.Settings;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Calculator;
using BRATEZA.PanelConfig.Common.CultureRelated;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.ConfigControl
{
    /// <summary>
    /// Summary description for CMagicPanelInsertDialog.
    /// </summary>
    public class CMagicPanelInsertDialog : CInsertDialog
    {
        /// <summary>
        /// Designer container, disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set in SetValue only for an LSN1500 module whose mode property equals m_sClassicMode;
        /// while true, IsAdditionPossible checks available counts.
        /// </summary>
        protected bool m_bSpecialCurrentProcessing;
        /// <summary>
        /// Display text of LSN_CLASSIC, compared with the module's stored mode property in
        /// SetValue; only the Env constructor assigns it.
        /// </summary>
        protected string m_sClassicMode;
        /// <summary>
        /// Module found by SetValue, or null when none is found or the cast fails; a null here
        /// turns off every current update.
        /// </summary>
        protected CTreeNodeLSNModule m_oLSNModule;
        /// <summary>
        /// Draw parsed from the module's current property in SetValue.
        /// </summary>
        protected double m_dCurrentValue;
        /// <summary>
        /// Starts as the module maximum from GetLsnModuleMaxCurrent, then is replaced by
        /// MaxCurrentDraw whenever the pending list changes.
        /// </summary>
        protected double m_dCurrentRating;
        /// <summary>
        /// Assigned only in the Env constructor; read for the limit-exceeded color in SetValue.
        /// </summary>
        private readonly ISettings _settings;
        private readonly ICurrentCalculator _currentCalculator;

        protected string T_Tap
        {
            get
            {
                // Takes resource 91085, splits it on ';', keeps the second part, splits that on
                // ',' and returns the third item; a resource with fewer parts throws
                // IndexOutOfRangeException.
                return this.m_oEnv.GetResource(91085).Split(';')[1].Split(',')[2];
            }
        }

        /// <summary>
        /// Constructor without an environment: sets up only the designer container and the current
        /// calculator.
        /// </summary>
        public CMagicPanelInsertDialog() :
            base()
        {
            InitializeComponent();

            _currentCalculator = ServiceLocator.GetService<ICurrentCalculator>();
        }

        public CMagicPanelInsertDialog(IEnvironment Env)
            : base(Env)
        {
            // Direct cast, so an environment object of another type throws InvalidCastException.
            ISiTypeTranslator oTranslator = (ISiTypeTranslator)Env.GetObject(CEnvironmentClassKeys.SiTypes);
            _settings = ServiceLocator.GetService<ISettings>();

            InitializeComponent();
            m_oLSNModule = null;
            m_bSpecialCurrentProcessing = false;
            // Stored as display text because SetValue compares it with the module's property
            // value.
            m_sClassicMode = oTranslator.GetDisplayValue(@"LSN_CLASSIC");
            m_dCurrentValue = 0;
            m_dCurrentRating = 0;

            _currentCalculator = ServiceLocator.GetService<ICurrentCalculator>();
        }

        ///<summary>
        ///  This method will be performed when the submit button is clicked, will call the special set selection of the
        ///  helper class.
        ///<summary>
        protected override void m_ocmdOK_Click(object sender, EventArgs e)
        {
            CExtendedHelperClass oExtendedHelperClass;
            IConfigurationNode oNode = null;
            IConfigurationNode oCurrentLSNModule = null;

            oExtendedHelperClass = new CExtendedHelperClass();

            if (m_oNodesToAdd.Count > 0)
            {
                // Looks up the LSN_BUS node for the current tree node; without one, OK just closes
                // the dialog.
                oNode = CExtendedHelperClass.SetSelectedTreeNode(m_oCurrentTreeNode, @"LSN_BUS", true);
                if (oNode != null)
                {
                    bool bAdd = false;
                    // Stops at the first pending name whose default node is a CL-type sensor; one
                    // is enough to force classic mode.
                    foreach (string sNode in m_oNodesToAdd)
                    {
                        IDefaultConfigurationNode node = this.m_oEnv.m_oDefaultNodesTable[sNode];
                        if (this.m_oHelperClass.IsCLTypeSensor(node, m_oEnv))
                        {
                            bAdd = true;

                            break;
                        }
                    }

                    oCurrentLSNModule = oExtendedHelperClass.SetSelectedPPTypeNode(oNode, @"LSNMODULES", true);
                    // Switches mode only when a CL-type sensor is pending and the module is not
                    // already classic, so a classic module is not rewritten.
                    if (
                            bAdd
                        && (oCurrentLSNModule != null)
                        && ((CTreeNodeLSNModule)oCurrentLSNModule).Mode != @"LSN_CLASSIC")
                    {
                        // Property key 20080 is the same mode key that SetValue and Load read.
                        oCurrentLSNModule.SetPropertyValue(this.m_oEnv.GetResource(20080), @"LSN_CLASSIC");

                        CDependencyManager oDepedencyManager = (CDependencyManager)this.m_oEnv.GetObject(
                            CEnvironmentClassKeys.DependencyManagerKey
                        );

                        if (oDepedencyManager != null)
                        {
                            // Refreshes the module's current property after the mode change, and
                            // only when a dependency manager is registered.
                            oDepedencyManager.IsLSNNodeThenUpdateCurrentProperty(oCurrentLSNModule);
                        }
                    }

                    // For any module not in the T_Tap mode, attaches a marker object keyed by the
                    // enum value itself, which dependency code can look up.
                    if ((oCurrentLSNModule != null) && (!oCurrentLSNModule.IsEqualTo(m_oEnv.GetResource(20080), this.T_Tap, true)))
                    {
                        this.m_oEnv.AttachObject(MagicPanelDependency.GeneralEnums.DoNotExecuteComAdrDependency, MagicPanelDependency.GeneralEnums.DoNotExecuteComAdrDependency);
                    }
                }
            }

            // Closes in every case; this override does not call the base OK handler.
            base.Close();
        }

        ///<summary>
        ///  This method shows inherited description about the help functionality is clicked. Furthur, this method is
        ///  overridden
        ///  in order to change the functionality.  
        ///<summary>
        protected override void m_ocmdHelp_Click(object sender, EventArgs e)
        {
            // Help opens only when a help file name is set and resource 1001 gives a non-empty
            // keyword.
            if (m_oEnv.m_sFileName != "")
            {

                m_sHelpKeyWord = m_oEnv.GetResource(1001);

                if (m_sHelpKeyWord != "")
                {
                    Help.ShowHelp(this, m_oEnv.m_sFileName, HelpNavigator.Topic, m_sHelpKeyWord);
                }
            }
        }

        /// <summary>
        /// This operation will be executed before an drop down menu is intended to display,
        /// it sets appropriate class variables.
        /// </summary>
        /// <remarks>
        /// This method is overridden in order to modify for LSN9000 coronado-MT sprint 4.
        /// </remarks>
        public override void SetValue(IConfigurationNode CurrentNode, TreeNode CurrentTreeViewNode)
        {
            try
            {
                // The cast throws when the found node is not a CTreeNodeLSNModule; the catch sets
                // null so the dialog still works outside LSN modules.
                m_oLSNModule = (CTreeNodeLSNModule)m_oHelperClass.SetSelectedPPTypeNode(CurrentNode, "LSNMODULES", true);
            }
            catch (Exception)
            {
                m_oLSNModule = null;
            }

            // The base setup runs after the module lookup and before the group box is filled.
            base.SetValue(CurrentNode, CurrentTreeViewNode);

            if (m_oLSNModule != null)
            {
                bool bFixedCurrent = false;

                // For LSN300 and LSN1500 modules whose saved value for property 60552 is ST_YES, a
                // fixed value is shown and the current group box is skipped.
                if (m_oLSNModule.GetNodeName() == "LSN300_MODULE" || m_oLSNModule.GetNodeName() == "LSN1500_MODULE")
                {
                    if (((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(60552), m_oLSNModule) == "ST_YES")
                    {
                        var lsnDependency = ((CLSNDependency)((CDependencyManager)m_oEnv.GetObject
                        (CEnvironmentClassKeys.DependencyManagerKey)).GetDependencyObject("LSN300_MODULE"));
                        // Only the actual value text is set; the group box is not made visible, so
                        // later UpdateCurrents calls return early.
                        m_otxt_ActualValue.Text = (260).ToString();
                        bFixedCurrent = true;
                    }
                }

                if (!bFixedCurrent)
                {
                    m_oLSNModuleSpecificGroupBox.Visible = true;
                    // Initial rating is the module maximum; the first button click replaces it
                    // with the calculated maximum draw.
                    m_dCurrentRating = (double)_currentCalculator.GetLsnModuleMaxCurrent(m_oLSNModule);
                    m_otxt_Rating.Text = m_dCurrentRating.ToString(PanelViewCultures.DefaultCulture);
                    //This is fix SIXPG -3884, where the data was loosing its precision
                    m_dCurrentValue = double.Parse(m_oLSNModule.GetPropertyValue(this.m_oEnv.GetResource(20082)), PanelViewCultures.DefaultCulture);
                    m_otxt_ActualValue.Text = StringExtension.Format("{0:N1}", m_dCurrentValue);

                    m_oLSNModuleSpecificGroupBox.Text = m_oLSNModule.ToString();
                    // Coronado phase 2 V1.1, to achieve equal behaviour for CO and FPP change foreground to back color
                    if (m_dCurrentValue >= m_dCurrentRating)
                    {
                        // The setting is read as an integer ARGB value.
                        m_oLSNModuleSpecificGroupBox.BackColor = System.Drawing.Color.FromArgb((int)_settings
                            .Get(SettingName.LsnMaxCurrentLimitExceededColor)
                            .ToInteger());
                    }
                    else
                    {
                        // Resets to the parent's color so an earlier highlight does not remain.
                        m_oLSNModuleSpecificGroupBox.BackColor = m_oLSNModuleSpecificGroupBox.Parent.BackColor;
                    }
                }
            }

            if (m_oLSNModule != null && m_oLSNModule.GetNodeName() == "LSN1500_MODULE")
            {
                // Compares the stored mode property with the translated classic text; any other
                // mode clears nothing and leaves the flag from earlier calls.
                m_bSpecialCurrentProcessing = (m_oLSNModule.GetPropertyValue(this.m_oEnv.GetResource(20080)) == m_sClassicMode);
            }
        }

        /// <summary>
        /// This operation will be executed after the right button has been clicked.
        /// it sets appropriate class variables.
        /// </summary>
        /// <remarks>
        /// This method is overridden in order to modify for LSN9000 coronado-MT sprint 4.
        /// </remarks>
        protected override void m_ocmdRight_Click(object sender, EventArgs e)
        {
            // The base handler moves the selection into the pending list before currents are
            // recalculated from that list.
            base.m_ocmdRight_Click(sender, e);

            if (m_oLSNModule != null)
            {
                m_oHelperClass.IsCLTypeSensorPresent(m_oNodesToAdd, m_oEnv);
                // Rating is updated before UpdateCurrents refreshes the draw text and warning.
                UpdateLsnMaxCurrent();
                UpdateCurrents();
                
            }
        }

        /// <summary>
        /// This operation will be executed after the left button has been clicked.
        /// it sets appropriate class variables.
        /// </summary>
        protected override void m_cmdLeft_Click(object sender, EventArgs e)
        {
            // The base handler runs first, so the selection checked below is the one left after
            // the base removal.
            base.m_cmdLeft_Click(sender, e);

            // All checks apply only while an item is selected in the pending list.
            if (m_olstNodesToBeAdded.SelectedIndex >= 0)
            {
                int iSelectedItemIndex = m_olstNodesToBeAdded.SelectedIndex;

                // The EOL check applies only to panels of version 2.7 and above.
                if (m_oEnv.IsPanel_2_7_And_Above)
                {
                    string nodeNameToAdd = m_oNodesToAdd[m_olstNodesToBeAdded.SelectedIndex].ToString();
                    CTreeNodeLSNModule log_lsn = m_oHelperClass.SetSelectedPPTypeNode(m_oCurrentTreeNode, "LSNMODULES", true) as CTreeNodeLSNModule;
                    // Rejected only when the module is in LSN_TTAP mode, the current node is the
                    // bus, and the EOL element is the only and selected pending item.
                    if (m_oNodesToAdd.Contains(@"LSNI_EOL_2W"))
                    {
                        bool bValidationExpression = false;
                        if (log_lsn != null && log_lsn.Mode == "LSN_TTAP" && m_oCurrentTreeNode.GetNodeName() == "LSN_BUS" && m_oNodesToAdd.Count == 1 && nodeNameToAdd == @"LSNI_EOL_2W")
                        {
                            bValidationExpression = true;
                        }

                        if (bValidationExpression)
                        {
                            CMessageBox.Show(m_oEnv.GetResource(94293), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // Removes the same index from m_oNodesToAdd and the list box, which
                            // are kept in parallel order.
                            int iIndex = m_oNodesToAdd.IndexOf(@"LSNI_EOL_2W");

                            if (iIndex >= 0)
                            {
                                m_oNodesToAdd.RemoveAt(iIndex);
                                m_olstNodesToBeAdded.Items.RemoveAt(iIndex);
                                // Re-enables the controls and clears the errors that a pending EOL
                                // element can block or mark.
                                m_ocmdRight.Enabled = true;
                                m_oErrorProvider.SetError(m_ocmdOK, "");

                                // Ring attachment is offered again only when the current node has
                                // sub nodes.
                                if (m_oCurrentTreeNode.m_iNoOfSubNodes > 0)
                                {
                                    m_oAddToExistingRing.Enabled = true;
                                }

                                this.m_oTTapRingStructure.Enabled = true;
                                m_oAddToExistingRingErrProvider.SetError(m_oAddToExistingRing, "");

                                // Keeps the same position when possible, else selects the last
                                // item; removing the only item leaves an empty list and no
                                // selection.
                                if (iSelectedItemIndex < m_olstNodesToBeAdded.Items.Count)
                                {
                                    m_olstNodesToBeAdded.SelectedIndex = iSelectedItemIndex;
                                }
                                else
                                {
                                    if (m_olstNodesToBeAdded.Items.Count > 0)
                                    {
                                        m_olstNodesToBeAdded.SelectedIndex = m_olstNodesToBeAdded.Items.Count - 1;
                                    }
                                }

                                // Null arguments refresh the selection-dependent state of the
                                // possible-nodes list.
                                m_olstPossibleNodes_SelectedIndexChanged(null, null);
                            }
                        }
                    }
                }
            }

            // Runs after any removal so the displayed currents match the reduced list.
            if (m_oLSNModule != null)
            {
                UpdateLsnMaxCurrent();
                UpdateCurrents();
            }

        }

        private void UpdateLsnMaxCurrent()
        {
            // Maps each pending name to its default node, keeping the pending order, for the
            // calculator.
            var defaultNodes = m_oNodesToAdd
                .Cast<string>()
                .Select(nodeName => m_oEnv.m_oDefaultNodesTable[nodeName])
                .ToArray();
            var currentResult = _currentCalculator.CalculateForLsn(m_oLSNModule, defaultNodes);
            // Rating becomes the calculated maximum draw for the module with the pending nodes.
            m_dCurrentRating = (double)currentResult.MaxCurrentDraw;
            m_otxt_Rating.Text = m_dCurrentRating.ToString();
        }

        /// <summary>
        /// This operation is responsible to manage currents of LSN module
        /// </summary>        
        protected void UpdateCurrents()
        {
            // Returns early when the group box is hidden, as in the fixed-value case from
            // SetValue.
            if (m_oNodesToAdd == null ||
                m_oLSNModule == null ||
                m_oLSNModuleSpecificGroupBox.Visible == false)
            {
                return;
            }

            // The pending list is copied to an array and each name is looked up as a default node.
            var defaultNodesToAdd = m_oNodesToAdd
                .ToArray()
                .Select(nodeName => m_oEnv.m_oDefaultNodesTable[nodeName as string])
                .ToArray();

            var currentResult = _currentCalculator.CalculateForLsn(m_oLSNModule, defaultNodesToAdd);

            // Shows the draw with one decimal.
            m_otxt_ActualValue.Text = StringExtension.Format("{0:N1}", currentResult.CurrentDraw);

            // The warning icon and its tooltip show only while the calculator reports
            // over-current; otherwise the icon is hidden.
            if (currentResult.IsOverCurrent)
            {
                WarningIcon.Visible = true;
                WarningIconToolTip.SetToolTip(WarningIcon, m_oEnv.GetResource(94743));
            }
            else
            {
                WarningIcon.Visible = false;
            }
            
        }

        ///<summary>
        /// This method will be performed before adding the withdrawn elements, 
        /// to identify whether all the selected elements have to be sorted or not
        /// ie., have to call the base behaviour or derived behaviour.
        ///</summary>
        protected override bool IsAdditionPossible(string sNodeName)
        {
            // Addition stays possible unless special current processing is on.
            bool bRetVal = true;

            if (m_bSpecialCurrentProcessing == true)
            {
                // int.MinValue marks that GetAvailable gave no count, and that result does not
                // block.
                int iAvailableElements = int.MinValue;
                IDefaultConfigurationNode oDefaultNode = this.m_oEnv.m_oDefaultNodesTable[sNodeName];

                iAvailableElements = this.m_oNodeControl.GetAvailable(
                    m_oCurrentTreeNode,
                    oDefaultNode,
                    null,
                    null,
                    m_oNodesToAdd
                );

                // With a count of 0 or -2 addition is refused; with 3 it is allowed.
                if (iAvailableElements != int.MinValue && iAvailableElements <= 0)
                {
                    bRetVal = false;
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// This method executes when the form is loaded
        /// </summary>
        protected override void CInsertDialog_Load(object sender, System.EventArgs e)
        {
            // The base load runs first; the T-tap setup below builds on it.
            base.CInsertDialog_Load(sender, e);
            IConfigurationNode Node = null;
            IConfigurationNode LSNTTapModule = null;

            Node = CExtendedHelperClass.SetSelectedTreeNode(m_oCurrentTreeNode, @"LSN_BUS", true);

            if (Node != null)
            {
                // Finds the LSN module of the bus; without one the ring controls stay as the base
                // set them.
                LSNTTapModule = m_oHelperClass.SetSelectedPPTypeNode(Node, @"LSNMODULES", true);

                if (LSNTTapModule != null)
                {
                    // T-tap mode shows the ring-structure controls and the existing-element list.
                    if (LSNTTapModule.IsEqualTo(m_oEnv.GetResource(20080), this.T_Tap, true))
                    {
                        m_bTTapMode = true;
                        m_oTTapRingStructure.Visible = true;

                        if (m_oCurrentTreeNode.m_oSubNodes != null)
                        {
                            foreach (IConfigurationNode oNode in m_oCurrentTreeNode.m_oSubNodes)
                            {
                                if (this.ActualSelection != null)
                                {
                                    // With AfterCurrent and selection index 3, sub nodes 0 to 3
                                    // are skipped and 4 onward are considered.
                                    if (this.m_oNodeControl.InsertDialogAdditionPositionControl == AdditionOptions.AfterCurrent)
                                    {
                                        if (oNode.m_iIndex <= this.ActualSelection.m_iIndex) continue;
                                    }

                                    // With BeforeCurrent the loop stops at the selection index, so
                                    // only 0 to 2 are considered; this break needs sub nodes in
                                    // ascending index order.
                                    if (this.m_oNodeControl.InsertDialogAdditionPositionControl == AdditionOptions.BeforeCurrent)
                                    {
                                        if (oNode.m_iIndex >= this.ActualSelection.m_iIndex) break;
                                    }
                                }

                                // Only LSN sensors are offered as existing ring elements.
                                if (LsniRasLogic.IsLsnSensor(oNode.m_oDefaultNode))
                                {
                                    m_oExistingElement.Items.Add((object)oNode);
                                }
                            }

                            // Ring attachment is enabled only when at least one sensor was listed.
                            if (m_oExistingElement.Items.Count > 0)
                            {
                                m_oAddToExistingRing.Enabled = true;
                            }
                        }
                    }
                }
            }
        }

        ///<summary>
        /// This method check whether remote key pad need to be added if selected node is a logical group node
        ///<summary>
        protected override void CheckForRemoteKeyPad()
        {
            // Applies only when the environment's current tree node is a logical grouping.
            if (this.m_oEnv.m_oCurrentTreeNode.GetNodeName() == @"Logical_Grouping")
            {
                // Direct cast of the NETWORK ancestor; the network type is read from its saved
                // property.
                CTreeNodeNetwork _oCurrentNetwork = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(this.m_oEnv.m_oCurrentTreeNode, @"NETWORK", true);
                if (_oCurrentNetwork.NodeType_SaveProperty == "FPA5000_RK" || _oCurrentNetwork.NodeType_SaveProperty == "FPA5000_RK-C" || _oCurrentNetwork.NodeType_SaveProperty == "FMR_8000")
                {
                    // Iterates backwards so removing an entry does not shift entries still to be
                    // visited.
                    for (int i = m_oAllPossibleSubNodes.Count - 1; i >= 0; --i)
                    {
                        IDefaultConfigurationNode node = m_oAllPossibleSubNodes[i];
                        // Only PRINTER_ADMIN and COUNTER_ADMIN remain possible for these network
                        // types.
                        if (node.m_sNodeName != @"PRINTER_ADMIN" && node.m_sNodeName != @"COUNTER_ADMIN")
                        {
                            m_oAllPossibleSubNodes.Remove(node);
                        }
                    }
                }
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, then lets the base
            // release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
