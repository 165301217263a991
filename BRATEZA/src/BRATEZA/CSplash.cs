/*
 * Borderless, screen-centred splash form whose background image is loaded from the resources
 * folder when it is constructed. A caller creates it and calls Display to show it with the version
 * and "Launching..." text. It then pushes progress text through UpdateOperation and
 * UpdateOperationPercentage, and calls Dismiss, which only hides the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Resources;
using RAMV.GlobalSettings ;

using GlobalSettings = RAMV.GlobalSettings;

namespace BRATEZA
{
	public class CSplash : System.Windows.Forms.Form
	{
		#region Private Class Members
		private System.Windows.Forms.Label lblCurrentOperation;
		private System.Windows.Forms.Label lblPercentComplete;
		private System.Windows.Forms.Label lblVersion;
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructors
		public CSplash()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			string sSplashPath = System.IO.Path.Combine(GlobalSettings.CGlobalSettings.GetResourcesFolder(), "RAMVSplash_new.png");
			// Image.FromFile throws if the file is missing, so a missing splash image makes the
			// constructor fail.
			this.BackgroundImage = System.Drawing.Image.FromFile(sSplashPath);
			

			//UTIL package is used for setting Accessible info
			BRATEZA.UTIL.CAccessibilityControl accsCTRL = new BRATEZA.UTIL.CAccessibilityControl();
			accsCTRL.UpdateAccessibilityNames(this);	
		}
		#endregion

		#region Overrided methods
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblCurrentOperation = new System.Windows.Forms.Label();
			this.lblPercentComplete = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblCurrentOperation
			// 
			this.lblCurrentOperation.BackColor = System.Drawing.Color.Transparent;
			this.lblCurrentOperation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCurrentOperation.ForeColor = System.Drawing.Color.Black;
			this.lblCurrentOperation.Location = new System.Drawing.Point(8, 250);
			this.lblCurrentOperation.Name = "lblCurrentOperation";
			this.lblCurrentOperation.Size = new System.Drawing.Size(104, 96);
			this.lblCurrentOperation.TabIndex = 0;
			this.lblCurrentOperation.Visible = false;
			this.lblCurrentOperation.Click += new System.EventHandler(this.lblCurrentOperation_Click);
			// 
			// lblPercentComplete
			// 
			this.lblPercentComplete.BackColor = System.Drawing.Color.Transparent;
			this.lblPercentComplete.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.lblPercentComplete.Location = new System.Drawing.Point(8, 112);
			this.lblPercentComplete.Name = "lblPercentComplete";
			this.lblPercentComplete.Size = new System.Drawing.Size(40, 32);
			this.lblPercentComplete.TabIndex = 1;
			this.lblPercentComplete.Visible = false;
			// 
			// lblVersion
			// 
			this.lblVersion.BackColor = System.Drawing.Color.Transparent;
			this.lblVersion.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblVersion.ForeColor = System.Drawing.Color.White;
			this.lblVersion.Location = new System.Drawing.Point(90, 210);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(64, 32);
			this.lblVersion.TabIndex = 2;
			this.lblVersion.Click += new System.EventHandler(this.lblVersion_Click);
			// 
			// CSplash
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(500, 335);
			this.ControlBox = false;
			this.Controls.Add(this.lblPercentComplete);
			this.Controls.Add(this.lblCurrentOperation);
			this.Controls.Add(this.lblVersion);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "CSplash";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Launching";
			this.Load += new System.EventHandler(this.CSplash_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region Public Method
		/// <summary>
		/// Display
		/// </summary>
		public void  Display()
		{
					this.Show();
					int indexPatch;
					indexPatch = GlobalSettings.CGlobalSettings.GetFolderValue(FolderType.PatchNumber).LastIndexOf(".");
					
					this.lblVersion.Text = GlobalSettings.CGlobalSettings.GetFolderValue(FolderType.PatchNumber).Substring(0, indexPatch);
					// Refresh repaints the label at once instead of waiting for a paint message.
					this.lblVersion.Refresh(); 
					this.lblCurrentOperation.Text ="Launching...";
					this.lblCurrentOperation.Refresh();
					this.lblCurrentOperation.Visible = true;
		}

        public void  UpdateOperation(string sOperationID)
		{
            // sOperationID is used as a resource key, and "Loading..." is passed as the default
            // text.
            lblCurrentOperation.Text = CResourceManger.GetInstance().GetResourceString(sOperationID, "Loading...");
            lblCurrentOperation.Refresh();
		}

        public void  UpdateOperationPercentage(string sPercent)
		{
            // Unlike UpdateOperation, this does not call Refresh, so the new text appears only on
            // the next repaint.
            lblPercentComplete.Text = sPercent;
		}

		
        public void  Dismiss()
		{
            // The form is hidden, not closed, so disposing it is left to the caller.
            Hide();
		}
		#endregion

		#region Event Handlers
		private void CSplash_Load(object sender, System.EventArgs e)
		{

		}
		#endregion


		private void lblCurrentOperation_Click(object sender, System.EventArgs e)
		{
		
		}

		private void lblVersion_Click(object sender, System.EventArgs e)
		{
		
		}
	
	
	}
}
