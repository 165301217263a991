/*
 * Builds a Windows Forms dialog of buttons, three data grids, a drop-down list and nested group
 * boxes. The text, size and position of each control come from the form's resource file through
 * ComponentResourceManager. The constructor calls InitializeComponent, which creates the controls,
 * nests them, applies those resources and hooks the Enter, Click and Load handlers.
 */
namespace AppResources
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    public class Configured_Mappings : Form
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private Button				m_obtn_security;
        private Button				m_obtn_cancel;
        private Button				m_obtn_ok;
        private Button				m_obtn_help;
        private GroupBox			m_ogrp_FTypeMappings;
        private GroupBox			m_ogrp_Preview;
        private DataGrid			m_odg_Preview;
        private GroupBox			m_ogrp_FType;
        private ComboBox			m_ocmb_FType;
        private GroupBox			m_ogrp_LZ_ADIMapping;
        private DataGrid			m_odg_ADI;
        private Label				m_olbl_Line;
        private Button				m_obtn_Reset;
        private DataGrid			m_odg_FType;
        private System.ComponentModel.Container components;

        public Configured_Mappings()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        
        
        
        protected override void Dispose( bool disposing )
        {
            // Components are released only when disposing is true; the base call still runs in
            // both cases.
            if ( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        /// <summary>
        /// Layout is suspended and the grids are put into BeginInit before any property is set, so
        /// resource values apply without repeated relayout; they are closed again at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Configured_Mappings));
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_FTypeMappings = new System.Windows.Forms.GroupBox();
            this.m_odg_FType = new System.Windows.Forms.DataGrid();
            this.m_ogrp_Preview = new System.Windows.Forms.GroupBox();
            this.m_odg_Preview = new System.Windows.Forms.DataGrid();
            this.m_ogrp_FType = new System.Windows.Forms.GroupBox();
            this.m_ocmb_FType = new System.Windows.Forms.ComboBox();
            this.m_ogrp_LZ_ADIMapping = new System.Windows.Forms.GroupBox();
            this.m_odg_ADI = new System.Windows.Forms.DataGrid();
            this.m_olbl_Line = new System.Windows.Forms.Label();
            this.m_obtn_Reset = new System.Windows.Forms.Button();
            this.m_ogrp_FTypeMappings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_odg_FType)).BeginInit();
            this.m_ogrp_Preview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_odg_Preview)).BeginInit();
            this.m_ogrp_FType.SuspendLayout();
            this.m_ogrp_LZ_ADIMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_odg_ADI)).BeginInit();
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
            // m_ogrp_FTypeMappings
            // 
            resources.ApplyResources(this.m_ogrp_FTypeMappings, "m_ogrp_FTypeMappings");
            this.m_ogrp_FTypeMappings.Controls.Add(this.m_odg_FType);
            this.m_ogrp_FTypeMappings.Controls.Add(this.m_ogrp_Preview);
            this.m_ogrp_FTypeMappings.Controls.Add(this.m_ogrp_FType);
            this.m_ogrp_FTypeMappings.Name = "m_ogrp_FTypeMappings";
            this.m_ogrp_FTypeMappings.TabStop = false;
            // 
            // m_odg_FType
            // 
            this.m_odg_FType.CaptionVisible = false;
            this.m_odg_FType.DataMember = "";
            this.m_odg_FType.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.m_odg_FType, "m_odg_FType");
            this.m_odg_FType.Name = "m_odg_FType";
            // 
            // m_ogrp_Preview
            // 
            this.m_ogrp_Preview.Controls.Add(this.m_odg_Preview);
            resources.ApplyResources(this.m_ogrp_Preview, "m_ogrp_Preview");
            this.m_ogrp_Preview.Name = "m_ogrp_Preview";
            this.m_ogrp_Preview.TabStop = false;
            // 
            // m_odg_Preview
            // 
            this.m_odg_Preview.CaptionVisible = false;
            this.m_odg_Preview.DataMember = "";
            resources.ApplyResources(this.m_odg_Preview, "m_odg_Preview");
            this.m_odg_Preview.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.m_odg_Preview.Name = "m_odg_Preview";
            // 
            // m_ogrp_FType
            // 
            this.m_ogrp_FType.Controls.Add(this.m_ocmb_FType);
            resources.ApplyResources(this.m_ogrp_FType, "m_ogrp_FType");
            this.m_ogrp_FType.Name = "m_ogrp_FType";
            this.m_ogrp_FType.TabStop = false;
            // 
            // m_ocmb_FType
            // 
            this.m_ocmb_FType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_ocmb_FType, "m_ocmb_FType");
            this.m_ocmb_FType.Name = "m_ocmb_FType";
            // 
            // m_ogrp_LZ_ADIMapping
            // 
            resources.ApplyResources(this.m_ogrp_LZ_ADIMapping, "m_ogrp_LZ_ADIMapping");
            this.m_ogrp_LZ_ADIMapping.Controls.Add(this.m_odg_ADI);
            this.m_ogrp_LZ_ADIMapping.Name = "m_ogrp_LZ_ADIMapping";
            this.m_ogrp_LZ_ADIMapping.TabStop = false;
            this.m_ogrp_LZ_ADIMapping.Enter += new System.EventHandler(this.m_ogrp_LZ_ADIMapping_Enter);
            // 
            // m_odg_ADI
            // 
            this.m_odg_ADI.CaptionVisible = false;
            this.m_odg_ADI.DataMember = "";
            resources.ApplyResources(this.m_odg_ADI, "m_odg_ADI");
            this.m_odg_ADI.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.m_odg_ADI.Name = "m_odg_ADI";
            // 
            // m_olbl_Line
            // 
            resources.ApplyResources(this.m_olbl_Line, "m_olbl_Line");
            this.m_olbl_Line.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_olbl_Line.Name = "m_olbl_Line";
            this.m_olbl_Line.Click += new System.EventHandler(this.label1_Click);
            // 
            // m_obtn_Reset
            // 
            resources.ApplyResources(this.m_obtn_Reset, "m_obtn_Reset");
            this.m_obtn_Reset.Name = "m_obtn_Reset";
            // 
            // Configured_Mappings
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_obtn_Reset);
            this.Controls.Add(this.m_olbl_Line);
            this.Controls.Add(this.m_ogrp_LZ_ADIMapping);
            this.Controls.Add(this.m_ogrp_FTypeMappings);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Name = "Configured_Mappings";
            this.Load += new System.EventHandler(this.Configured_Mappings_Load);
            this.m_ogrp_FTypeMappings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_odg_FType)).EndInit();
            this.m_ogrp_Preview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_odg_Preview)).EndInit();
            this.m_ogrp_FType.ResumeLayout(false);
            this.m_ogrp_LZ_ADIMapping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_odg_ADI)).EndInit();
            this.ResumeLayout(false);

        }
        private void m_ogrp_LZ_ADIMapping_Enter(object sender, System.EventArgs e)
        {
        }

        private void label1_Click(object sender, System.EventArgs e)
        {
        }

        private void Configured_Mappings_Load(object sender, System.EventArgs e)
        {

        }


    }
}
