#pragma warning disable 1591

namespace AppResources
{
    public class LZ_ADIS_Dialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.Panel m_opnl_Panel;
        private System.Windows.Forms.DataGrid m_odg_LZDataGrid;
        private System.Windows.Forms.Button m_obtn_Reset;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public LZ_ADIS_Dialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LZ_ADIS_Dialog));
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_opnl_Panel = new System.Windows.Forms.Panel();
            this.m_odg_LZDataGrid = new System.Windows.Forms.DataGrid();
            this.m_obtn_Reset = new System.Windows.Forms.Button();
            this.m_opnl_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_odg_LZDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // m_obtn_security
            // 
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
            // 
            // m_obtn_cancel
            // 
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            // 
            // m_obtn_ok
            // 
            resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.Name = "m_obtn_ok";
            // 
            // m_obtn_help
            // 
            resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
            this.m_obtn_help.Name = "m_obtn_help";
            // 
            // m_opnl_Panel
            // 
            resources.ApplyResources(this.m_opnl_Panel, "m_opnl_Panel");
            this.m_opnl_Panel.Controls.Add(this.m_odg_LZDataGrid);
            this.m_opnl_Panel.Name = "m_opnl_Panel";
            // 
            // m_odg_LZDataGrid
            // 
            this.m_odg_LZDataGrid.AllowSorting = false;
            this.m_odg_LZDataGrid.BackColor = System.Drawing.SystemColors.Control;
            this.m_odg_LZDataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_odg_LZDataGrid.CaptionVisible = false;
            this.m_odg_LZDataGrid.DataMember = "";
            resources.ApplyResources(this.m_odg_LZDataGrid, "m_odg_LZDataGrid");
            this.m_odg_LZDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.m_odg_LZDataGrid.Name = "m_odg_LZDataGrid";
            this.m_odg_LZDataGrid.SelectionBackColor = System.Drawing.SystemColors.Window;
            // 
            // m_obtn_Reset
            // 
            resources.ApplyResources(this.m_obtn_Reset, "m_obtn_Reset");
            this.m_obtn_Reset.Name = "m_obtn_Reset";
            this.m_obtn_Reset.Click += new System.EventHandler(this.m_obtn_Reset_Click);
            // 
            // LZ_ADIS_Dialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_obtn_Reset);
            this.Controls.Add(this.m_opnl_Panel);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LZ_ADIS_Dialog";
            this.ShowInTaskbar = false;
            this.m_opnl_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_odg_LZDataGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void m_obtn_Reset_Click(object sender, System.EventArgs e)
        {

        }
    }
}

#pragma warning restore 1591
