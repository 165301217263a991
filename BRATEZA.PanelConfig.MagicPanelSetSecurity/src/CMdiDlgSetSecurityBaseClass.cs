/*
 * Security dialog that adds a second tab built from an extra resource file. SetAttributes stores
 * the usual mappings plus a sorted list of additional node-to-file pairs. On load, the base dialog
 * is built first. Then the first extra pair fills a second grid placed on a new tab page. On OK,
 * the second grid is saved before the base handler is allowed to run.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelSetSecurity
{
    /// <summary>
    /// Summary description for CMdiDlgSetSecurityBaseClass.
    /// </summary>
    public class CMdiDlgSetSecurityBaseClass : CGenericSecurityDlg
    {
        #region Protected Data
        /// <summary>
        /// Keys are configuration nodes and values are RESX file names. It is replaced by
        /// SetAttributes, so a null argument there makes the Count check in the load throw.
        /// </summary>
        protected SortedList m_oAdditionalDlgFiles;
        private CTreeNodeComparator m_oTreeNodeComparator;

        /// <summary>
        /// The second tab and grid are created once in the constructor and filled at load.
        /// </summary>
        protected TabPage m_oTabPage2;
        protected CSetSecurityDataGrid m_oSetSecurityDataGrid2;
        protected CGUIManager m_oGUIManager;
        #endregion
        #region Public
        public CMdiDlgSetSecurityBaseClass()
        {
        }

        public CMdiDlgSetSecurityBaseClass(IEnvironment oEnv) : base(oEnv)
        {
            m_oGUIManager = new CGUIManager(m_oEnv);
            m_oTreeNodeComparator = new CTreeNodeComparator(m_oEnv);
            m_oAdditionalDlgFiles = new SortedList(1);
            m_oTabPage2 = new TabPage();
            m_oSetSecurityDataGrid2 = new CSetSecurityDataGrid(m_oEnv);
        }

        /// <summary>
        /// Returns true unconditionally.
        /// </summary>
        public bool SetAttributes(IConfigurationNode oTreeNode,
                                SortedList oDisplayAndPropertyMapping,
                                SortedList oPropertyAndControlMapping,
                                String oDialogTitle,
                                SortedList oAdditionalDlgFiles)
        {
            base.SetAttributes(oTreeNode, oDisplayAndPropertyMapping, oPropertyAndControlMapping, oDialogTitle);
            m_oAdditionalDlgFiles = oAdditionalDlgFiles;

            return true;
        }
        #endregion
        #region Protected
        protected override void SetSecurityDlg_Load(object sender, EventArgs e)
        {
            // The base load runs first, so the extra tab is appended after whatever the base put
            // in m_oTabControl.
            base.SetSecurityDlg_Load(sender, e);

            IConfigurationNode oTreeNode;
            String sResxFileName;

            SortedList TabPage22DisplayPropertyName = new SortedList();

            // With an empty list the dialog shows only the base content.
            if (m_oAdditionalDlgFiles.Count > 0)
            {
                //Get the first element from the sorted list and create a new tab
                oTreeNode = (IConfigurationNode)m_oAdditionalDlgFiles.GetKey(0);
                // Only index 0, the lowest key in the list's sort order, gets a tab, and any
                // further entries are not displayed.
                sResxFileName = m_oAdditionalDlgFiles.GetByIndex(0).ToString();

                //Get all the properties contained in that group
                m_oGUIManager.FormDisplayNamePropertyNameMapping(TabPage22DisplayPropertyName, sResxFileName);

                m_oTabPage2.Text = oTreeNode.m_sDisplayName;
                // No property-to-control mapping is passed for the second grid.
                m_oSetSecurityDataGrid2.SetAttributes(oTreeNode, TabPage22DisplayPropertyName, null);
                m_oSetSecurityDataGrid2.PopulateDataGrid();
                m_oTabPage2.Controls.Add(m_oSetSecurityDataGrid2.SetSecurityDataGrid);
                m_oTabControl.Controls.Add(m_oTabPage2);
            }
        }

        /// <summary>
        /// If the extra grid fails to save, the dialog stays open; the first grid is still saved,
        /// but the base handler (which accepts the dialog) does not run.
        /// </summary>
        protected override void m_obtnOk_Click(object sender, EventArgs e)
        {
            if (false == m_oSetSecurityDataGrid2.SaveGridData())
            {
                m_oSetSecurityDataGrid.SaveGridData();
                return;
            }

            base.m_obtnOk_Click(sender, e);
        }
        #endregion
    }
}
