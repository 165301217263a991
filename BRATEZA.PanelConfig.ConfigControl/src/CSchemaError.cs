/*
 * Displays a fixed message that an account's schema version did not match or could not be read,
 * along with the current account's version and the selected file's version in two read-only boxes.
 * The caller passes both version strings to the environment constructor, and the Ok button only
 * closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// Summary description for CSchemaError.
	/// </summary>
	public class CSchemaError : CGeneralForm
	{
		private System.Windows.Forms.GroupBox m_ogrpError;
		private System.Windows.Forms.Label m_oErrorText;
		private System.Windows.Forms.GroupBox m_oDetails;
		private System.Windows.Forms.Label m_olbl_Current;
		private System.Windows.Forms.TextBox m_otxt_OtherAccount;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox m_otxt_CurrentAccount;
		private System.Windows.Forms.Button m_ocmd_Ok;
		private System.Windows.Forms.PictureBox m_oPictireBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public CSchemaError()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// oEnv goes to the base form, and the two strings fill the read-only boxes once
		/// InitializeComponent has created them.
		/// </summary>
		public CSchemaError(IEnvironment oEnv,
			string sCurrentSchema, string sNewSchema) : base(oEnv)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_otxt_CurrentAccount.Text = sCurrentSchema;
			// An empty sNewSchema keeps the designer's "Unable to read version information" text
			// in the second box.
			if(sNewSchema != string.Empty)
			{
				m_otxt_OtherAccount.Text = sNewSchema;
			}
		}

		private void m_ocmd_Ok_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSchemaError));
			this.m_ogrpError = new System.Windows.Forms.GroupBox();
			this.m_oErrorText = new System.Windows.Forms.Label();
			this.m_oDetails = new System.Windows.Forms.GroupBox();
			this.m_otxt_OtherAccount = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.m_otxt_CurrentAccount = new System.Windows.Forms.TextBox();
			this.m_olbl_Current = new System.Windows.Forms.Label();
			this.m_ocmd_Ok = new System.Windows.Forms.Button();
			this.m_oPictireBox = new System.Windows.Forms.PictureBox();
			this.m_ogrpError.SuspendLayout();
			this.m_oDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_oPictireBox)).BeginInit();
			this.SuspendLayout();
			// 
			// m_ogrpError
			// 
			this.m_ogrpError.Controls.Add(this.m_oErrorText);
			this.m_ogrpError.Location = new System.Drawing.Point(53, 1);
			this.m_ogrpError.Name = "m_ogrpError";
			this.m_ogrpError.Size = new System.Drawing.Size(406, 64);
			this.m_ogrpError.TabIndex = 0;
			this.m_ogrpError.TabStop = false;
			// 
			// m_oErrorText
			// 
			this.m_oErrorText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_oErrorText.Location = new System.Drawing.Point(3, 16);
			this.m_oErrorText.Name = "m_oErrorText";
			this.m_oErrorText.Size = new System.Drawing.Size(400, 45);
			this.m_oErrorText.TabIndex = 0;
			this.m_oErrorText.Text = "Unable to load the file. Schema version of the account you are trying to load doe" +
				"s not match the version of the account you are working on or the schema version" +
				" could not be read at all.";
			// 
			// m_oDetails
			// 
			this.m_oDetails.Controls.Add(this.m_otxt_OtherAccount);
			this.m_oDetails.Controls.Add(this.label1);
			this.m_oDetails.Controls.Add(this.m_otxt_CurrentAccount);
			this.m_oDetails.Controls.Add(this.m_olbl_Current);
			this.m_oDetails.Location = new System.Drawing.Point(53, 71);
			this.m_oDetails.Name = "m_oDetails";
			this.m_oDetails.Size = new System.Drawing.Size(406, 89);
			this.m_oDetails.TabIndex = 1;
			this.m_oDetails.TabStop = false;
			this.m_oDetails.Text = "Schema Versions";
			// 
			// m_otxt_OtherAccount
			// 
			this.m_otxt_OtherAccount.Location = new System.Drawing.Point(129, 52);
			this.m_otxt_OtherAccount.Name = "m_otxt_OtherAccount";
			this.m_otxt_OtherAccount.ReadOnly = true;
			this.m_otxt_OtherAccount.Size = new System.Drawing.Size(272, 20);
			this.m_otxt_OtherAccount.TabIndex = 3;
			this.m_otxt_OtherAccount.Text = "Unable to read version information";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 55);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(116, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "File / account selected";
			// 
			// m_otxt_CurrentAccount
			// 
			this.m_otxt_CurrentAccount.Location = new System.Drawing.Point(129, 21);
			this.m_otxt_CurrentAccount.Name = "m_otxt_CurrentAccount";
			this.m_otxt_CurrentAccount.ReadOnly = true;
			this.m_otxt_CurrentAccount.Size = new System.Drawing.Size(272, 20);
			this.m_otxt_CurrentAccount.TabIndex = 1;
			// 
			// m_olbl_Current
			// 
			this.m_olbl_Current.AutoSize = true;
			this.m_olbl_Current.Location = new System.Drawing.Point(6, 24);
			this.m_olbl_Current.Name = "m_olbl_Current";
			this.m_olbl_Current.Size = new System.Drawing.Size(83, 13);
			this.m_olbl_Current.TabIndex = 0;
			this.m_olbl_Current.Text = "Current account";
			// 
			// m_ocmd_Ok
			// 
			this.m_ocmd_Ok.Location = new System.Drawing.Point(384, 166);
			this.m_ocmd_Ok.Name = "m_ocmd_Ok";
			this.m_ocmd_Ok.Size = new System.Drawing.Size(75, 23);
			this.m_ocmd_Ok.TabIndex = 2;
			this.m_ocmd_Ok.Text = "Ok";
			this.m_ocmd_Ok.UseVisualStyleBackColor = true;
			this.m_ocmd_Ok.Click += new System.EventHandler(this.m_ocmd_Ok_Click);
			// 
			// m_oPictireBox
			// 
			this.m_oPictireBox.Image = ((System.Drawing.Image)(resources.GetObject("m_oPictireBox.Image")));
			this.m_oPictireBox.Location = new System.Drawing.Point(3, 7);
			this.m_oPictireBox.Name = "m_oPictireBox";
			this.m_oPictireBox.Size = new System.Drawing.Size(45, 45);
			this.m_oPictireBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.m_oPictireBox.TabIndex = 3;
			this.m_oPictireBox.TabStop = false;
			// 
			// CSchemaError
			// 
			this.ClientSize = new System.Drawing.Size(463, 196);
			this.Controls.Add(this.m_oPictireBox);
			this.Controls.Add(this.m_ocmd_Ok);
			this.Controls.Add(this.m_oDetails);
			this.Controls.Add(this.m_ogrpError);
			this.Name = "CSchemaError";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Version Error . . . . ";
			this.m_ogrpError.ResumeLayout(false);
			this.m_oDetails.ResumeLayout(false);
			this.m_oDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_oPictireBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
