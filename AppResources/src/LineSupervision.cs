/*
 * Builds a fixed-size dialog for line supervision settings. It holds a drop-down for the connected
 * end-of-line choice, a detector type text box, and paired assigned and not-assigned lists with
 * Add and Remove buttons. It also has an external-device checkbox, OK, Cancel, Help and security
 * buttons, and parent node labels. InitializeComponent takes each control's text, size and
 * position from the form's resources through ComponentResourceManager, so layout and wording live
 * in the resource file rather than in code.
 */
namespace AppResources
{
    #region Namespace
	using System.Windows.Forms;
    using System.Resources;
    #endregion Namespace

    /// <summary>
	/// Class represents to manage Line Supervision device connection
	/// </summary>
	public class LineSupervision : System.Windows.Forms.Form
	{
		#region Private_Members

        private System.Windows.Forms.GroupBox m_ogrp_ConnectedEOL;
		/// <summary>
		/// It uses the DropDownList style, so the user can only pick an existing item and cannot
		/// type a new one.
		/// </summary>
		private System.Windows.Forms.ComboBox m_ocmb_ConnectedEOL;
		private System.Windows.Forms.GroupBox m_ogrp_DetectorType;
		private System.Windows.Forms.TextBox m_otxtr_DetectorType;
		private System.Windows.Forms.GroupBox m_ogrp_4WireDevices;		
		private System.Windows.Forms.Button m_obtn_Remove;
		private System.Windows.Forms.Button m_obtn_Add;
		private System.Windows.Forms.ListBox m_olst_NotAssigned;
		private System.Windows.Forms.ListBox m_olst_Assigned;
		private System.Windows.Forms.GroupBox m_ogrp_Available;
		private System.Windows.Forms.GroupBox m_ogrp_Connected;
        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.Label m_olbl_ParentNode;
        /// <summary>
        /// UseMnemonic is off for this label, so an ampersand in a node name shows literally
        /// instead of marking an access key.
        /// </summary>
        private System.Windows.Forms.Label m_olbl_ParentNodeName;
        private System.Windows.Forms.Label m_olbl_Colon;
        private System.Windows.Forms.CheckBox m_ochk_IncludeExternalDevice;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        #endregion Private_Members

