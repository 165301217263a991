/*
 * Shows the network nodes that belong to one chosen net group. On Load the dialog takes the panel
 * view's icon and has CNetworkChecks fill m_oUsedNodes, starting from the current tree node. It
 * then lists each distinct NetGroup value in the combo box and preselects the current node's
 * group. Each change of selection copies the matching nodes into m_oFilteredNodes and shows them
 * in the list box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.ConfigControl
{
    public class CShowUsedNodesDialog : CGeneralForm
    {
        private GroupBox m_ogrpNetGroups;
        private ComboBox m_ocmbNetGroups;
        private GroupBox m_ogrpUsedNodes;
        private ListBox m_olstUsedNodes;
        private Button m_obtnClose;
        private BRATEZA.PanelConfig.MagicPanelDependency.CNetworkChecks m_oNetworkCheck;

        /// <summary>
        /// Filled once, at Load. Every element must be a CTreeNodeNetwork, because the foreach
        /// loops below cast each item to that type.
        /// </summary>
        private List<IConfigurationNode> m_oUsedNodes;

        /// <summary>
        /// Reused buffer that holds the nodes of the selected net group. It is cleared on every
        /// selection.
        /// </summary>
        private ArrayList m_oFilteredNodes;
        private GroupBox m_ogrpGeneral;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private Container components;

        /// <summary>
        /// Only this constructor creates the network check object and the node lists that Load and
        /// the selection handler use. The parameterless constructor serves the designer.
        /// </summary>
        public CShowUsedNodesDialog(IEnvironment oEnv)
            : base(oEnv)
        {
            InitializeComponent();
            m_oNetworkCheck = new BRATEZA.PanelConfig.MagicPanelDependency.CNetworkChecks(m_oEnv);
            m_oUsedNodes = new List<IConfigurationNode>();
            m_oFilteredNodes = new ArrayList();
        }

        public CShowUsedNodesDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CShowUsedNodesDialog));
            this.m_ogrpGeneral = new System.Windows.Forms.GroupBox();
            this.m_ogrpUsedNodes = new System.Windows.Forms.GroupBox();
            this.m_olstUsedNodes = new System.Windows.Forms.ListBox();
            this.m_ogrpNetGroups = new System.Windows.Forms.GroupBox();
            this.m_ocmbNetGroups = new System.Windows.Forms.ComboBox();
            this.m_obtnClose = new System.Windows.Forms.Button();
            this.m_ogrpGeneral.SuspendLayout();
            this.m_ogrpUsedNodes.SuspendLayout();
            this.m_ogrpNetGroups.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrpGeneral
            // 
            resources.ApplyResources(this.m_ogrpGeneral, "m_ogrpGeneral");
            this.m_ogrpGeneral.Controls.Add(this.m_ogrpUsedNodes);
            this.m_ogrpGeneral.Controls.Add(this.m_ogrpNetGroups);
            this.m_ogrpGeneral.Name = "m_ogrpGeneral";
            this.m_ogrpGeneral.TabStop = false;
            // 
            // m_ogrpUsedNodes
            // 
            resources.ApplyResources(this.m_ogrpUsedNodes, "m_ogrpUsedNodes");
            this.m_ogrpUsedNodes.Controls.Add(this.m_olstUsedNodes);
            this.m_ogrpUsedNodes.Name = "m_ogrpUsedNodes";
            this.m_ogrpUsedNodes.TabStop = false;
            // 
            // m_olstUsedNodes
            // 
            resources.ApplyResources(this.m_olstUsedNodes, "m_olstUsedNodes");
            this.m_olstUsedNodes.Name = "m_olstUsedNodes";
            // 
            // m_ogrpNetGroups
            // 
            this.m_ogrpNetGroups.Controls.Add(this.m_ocmbNetGroups);
            resources.ApplyResources(this.m_ogrpNetGroups, "m_ogrpNetGroups");
            this.m_ogrpNetGroups.Name = "m_ogrpNetGroups";
            this.m_ogrpNetGroups.TabStop = false;
            // 
            // m_ocmbNetGroups
            // 
            resources.ApplyResources(this.m_ocmbNetGroups, "m_ocmbNetGroups");
            this.m_ocmbNetGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmbNetGroups.Name = "m_ocmbNetGroups";
            this.m_ocmbNetGroups.SelectedIndexChanged += new System.EventHandler(this.m_ocmbNetGroups_SelectedIndexChanged);
            // 
            // m_obtnClose
            // 
            resources.ApplyResources(this.m_obtnClose, "m_obtnClose");
            this.m_obtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_obtnClose.Name = "m_obtnClose";
            this.m_obtnClose.Click += new System.EventHandler(this.m_obtnClose_Click);
            // 
            // CShowUsedNodesDialog
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.m_obtnClose;
            this.Controls.Add(this.m_obtnClose);
            this.Controls.Add(this.m_ogrpGeneral);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "CShowUsedNodesDialog";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CShowUsedNodesDialog_Load);
            this.m_ogrpGeneral.ResumeLayout(false);
            this.m_ogrpUsedNodes.ResumeLayout(false);
            this.m_ogrpNetGroups.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void m_obtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CShowUsedNodesDialog_Load(object sender, EventArgs e)
        {
            CGenericFrmPanelView oView;

            oView = m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey) as CGenericFrmPanelView;
            if (oView != null)
            {
                Icon = oView.Icon;
            }

            m_oNetworkCheck.GetAllNetworkNodes(m_oUsedNodes, m_oEnv.m_oCurrentTreeNode);
            PopulateNetGroupsCombo(m_oUsedNodes);
        }

        private void m_ocmbNetGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs when PopulateNetGroupsCombo sets SelectedItem, so the list is filled at
            // load without any user action.
            string sSelection = m_ocmbNetGroups.SelectedItem.ToString();
            if (m_oUsedNodes.Count > 0)
            {
                CheckNetGroup(sSelection, m_oUsedNodes, m_oFilteredNodes);
                PopulateNodesList(m_oFilteredNodes);
            }
        }

        private void CheckNetGroup(string sNetGroup, List<IConfigurationNode> oNodes, ArrayList oListToFillUp)
        {
            oListToFillUp.Clear();

            foreach (MagicPanelDataObjects.CTreeNodeNetwork oNode in oNodes)
            {
                // Groups are matched as text. For example, combo entry byte 3 gives "3", so a node
                // matches when its NetGroup prints as "3".
                if (oNode.NetGroup.ToString() == sNetGroup)
                {
                    oListToFillUp.Add(oNode);
                }
            }
        }

        private void PopulateNodesList(ArrayList oList)
        {
            m_olstUsedNodes.Items.Clear();

            foreach (object obj in oList)
            {
                m_olstUsedNodes.Items.Add(obj);
            }
        }

        private void PopulateNetGroupsCombo(List<IConfigurationNode> oUsedNodes)
        {
            byte bNetGroup;

            foreach (MagicPanelDataObjects.CTreeNodeNetwork oNode in oUsedNodes)
            {
                bNetGroup = (byte)oNode.NetGroup;

                // Contains compares the boxed bytes by value, so nodes in groups 1, 1 and 2 give
                // only the combo entries 1 and 2.
                if (!m_ocmbNetGroups.Items.Contains(bNetGroup))
                {
                    m_ocmbNetGroups.Items.Add(bNetGroup);
                }
            }

            // Preselects the current tree node's group. That node must itself be a
            // CTreeNodeNetwork for this cast to succeed.
            m_ocmbNetGroups.SelectedItem = ((MagicPanelDataObjects.CTreeNodeNetwork)m_oEnv.m_oCurrentTreeNode).NetGroup;
        }
    }
}
