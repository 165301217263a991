/*
 * A modal dialog that shows one tab holding a security data grid for a configuration node. The
 * caller builds it with the environment constructor and calls SetAttributes with the node, the two
 * mappings and a tab title before showing it. On Load, the grid receives those values and is
 * populated, then it is placed on the tab and the dialog is resized to fit the grid's height. OK
 * closes the dialog only when the grid saves its data, and Cancel closes it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Summary description for CGenericSecurityDlg.
    /// </summary>
    public class CGenericSecurityDlg : CGeneralForm
    {
        #region Var Decl.

        /// <summary>
        /// Disposed in Dispose when set; nothing in InitializeComponent assigns it, so here it
        /// stays null.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region Tree Node
        protected IConfigurationNode m_oTreeNode = null;
        protected System.Windows.Forms.TabControl m_oTabControl;
        private System.Windows.Forms.Label m_olbl_Msg;
        #endregion Tree Node
        
        #region Security And Customer Names
        private System.Windows.Forms.Button m_obtnHelp;
        #endregion Security And Customer Names
        
        #region Buttons
        protected System.Windows.Forms.Button  m_obtnCancel;
        protected System.Windows.Forms.Button  m_obtnOk;
        #endregion Buttons
                
        #region Tab Page 1 comlponents

        private System.Windows.Forms.TabPage    m_oTabPage1;        
        protected CSetSecurityDataGrid             m_oSetSecurityDataGrid;   
        protected List<string>                 m_oNodePropertyNames;        
        protected SortedList                        m_oPropertyAndControlMapping;
        protected SortedList             m_oDisplayAndPropertyMapping;

        #endregion Tab Page 1 comlponents
        private string m_oDialogTitle;

        #endregion Var Decl.

        #region Constructors

        public CGenericSecurityDlg()
        {
            InitializeComponent();
        }

        public CGenericSecurityDlg(IEnvironment oEnv)
            : base(oEnv)
        {
            m_oEnv = oEnv;
            InitializeComponent();
            // The tab page and grid are created here rather than in InitializeComponent, and the
            // Load handler depends on both.
            m_oTabPage1 = new System.Windows.Forms.TabPage();            
            m_oSetSecurityDataGrid = new CSetSecurityDataGrid(m_oEnv);
        }
        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Must be called before the form loads, since Load passes these stored references to the
        /// grid; the node must not be null because its property names are read at once.
        /// </summary>
        public bool SetAttributes(IConfigurationNode oTreeNode, SortedList oDisplayAndPropertyMapping,
                                  SortedList oPropertyAndControlMapping, string oDialogTitle)
        {
            m_oTreeNode = oTreeNode;
            m_oDisplayAndPropertyMapping = oDisplayAndPropertyMapping;
            m_oPropertyAndControlMapping = oPropertyAndControlMapping;  
            m_oDialogTitle = oDialogTitle;
            m_oNodePropertyNames = m_oTreeNode.GetPropertyNames();
            return true;
        }

        #endregion Public Methods

        #region Event Handlers

        protected virtual void SetSecurityDlg_Load(object sender, System.EventArgs e)
        {
            // The grid is filled and added to the tab before ResizeDialog runs, so that the tab
            // control holds exactly one page when it is measured.
            m_oTabPage1.Text = m_oDialogTitle;
            m_oSetSecurityDataGrid.SetAttributes(m_oTreeNode, m_oDisplayAndPropertyMapping, m_oPropertyAndControlMapping);
            m_oSetSecurityDataGrid.PopulateDataGrid();
            m_oTabPage1.Controls.Add(m_oSetSecurityDataGrid.SetSecurityDataGrid);
            m_oTabControl.Controls.Add(m_oTabPage1);
            ResizeDialog();
		}

        //This method resizes the whole dialog according to the contents
        private void ResizeDialog()
        {
            int iGridHeight = 0;
            int iFormHeight = Size.Height;

            // Distances are taken from the form's bottom edge before resizing, so the tab control,
            // label and buttons keep the same bottom gaps afterwards.
            int iTabControlOffset = iFormHeight - m_oTabControl.Height;
            
            int iOKButtonYOffset = iFormHeight - m_obtnOk.Location.Y;
            int iMsgYOffset = iFormHeight - m_olbl_Msg.Location.Y;

            // With any tab count other than one, the grid height stays 0 and the tab control
            // shrinks to 45 pixels.
            if (m_oTabControl.TabCount == 1)
                iGridHeight = m_oSetSecurityDataGrid.SetSecurityDataGrid.Height;

            m_oTabControl.Size = new Size(m_oTabControl.Width, iGridHeight + 45);

            // For example, a form height of 460 with a 352 tab control gives an offset of 108; a
            // 200-pixel grid then makes the tab control 245 and the form 353.
            iFormHeight = m_oTabControl.Height + iTabControlOffset;

            Size = new Size(this.Width, iFormHeight);

            m_olbl_Msg.Location = new Point(m_olbl_Msg.Location.X, Size.Height - iMsgYOffset);

            m_obtnOk.Location = new Point(m_obtnOk.Location.X, Size.Height - iOKButtonYOffset);
            m_obtnCancel.Location = new Point(m_obtnCancel.Location.X, Size.Height - iOKButtonYOffset);
            m_obtnHelp.Location = new Point(m_obtnHelp.Location.X, Size.Height - iOKButtonYOffset);

            // Recentres after the height change, because the form was first positioned at its
            // designer size.
            CenterToParent();
        }

        protected void m_obtnCancel_Click(object sender, System.EventArgs e)
		{
			// The designer also gives this button DialogResult.Cancel, so a modal form closes even
			// without this call.
			this.Close();
		}

        protected virtual void m_obtnOk_Click(object sender, System.EventArgs e)
        {                        
            // The OK button carries no DialogResult (under Mono it closes the modal form at once):
            // OK is set only when the grid is saved, else the form stays open so the user can
            // correct the grid.
            if (m_oSetSecurityDataGrid.SaveGridData() == false)
            {
                // Setting None keeps a modal form open after this click.
                this.DialogResult = DialogResult.None;
                return;
            }       
            this.DialogResult = DialogResult.OK;
        }

		#endregion Event Handlers 

        #region Misc Methods

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // The base class releases the child controls and the window handle.
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// AcceptButton routes Enter through the OK save path, and CancelButton routes Esc through
        /// Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_obtnHelp = new System.Windows.Forms.Button();
            this.m_obtnCancel = new System.Windows.Forms.Button();
            this.m_obtnOk = new System.Windows.Forms.Button();
            
            this.m_oTabControl = new System.Windows.Forms.TabControl();
            this.m_olbl_Msg = new System.Windows.Forms.Label();

            this.SuspendLayout();
            
            // 
            // m_obtnHelp
            // 
            this.m_obtnHelp.Location = new System.Drawing.Point(296, 400);
            this.m_obtnHelp.Name = "m_obtnHelp";
            this.m_obtnHelp.Size = new System.Drawing.Size(72, 24);
            this.m_obtnHelp.TabIndex = 2;
            this.m_obtnHelp.Text = "%rr90005";

            // 
            // m_obtnCancel
            // 
            this.m_obtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_obtnCancel.Location = new System.Drawing.Point(208, 400);
            this.m_obtnCancel.Name = "m_obtnCancel";
            this.m_obtnCancel.Size = new System.Drawing.Size(72, 24);
            this.m_obtnCancel.TabIndex = 1;
            this.m_obtnCancel.Text = "%rr90003";
            this.m_obtnCancel.Click += new System.EventHandler(this.m_obtnCancel_Click);
            
            // 
            // m_obtnOk
            // 
            this.m_obtnOk.Location = new System.Drawing.Point(120, 400);
            this.m_obtnOk.Name = "m_obtnOk";
            this.m_obtnOk.Size = new System.Drawing.Size(72, 24);
            this.m_obtnOk.TabIndex = 0;
            this.m_obtnOk.Text = "%rr90004";
            this.m_obtnOk.Click += new System.EventHandler(this.m_obtnOk_Click);

            // 
            // m_oTabControl
            // 
            this.m_oTabControl.Location = new Point(8, 8);
            this.m_oTabControl.Name = "m_oTabControl";
            this.m_oTabControl.SelectedIndex = 0;
            this.m_oTabControl.Size = new System.Drawing.Size(360, 352);
            this.m_oTabControl.TabIndex = 3;
            
            // 
            // m_olbl_Msg
            // 
            this.m_olbl_Msg.Location = new System.Drawing.Point(8, 368);
            this.m_olbl_Msg.Name = "m_olbl_Msg";
            this.m_olbl_Msg.Size = new System.Drawing.Size(360, 32);
            this.m_olbl_Msg.TabIndex = 4;
            this.m_olbl_Msg.Text = "%rr10404";
                        
            // 
            // CGenericSecurityDlg
            // 
            this.AcceptButton = this.m_obtnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.m_obtnCancel;
            this.ClientSize = new System.Drawing.Size(378, 431);
            this.Controls.Add(this.m_olbl_Msg);
            this.Controls.Add(this.m_oTabControl);
            this.Controls.Add(this.m_obtnHelp);
            this.Controls.Add(this.m_obtnCancel);
            this.Controls.Add(this.m_obtnOk);
                               
            this.Name = "CGenericSecurityDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "%rr40137";
            this.Load += new System.EventHandler(this.SetSecurityDlg_Load);

            this.ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code

        #endregion Misc Methods
    }
}