        #region Public_Constructor\Destructor
        /// <summary>
		/// Default constructor
		/// </summary>
		public LineSupervision()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so without this check Dispose
				// would throw on a null reference.
				if(components != null)  
				{
					components.Dispose();
				}
			}
			// This runs whether or not disposing is true, so Form always releases its own window
			// and child controls.
			base.Dispose( disposing );
		}
        #endregion Public_Constructor\Destructor

        #region Private_Methods
        #region Windows_Form_Designer_generated_code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary> 
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineSupervision));
            this.m_ogrp_ConnectedEOL = new System.Windows.Forms.GroupBox();
            this.m_ocmb_ConnectedEOL = new System.Windows.Forms.ComboBox();
            this.m_ogrp_DetectorType = new System.Windows.Forms.GroupBox();
            this.m_otxtr_DetectorType = new System.Windows.Forms.TextBox();
            this.m_ogrp_4WireDevices = new System.Windows.Forms.GroupBox();
            this.m_obtn_Remove = new System.Windows.Forms.Button();
            this.m_obtn_Add = new System.Windows.Forms.Button();
            this.m_ogrp_Available = new System.Windows.Forms.GroupBox();
            this.m_olst_NotAssigned = new System.Windows.Forms.ListBox();
            this.m_ogrp_Connected = new System.Windows.Forms.GroupBox();
            this.m_olst_Assigned = new System.Windows.Forms.ListBox();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_olbl_ParentNodeName = new System.Windows.Forms.Label();
            this.m_olbl_ParentNode = new System.Windows.Forms.Label();
            this.m_olbl_Colon = new System.Windows.Forms.Label();
            this.m_ochk_IncludeExternalDevice = new System.Windows.Forms.CheckBox();
            this.m_ogrp_ConnectedEOL.SuspendLayout();
            this.m_ogrp_DetectorType.SuspendLayout();
            this.m_ogrp_4WireDevices.SuspendLayout();
            this.m_ogrp_Available.SuspendLayout();
            this.m_ogrp_Connected.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_ConnectedEOL
            // 
            this.m_ogrp_ConnectedEOL.Controls.Add(this.m_ocmb_ConnectedEOL);
            resources.ApplyResources(this.m_ogrp_ConnectedEOL, "m_ogrp_ConnectedEOL");
            this.m_ogrp_ConnectedEOL.Name = "m_ogrp_ConnectedEOL";
            this.m_ogrp_ConnectedEOL.TabStop = false;
            // 
            // m_ocmb_ConnectedEOL
            // 
            this.m_ocmb_ConnectedEOL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_ocmb_ConnectedEOL, "m_ocmb_ConnectedEOL");
            this.m_ocmb_ConnectedEOL.Name = "m_ocmb_ConnectedEOL";
            // 
            // m_ogrp_DetectorType
            // 
            resources.ApplyResources(this.m_ogrp_DetectorType, "m_ogrp_DetectorType");
            this.m_ogrp_DetectorType.Controls.Add(this.m_otxtr_DetectorType);
            this.m_ogrp_DetectorType.Name = "m_ogrp_DetectorType";
            this.m_ogrp_DetectorType.TabStop = false;
            // 
            // m_otxtr_DetectorType
            // 
            resources.ApplyResources(this.m_otxtr_DetectorType, "m_otxtr_DetectorType");
            this.m_otxtr_DetectorType.Name = "m_otxtr_DetectorType";
            // 
            // m_ogrp_4WireDevices
            // 
            resources.ApplyResources(this.m_ogrp_4WireDevices, "m_ogrp_4WireDevices");
            this.m_ogrp_4WireDevices.Controls.Add(this.m_ochk_IncludeExternalDevice);
            this.m_ogrp_4WireDevices.Controls.Add(this.m_obtn_Remove);
            this.m_ogrp_4WireDevices.Controls.Add(this.m_obtn_Add);
            this.m_ogrp_4WireDevices.Controls.Add(this.m_ogrp_Available);
            this.m_ogrp_4WireDevices.Controls.Add(this.m_ogrp_Connected);
            this.m_ogrp_4WireDevices.Name = "m_ogrp_4WireDevices";
            this.m_ogrp_4WireDevices.TabStop = false;
            // 
            // m_obtn_Remove
            // 
            resources.ApplyResources(this.m_obtn_Remove, "m_obtn_Remove");
            this.m_obtn_Remove.Name = "m_obtn_Remove";
            // 
            // m_obtn_Add
            // 
            resources.ApplyResources(this.m_obtn_Add, "m_obtn_Add");
            this.m_obtn_Add.Name = "m_obtn_Add";
            // 
            // m_ogrp_Available
            // 
            this.m_ogrp_Available.Controls.Add(this.m_olst_NotAssigned);
            resources.ApplyResources(this.m_ogrp_Available, "m_ogrp_Available");
            this.m_ogrp_Available.Name = "m_ogrp_Available";
            this.m_ogrp_Available.TabStop = false;
            // 
            // m_olst_NotAssigned
            // 
            resources.ApplyResources(this.m_olst_NotAssigned, "m_olst_NotAssigned");
            this.m_olst_NotAssigned.Name = "m_olst_NotAssigned";
            // 
            // m_ogrp_Connected
            // 
            this.m_ogrp_Connected.Controls.Add(this.m_olst_Assigned);
            resources.ApplyResources(this.m_ogrp_Connected, "m_ogrp_Connected");
            this.m_ogrp_Connected.Name = "m_ogrp_Connected";
            this.m_ogrp_Connected.TabStop = false;
            // 
            // m_olst_Assigned
            // 
            resources.ApplyResources(this.m_olst_Assigned, "m_olst_Assigned");
            this.m_olst_Assigned.Name = "m_olst_Assigned";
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
            // m_olbl_ParentNodeName
            // 
            resources.ApplyResources(this.m_olbl_ParentNodeName, "m_olbl_ParentNodeName");
            this.m_olbl_ParentNodeName.Name = "m_olbl_ParentNodeName";
            this.m_olbl_ParentNodeName.UseMnemonic = false;
            // 
            // m_olbl_ParentNode
            // 
            resources.ApplyResources(this.m_olbl_ParentNode, "m_olbl_ParentNode");
            this.m_olbl_ParentNode.Name = "m_olbl_ParentNode";
            // 
            // m_olbl_Colon
            // 
            resources.ApplyResources(this.m_olbl_Colon, "m_olbl_Colon");
            this.m_olbl_Colon.Name = "m_olbl_Colon";
            // 
            // m_ochk_IncludeExternalDevice
            // 
            resources.ApplyResources(this.m_ochk_IncludeExternalDevice, "m_ochk_IncludeExternalDevice");
            this.m_ochk_IncludeExternalDevice.Name = "m_ochk_IncludeExternalDevice";
            this.m_ochk_IncludeExternalDevice.UseVisualStyleBackColor = true;
            // 
            // LineSupervision
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_olbl_Colon);
            this.Controls.Add(this.m_olbl_ParentNode);
            this.Controls.Add(this.m_olbl_ParentNodeName);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_4WireDevices);
            this.Controls.Add(this.m_ogrp_DetectorType);
            this.Controls.Add(this.m_ogrp_ConnectedEOL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LineSupervision";
            this.ShowInTaskbar = false;
            this.m_ogrp_ConnectedEOL.ResumeLayout(false);
            this.m_ogrp_DetectorType.ResumeLayout(false);
            this.m_ogrp_DetectorType.PerformLayout();
            this.m_ogrp_4WireDevices.ResumeLayout(false);
            this.m_ogrp_4WireDevices.PerformLayout();
            this.m_ogrp_Available.ResumeLayout(false);
            this.m_ogrp_Connected.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Windows_Form_Designer_generated_code
        #endregion Private_Methods
    }
}
