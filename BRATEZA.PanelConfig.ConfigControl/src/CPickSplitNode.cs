using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.ConfigControl
{
    /// <summary>
    /// Summary description for CPickSplitNode.
    /// </summary>
    public class CPickSplitNode : CGeneralForm
    {
        private Label m_olbl_split;
        private RPSComboBox m_ocmb_split;
        private Button m_obtn_OK;
        private Button m_obtn_cancel;
        private IConfigurationNode m_oLsnBusNode;
        private IConfigurationNode m_oSelectedTreeNode;
        private List<IConfigurationNode> m_oSensorNodes;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public CPickSplitNode(IEnvironment oEnv, IConfigurationNode oLsnBusNode)
            : base(oEnv)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_oLsnBusNode = oLsnBusNode;
            m_oSelectedTreeNode = null;
            m_oSensorNodes = new List<IConfigurationNode>();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CPickSplitNode));
            this.m_olbl_split = new Label();
            this.m_ocmb_split = new BRATEZA.UTIL.RPSComboBox();
            this.m_obtn_cancel = new Button();
            this.m_obtn_OK = new Button();
            this.SuspendLayout();
            // 
            // m_olbl_split
            // 
            resources.ApplyResources(this.m_olbl_split, "m_olbl_split");
            this.m_olbl_split.Name = "m_olbl_split";
            // 
            // m_ocmb_split
            // 
            this.m_ocmb_split.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_ocmb_split, "m_ocmb_split");
            this.m_ocmb_split.MaximumWidth = -1;
            this.m_ocmb_split.Name = "m_ocmb_split";
            this.m_ocmb_split.ResizeDropDownList = true;
            // 
            // m_obtn_cancel
            // 
            this.m_obtn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            // 
            // m_obtn_OK
            // 
            resources.ApplyResources(this.m_obtn_OK, "m_obtn_OK");
            this.m_obtn_OK.Name = "m_obtn_OK";
            this.m_obtn_OK.Click += new System.EventHandler(this.m_obtn_OK_Click);
            // 
            // CPickSplitNode
            // 
            this.AcceptButton = this.m_obtn_OK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.m_obtn_cancel;
            this.Controls.Add(this.m_obtn_OK);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_ocmb_split);
            this.Controls.Add(this.m_olbl_split);
            this.Name = "CPickSplitNode";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CPickSplitNode_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region CPickSplitNode_Load
        /// <summary>
        /// Called when CPickSplitNode form is loaded
        /// </summary>
        /// <param name="sender">The form that has been loaded</param>
        /// <param name="e">The data that describes the event</param>
        /// <returns>No Return value</returns>
        private void CPickSplitNode_Load(object sender, System.EventArgs e)
        {
            // The list is cleared first, so reloading the form does not duplicate the combo
            // entries.
            m_oSensorNodes.Clear();
            // Only SENSORS nodes below the given LSN bus node are offered.
            CBasicHelperClass.GetAllOfSpecificType(m_oSensorNodes, m_oLsnBusNode, "SENSORS", false);

            foreach (IConfigurationNode oNode in m_oSensorNodes)
            {
                IConfigurationNode oSensorNode = oNode;
                
                // Add to combo box
                m_ocmb_split.Items.Add(oSensorNode);
            }

            // Select the first item in the combo box
            if (m_ocmb_split.Items.Count > 0)
                m_ocmb_split.SelectedIndex = 0;

            // Set the title to the parent LS-Bus
            this.Text = m_oLsnBusNode.ToString();
        }
        #endregion CPickSplitNode_Load

        #region OK_Click
        /// <summary>
        /// Event handler for the Ok button Click event
        /// </summary>
        /// <param name="sender">The event source</param>
        /// <param name="e">The data that describes the event</param>
        /// <returns>No Return value</returns>
        private void m_obtn_OK_Click(object sender, EventArgs e)
        {
            // When nothing is selected, the result stays null even though the dialog closes with
            // OK.
            if (m_ocmb_split.SelectedIndex >= 0)
                m_oSelectedTreeNode = (IConfigurationNode)m_ocmb_split.SelectedItem;
            this.DialogResult = DialogResult.OK;
        }
        #endregion OK_Click

        #region GetNodeToSplit
        /// <summary>
        /// Method to get node to split
        /// </summary>
        /// <returns>The selected node, or null if none was selected</returns>
        public IConfigurationNode GetNodeToSplit()
        {
            // The result is the same after cancel or closing the window: null unless OK was
            // pressed with a selection.
            ShowDialog();
            return m_oSelectedTreeNode;
        }
        #endregion GetNodeToSplit
    }
}
