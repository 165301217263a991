/*
 * Shows one configuration's details in a read-only dialog. Setting ConfigInfoNode reads nine
 * property values from a configuration node, looking up each property name by resource id through
 * the base form's environment, and copies them into read-only text boxes. ConfigIndex fills one
 * more box. Both setters write straight into controls, so they work only after a constructor has
 * run InitializeComponent.
 */
using BRATEZA.PanelConfig.Common;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CConfigInformation : BRATEZA.PanelConfig.Common.CGeneralForm
	{
        private System.Windows.Forms.GroupBox m_ogrp_ConfogInfoGroupBox;
        private System.Windows.Forms.TextBox m_otxtr_GeneratedBy;
        private System.Windows.Forms.Label m_olbl_GeneratedBy;
        private System.Windows.Forms.TextBox m_otxtr_FlashRemaining;
        private System.Windows.Forms.TextBox m_otxtr_FlashUsed;
        private System.Windows.Forms.TextBox m_otxtr_LastActivation;
        private System.Windows.Forms.TextBox m_otxtr_LastUploaded;
        private System.Windows.Forms.TextBox m_otxtr_LastDownloaded;
        private System.Windows.Forms.TextBox m_otxtr_StreamFileName;
        private System.Windows.Forms.TextBox m_otxtr_LastGenerated;
        private System.Windows.Forms.TextBox m_otxtr_PanelDataVersion;
        private System.Windows.Forms.Label m_olbl_FlashRemaining;
        private System.Windows.Forms.Label m_olbl_FlashUsed;
        private System.Windows.Forms.Label m_olbl_LastActivation;
        private System.Windows.Forms.Label m_olbl_LastUploaded;
        private System.Windows.Forms.Label m_olbl_LastDownloaded;
        private System.Windows.Forms.Label m_olbl_StreamFileName;
        private System.Windows.Forms.Label m_olbl_LastGenerated;
        private System.Windows.Forms.Label m_olbl_PanelDataVersion;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Label m_oConfig_Index;
        private System.Windows.Forms.TextBox m_otxt_Index;
        
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Write-only. Each assignment overwrites all nine boxes. Editing one of the resource
        /// strings changes which node property that box shows. A null node throws at the first
        /// GetPropertyValue call, after no box has changed.
        /// </summary>
        public IConfigurationNode ConfigInfoNode
        {
            set
            {
                IConfigurationNode oConfigSection = value;

                // Fill in the data
                m_otxtr_PanelDataVersion.Text = oConfigSection.GetPropertyValue(m_oEnv.GetResource(67131));
                m_otxtr_LastGenerated.Text = oConfigSection.GetPropertyValue(m_oEnv.GetResource(67132));
                m_otxtr_StreamFileName.Text = oConfigSection.GetPropertyValue(m_oEnv.GetResource(67133));
                m_otxtr_LastDownloaded.Text = oConfigSection.GetPropertyValue(m_oEnv.GetResource(67134));
                m_otxtr_LastUploaded.Text = oConfigSection.GetPropertyValue(m_oEnv.GetResource(67135));
                m_otxtr_LastActivation.Text = oConfigSection.GetPropertyValue(m_oEnv.GetResource(67136));
                m_otxtr_FlashUsed.Text = oConfigSection.GetPropertyValue(m_oEnv.GetResource(67137));
                m_otxtr_FlashRemaining.Text = oConfigSection.GetPropertyValue(m_oEnv.GetResource(67138));
                m_otxtr_GeneratedBy.Text = oConfigSection.GetPropertyValue(m_oEnv.GetResource(67139));
            }
        }
        /// <summary>
        /// Shows the byte in decimal, so 7 becomes "7". Values run from 0 to 255.
        /// </summary>
        public byte ConfigIndex
        {
            set
            {
                m_otxt_Index.Text = value.ToString();
            }
        }

		/// <summary>
		/// Passes the environment to the base form. ConfigInfoNode later uses it for its resource
		/// lookups.
		/// </summary>
		public CConfigInformation(IEnvironment oEnv) : base(oEnv)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the same controls but gives the base form no environment.
        /// </summary>
        public CConfigInformation()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Frees the designer container only on explicit disposal, then always lets the base form
        /// clean up.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Sizes, positions and captions come from the form's resource file through ApplyResources.
        /// The OK button is both AcceptButton and CancelButton, so Enter and Escape both close the
        /// dialog with DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CConfigInformation));
            this.m_ogrp_ConfogInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.m_otxt_Index = new System.Windows.Forms.TextBox();
            this.m_oConfig_Index = new System.Windows.Forms.Label();
            this.m_otxtr_GeneratedBy = new System.Windows.Forms.TextBox();
            this.m_olbl_GeneratedBy = new System.Windows.Forms.Label();
            this.m_otxtr_FlashRemaining = new System.Windows.Forms.TextBox();
            this.m_otxtr_FlashUsed = new System.Windows.Forms.TextBox();
            this.m_otxtr_LastActivation = new System.Windows.Forms.TextBox();
            this.m_otxtr_LastUploaded = new System.Windows.Forms.TextBox();
            this.m_otxtr_LastDownloaded = new System.Windows.Forms.TextBox();
            this.m_otxtr_StreamFileName = new System.Windows.Forms.TextBox();
            this.m_otxtr_LastGenerated = new System.Windows.Forms.TextBox();
            this.m_otxtr_PanelDataVersion = new System.Windows.Forms.TextBox();
            this.m_olbl_FlashRemaining = new System.Windows.Forms.Label();
            this.m_olbl_FlashUsed = new System.Windows.Forms.Label();
            this.m_olbl_LastActivation = new System.Windows.Forms.Label();
            this.m_olbl_LastUploaded = new System.Windows.Forms.Label();
            this.m_olbl_LastDownloaded = new System.Windows.Forms.Label();
            this.m_olbl_StreamFileName = new System.Windows.Forms.Label();
            this.m_olbl_LastGenerated = new System.Windows.Forms.Label();
            this.m_olbl_PanelDataVersion = new System.Windows.Forms.Label();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_ogrp_ConfogInfoGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_ConfogInfoGroupBox
            // 
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxt_Index);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_oConfig_Index);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_GeneratedBy);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_GeneratedBy);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_FlashRemaining);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_FlashUsed);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_LastActivation);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_LastUploaded);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_LastDownloaded);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_StreamFileName);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_LastGenerated);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_PanelDataVersion);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_FlashRemaining);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_FlashUsed);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_LastActivation);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_LastUploaded);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_LastDownloaded);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_StreamFileName);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_LastGenerated);
            this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_PanelDataVersion);
            resources.ApplyResources(this.m_ogrp_ConfogInfoGroupBox, "m_ogrp_ConfogInfoGroupBox");
            this.m_ogrp_ConfogInfoGroupBox.Name = "m_ogrp_ConfogInfoGroupBox";
            this.m_ogrp_ConfogInfoGroupBox.TabStop = false;
            // 
            // m_otxt_Index
            // 
            resources.ApplyResources(this.m_otxt_Index, "m_otxt_Index");
            this.m_otxt_Index.Name = "m_otxt_Index";
            this.m_otxt_Index.ReadOnly = true;
            // 
            // m_oConfig_Index
            // 
            resources.ApplyResources(this.m_oConfig_Index, "m_oConfig_Index");
            this.m_oConfig_Index.Name = "m_oConfig_Index";
            // 
            // m_otxtr_GeneratedBy
            // 
            resources.ApplyResources(this.m_otxtr_GeneratedBy, "m_otxtr_GeneratedBy");
            this.m_otxtr_GeneratedBy.Name = "m_otxtr_GeneratedBy";
            this.m_otxtr_GeneratedBy.ReadOnly = true;
            // 
            // m_olbl_GeneratedBy
            // 
            resources.ApplyResources(this.m_olbl_GeneratedBy, "m_olbl_GeneratedBy");
            this.m_olbl_GeneratedBy.Name = "m_olbl_GeneratedBy";
            // 
            // m_otxtr_FlashRemaining
            // 
            resources.ApplyResources(this.m_otxtr_FlashRemaining, "m_otxtr_FlashRemaining");
            this.m_otxtr_FlashRemaining.Name = "m_otxtr_FlashRemaining";
            this.m_otxtr_FlashRemaining.ReadOnly = true;
            this.m_otxtr_FlashRemaining.TabStop = false;
            // 
            // m_otxtr_FlashUsed
            // 
            resources.ApplyResources(this.m_otxtr_FlashUsed, "m_otxtr_FlashUsed");
            this.m_otxtr_FlashUsed.Name = "m_otxtr_FlashUsed";
            this.m_otxtr_FlashUsed.ReadOnly = true;
            this.m_otxtr_FlashUsed.TabStop = false;
            // 
            // m_otxtr_LastActivation
            // 
            resources.ApplyResources(this.m_otxtr_LastActivation, "m_otxtr_LastActivation");
            this.m_otxtr_LastActivation.Name = "m_otxtr_LastActivation";
            this.m_otxtr_LastActivation.ReadOnly = true;
            this.m_otxtr_LastActivation.TabStop = false;
            // 
            // m_otxtr_LastUploaded
            // 
            resources.ApplyResources(this.m_otxtr_LastUploaded, "m_otxtr_LastUploaded");
            this.m_otxtr_LastUploaded.Name = "m_otxtr_LastUploaded";
            this.m_otxtr_LastUploaded.ReadOnly = true;
            this.m_otxtr_LastUploaded.TabStop = false;
            // 
            // m_otxtr_LastDownloaded
            // 
            resources.ApplyResources(this.m_otxtr_LastDownloaded, "m_otxtr_LastDownloaded");
            this.m_otxtr_LastDownloaded.Name = "m_otxtr_LastDownloaded";
            this.m_otxtr_LastDownloaded.ReadOnly = true;
            this.m_otxtr_LastDownloaded.TabStop = false;
            // 
            // m_otxtr_StreamFileName
            // 
            resources.ApplyResources(this.m_otxtr_StreamFileName, "m_otxtr_StreamFileName");
            this.m_otxtr_StreamFileName.Name = "m_otxtr_StreamFileName";
            this.m_otxtr_StreamFileName.ReadOnly = true;
            this.m_otxtr_StreamFileName.TabStop = false;
            // 
            // m_otxtr_LastGenerated
            // 
            resources.ApplyResources(this.m_otxtr_LastGenerated, "m_otxtr_LastGenerated");
            this.m_otxtr_LastGenerated.Name = "m_otxtr_LastGenerated";
            this.m_otxtr_LastGenerated.ReadOnly = true;
            this.m_otxtr_LastGenerated.TabStop = false;
            // 
            // m_otxtr_PanelDataVersion
            // 
            resources.ApplyResources(this.m_otxtr_PanelDataVersion, "m_otxtr_PanelDataVersion");
            this.m_otxtr_PanelDataVersion.Name = "m_otxtr_PanelDataVersion";
            this.m_otxtr_PanelDataVersion.ReadOnly = true;
            this.m_otxtr_PanelDataVersion.TabStop = false;
            // 
            // m_olbl_FlashRemaining
            // 
            resources.ApplyResources(this.m_olbl_FlashRemaining, "m_olbl_FlashRemaining");
            this.m_olbl_FlashRemaining.Name = "m_olbl_FlashRemaining";
            // 
            // m_olbl_FlashUsed
            // 
            resources.ApplyResources(this.m_olbl_FlashUsed, "m_olbl_FlashUsed");
            this.m_olbl_FlashUsed.Name = "m_olbl_FlashUsed";
            // 
            // m_olbl_LastActivation
            // 
            resources.ApplyResources(this.m_olbl_LastActivation, "m_olbl_LastActivation");
            this.m_olbl_LastActivation.Name = "m_olbl_LastActivation";
            // 
            // m_olbl_LastUploaded
            // 
            resources.ApplyResources(this.m_olbl_LastUploaded, "m_olbl_LastUploaded");
            this.m_olbl_LastUploaded.Name = "m_olbl_LastUploaded";
            // 
            // m_olbl_LastDownloaded
            // 
            resources.ApplyResources(this.m_olbl_LastDownloaded, "m_olbl_LastDownloaded");
            this.m_olbl_LastDownloaded.Name = "m_olbl_LastDownloaded";
            // 
            // m_olbl_StreamFileName
            // 
            resources.ApplyResources(this.m_olbl_StreamFileName, "m_olbl_StreamFileName");
            this.m_olbl_StreamFileName.Name = "m_olbl_StreamFileName";
            // 
            // m_olbl_LastGenerated
            // 
            resources.ApplyResources(this.m_olbl_LastGenerated, "m_olbl_LastGenerated");
            this.m_olbl_LastGenerated.Name = "m_olbl_LastGenerated";
            // 
            // m_olbl_PanelDataVersion
            // 
            resources.ApplyResources(this.m_olbl_PanelDataVersion, "m_olbl_PanelDataVersion");
            this.m_olbl_PanelDataVersion.Name = "m_olbl_PanelDataVersion";
            // 
            // m_obtn_ok
            // 
            this.m_obtn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.Name = "m_obtn_ok";
            // 
            // CConfigInformation
            // 
            this.AcceptButton = this.m_obtn_ok;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.m_obtn_ok;
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_ogrp_ConfogInfoGroupBox);
            this.Name = "CConfigInformation";
            this.m_ogrp_ConfogInfoGroupBox.ResumeLayout(false);
            this.m_ogrp_ConfogInfoGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
	}

}
