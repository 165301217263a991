
namespace AppResources
{
	public class CustomerInfoDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CustomerInfoDlg()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerInfoDlg));
			this.m_ogrp_rr60250 = new System.Windows.Forms.GroupBox();
            this.m_ogrp_ContactInformation = new System.Windows.Forms.GroupBox();
			this.m_ogrp_emailId = new System.Windows.Forms.GroupBox();
			this.m_otxt_EmailAddress = new System.Windows.Forms.TextBox();
            this.m_ogrp_PhoneNumbers = new System.Windows.Forms.GroupBox();
			this.m_otxt_Phone = new System.Windows.Forms.TextBox();
            this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
            this.m_ogrp_PostalCode = new System.Windows.Forms.GroupBox();
            this.m_otxt_PostalCode = new System.Windows.Forms.TextBox();
			this.m_otxt_Address1 = new System.Windows.Forms.TextBox();
            this.m_otxt_Address2 = new System.Windows.Forms.TextBox();
			this.m_otxt_Address3 = new System.Windows.Forms.TextBox();
            this.m_ogrp_City = new System.Windows.Forms.GroupBox();
            this.m_otxt_City = new System.Windows.Forms.TextBox();
            this.m_ogrp_State = new System.Windows.Forms.GroupBox();
			this.m_otxt_State = new System.Windows.Forms.TextBox();
            this.m_ogrp_Country = new System.Windows.Forms.GroupBox();
            this.m_otxt_Country = new System.Windows.Forms.TextBox();
			this.m_otxt_Name = new System.Windows.Forms.TextBox();
			this.m_otxt_rr60251 = new System.Windows.Forms.TextBox();
			this.m_olbl_Name = new System.Windows.Forms.Label();
			this.m_olbl_rr60251 = new System.Windows.Forms.Label();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_ogrp_rr60250.SuspendLayout();
            this.m_ogrp_ContactInformation.SuspendLayout();
			this.m_ogrp_emailId.SuspendLayout();
			this.m_ogrp_PhoneNumbers.SuspendLayout();
			this.m_ogrp_Address.SuspendLayout();
            this.m_ogrp_PostalCode.SuspendLayout();
            this.m_ogrp_City.SuspendLayout();
            this.m_ogrp_State.SuspendLayout();
            this.m_ogrp_Country.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_rr60250
			// 
            resources.ApplyResources(this.m_ogrp_rr60250, "m_ogrp_rr60250");
            this.m_ogrp_rr60250.Controls.Add(this.m_ogrp_ContactInformation);
            this.m_ogrp_rr60250.Controls.Add(this.m_ogrp_Address);
			this.m_ogrp_rr60250.Controls.Add(this.m_otxt_Name);
			this.m_ogrp_rr60250.Controls.Add(this.m_otxt_rr60251);
			this.m_ogrp_rr60250.Controls.Add(this.m_olbl_Name);
			this.m_ogrp_rr60250.Controls.Add(this.m_olbl_rr60251);
			this.m_ogrp_rr60250.Name = "m_ogrp_rr60250";
			this.m_ogrp_rr60250.TabStop = false;
			// 
			// m_ogrp_ContactInformation
			// 
            resources.ApplyResources(this.m_ogrp_ContactInformation, "m_ogrp_ContactInformation");
			this.m_ogrp_ContactInformation.Controls.Add(this.m_ogrp_emailId);
			this.m_ogrp_ContactInformation.Controls.Add(this.m_ogrp_PhoneNumbers);
            this.m_ogrp_ContactInformation.Name = "m_ogrp_ContactInformation";
            this.m_ogrp_ContactInformation.TabStop = false;
			// 
			// m_ogrp_emailId
			// 
            resources.ApplyResources(this.m_ogrp_emailId, "m_ogrp_emailId");
			this.m_ogrp_emailId.Controls.Add(this.m_otxt_EmailAddress);
            this.m_ogrp_emailId.Name = "m_ogrp_emailId";
            this.m_ogrp_emailId.TabStop = false;
			// 
			// m_otxt_EmailAddress
			// 
            resources.ApplyResources(this.m_otxt_EmailAddress, "m_otxt_EmailAddress");
			this.m_otxt_EmailAddress.Name = "m_otxt_EmailAddress";
			// 
			// m_ogrp_PhoneNumbers
			// 
            resources.ApplyResources(this.m_ogrp_PhoneNumbers, "m_ogrp_PhoneNumbers");
			this.m_ogrp_PhoneNumbers.Controls.Add(this.m_otxt_Phone);
            this.m_ogrp_PhoneNumbers.Name = "m_ogrp_PhoneNumbers";
            this.m_ogrp_PhoneNumbers.TabStop = false;
			// 
			// m_otxt_Phone
			// 
            resources.ApplyResources(this.m_otxt_Phone, "m_otxt_Phone");
			this.m_otxt_Phone.Name = "m_otxt_Phone";
			// 
			// m_ogrp_Address
			// 
            resources.ApplyResources(this.m_ogrp_Address, "m_ogrp_Address");
			this.m_ogrp_Address.Controls.Add(this.m_ogrp_PostalCode);
            this.m_ogrp_Address.Controls.Add(this.m_otxt_Address1);
			this.m_ogrp_Address.Controls.Add(this.m_otxt_Address2);
			this.m_ogrp_Address.Controls.Add(this.m_otxt_Address3);
			this.m_ogrp_Address.Controls.Add(this.m_ogrp_City);
			this.m_ogrp_Address.Controls.Add(this.m_ogrp_State);
			this.m_ogrp_Address.Controls.Add(this.m_ogrp_Country);
			this.m_ogrp_Address.Name = "m_ogrp_Address";
            this.m_ogrp_Address.TabStop = false;
            this.m_ogrp_Address.Tag = "";
			// 
			// m_ogrp_PostalCode
			// 
            this.m_ogrp_PostalCode.Controls.Add(this.m_otxt_PostalCode);
            resources.ApplyResources(this.m_ogrp_PostalCode, "m_ogrp_PostalCode");
            this.m_ogrp_PostalCode.Name = "m_ogrp_PostalCode";
            this.m_ogrp_PostalCode.TabStop = false;
			// 
			// m_otxt_PostalCode
			// 
            resources.ApplyResources(this.m_otxt_PostalCode, "m_otxt_PostalCode");
            this.m_otxt_PostalCode.Name = "m_otxt_PostalCode";
			// 
			// m_otxt_Address1
			// 
            resources.ApplyResources(this.m_otxt_Address1, "m_otxt_Address1");
			this.m_otxt_Address1.Name = "m_otxt_Address1";
			// 
			// m_otxt_Address2
			// 
            resources.ApplyResources(this.m_otxt_Address2, "m_otxt_Address2");
			this.m_otxt_Address2.Name = "m_otxt_Address2";
			// 
			// m_otxt_Address3
			// 
            resources.ApplyResources(this.m_otxt_Address3, "m_otxt_Address3");
			this.m_otxt_Address3.Name = "m_otxt_Address3";
			// 
			// m_ogrp_City
			// 
            this.m_ogrp_City.Controls.Add(this.m_otxt_City);
            resources.ApplyResources(this.m_ogrp_City, "m_ogrp_City");
            this.m_ogrp_City.Name = "m_ogrp_City";
            this.m_ogrp_City.TabStop = false;
			// 
			// m_otxt_City
			// 
            resources.ApplyResources(this.m_otxt_City, "m_otxt_City");
            this.m_otxt_City.Name = "m_otxt_City";
			// 
			// m_ogrp_State
			// 
            resources.ApplyResources(this.m_ogrp_State, "m_ogrp_State");
			this.m_ogrp_State.Controls.Add(this.m_otxt_State);
            this.m_ogrp_State.Name = "m_ogrp_State";
            this.m_ogrp_State.TabStop = false;
			// 
			// m_otxt_State
			// 
            resources.ApplyResources(this.m_otxt_State, "m_otxt_State");
			this.m_otxt_State.Name = "m_otxt_State";
			// 
			// m_ogrp_Country
			// 
            resources.ApplyResources(this.m_ogrp_Country, "m_ogrp_Country");
			this.m_ogrp_Country.Controls.Add(this.m_otxt_Country);
            this.m_ogrp_Country.Name = "m_ogrp_Country";
            this.m_ogrp_Country.TabStop = false;
			// 
			// m_otxt_Country
			// 
			resources.ApplyResources(this.m_otxt_Country, "m_otxt_Country");
			this.m_otxt_Country.Name = "m_otxt_Country";
			// 
			// m_otxt_Name
			// 
            resources.ApplyResources(this.m_otxt_Name, "m_otxt_Name");
			this.m_otxt_Name.Name = "m_otxt_Name";
			// 
			// m_otxt_rr60251
			// 
            resources.ApplyResources(this.m_otxt_rr60251, "m_otxt_rr60251");
			this.m_otxt_rr60251.Name = "m_otxt_rr60251";
			// 
			// m_olbl_Name
			// 
            resources.ApplyResources(this.m_olbl_Name, "m_olbl_Name");
			this.m_olbl_Name.Name = "m_olbl_Name";
			// 
			// m_olbl_rr60251
			// 
            resources.ApplyResources(this.m_olbl_rr60251, "m_olbl_rr60251");
			this.m_olbl_rr60251.Name = "m_olbl_rr60251";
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
			// m_obtn_security
			// 
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
			this.m_obtn_security.Name = "m_obtn_security";
			// 
			// CustomerInfoDlg
			// 
            resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_rr60250);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CustomerInfoDlg";
			this.ShowInTaskbar = false;
			this.m_ogrp_rr60250.ResumeLayout(false);
			this.m_ogrp_rr60250.PerformLayout();
            this.m_ogrp_ContactInformation.ResumeLayout(false);
			this.m_ogrp_emailId.ResumeLayout(false);
			this.m_ogrp_emailId.PerformLayout();
			this.m_ogrp_PhoneNumbers.ResumeLayout(false);
			this.m_ogrp_PhoneNumbers.PerformLayout();
			this.m_ogrp_Address.ResumeLayout(false);
			this.m_ogrp_Address.PerformLayout();
            this.m_ogrp_PostalCode.ResumeLayout(false);
            this.m_ogrp_PostalCode.PerformLayout();
            this.m_ogrp_City.ResumeLayout(false);
            this.m_ogrp_City.PerformLayout();
            this.m_ogrp_State.ResumeLayout(false);
            this.m_ogrp_State.PerformLayout();
            this.m_ogrp_Country.ResumeLayout(false);
            this.m_ogrp_Country.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.TextBox m_otxt_rr60251;
		private System.Windows.Forms.Label m_olbl_rr60251;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.GroupBox m_ogrp_rr60250;
        private System.Windows.Forms.TextBox m_otxt_Address3;
        private System.Windows.Forms.TextBox m_otxt_Address2;
        private System.Windows.Forms.TextBox m_otxt_Address1;
		private System.Windows.Forms.TextBox m_otxt_Name;
		private System.Windows.Forms.Label m_olbl_Name;
        private System.Windows.Forms.TextBox m_otxt_State;
        private System.Windows.Forms.TextBox m_otxt_PostalCode;
        private System.Windows.Forms.TextBox m_otxt_City;
        private System.Windows.Forms.TextBox m_otxt_EmailAddress;
        private System.Windows.Forms.TextBox m_otxt_Phone;
        private System.Windows.Forms.GroupBox m_ogrp_Address;
        private System.Windows.Forms.GroupBox m_ogrp_City;
        private System.Windows.Forms.GroupBox m_ogrp_State;
        private System.Windows.Forms.GroupBox m_ogrp_PostalCode;
        private System.Windows.Forms.GroupBox m_ogrp_Country;
        private System.Windows.Forms.TextBox m_otxt_Country;
        private System.Windows.Forms.GroupBox m_ogrp_ContactInformation;
        private System.Windows.Forms.GroupBox m_ogrp_PhoneNumbers;
        private System.Windows.Forms.GroupBox m_ogrp_emailId;
	}
}
