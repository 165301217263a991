using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.PanelView
{
	/// <summary>
	/// This form displays the status of the CMS in MagicPanel.
	/// It displays the Connection Status and the last messages
	/// sent to the CMS in a List box.
	/// </summary>
	public class CMSStatus : BRATEZA.PanelConfig.Common.CGeneralForm
	{
		#region Constructor
		public CMSStatus()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
	
		public CMSStatus( BRATEZA.PanelConfig.Common.IEnvironment oEnv )
									: base( oEnv )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			
		}

		#endregion
		#region Cleanup
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
				{
					// The container owns the timer, so this also disposes it.
					components.Dispose();
				}
			base.Dispose( disposing );
		}
		#endregion
		#region Component Designer generated code
		/// <summary>
		///Required method for Designer support - do not modify
		///the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_oMsgsSenttoCMS = new System.Windows.Forms.GroupBox();
			this.m_olst_Messages = new System.Windows.Forms.ListBox();
			this.m_oOK = new System.Windows.Forms.Button();
			this.m_oConnectionStatus = new System.Windows.Forms.GroupBox();
			this.m_otxt_RPSConnected = new System.Windows.Forms.TextBox();
			this.m_oCMSTimer = new System.Windows.Forms.Timer(this.components);
			this.m_oMsgsSenttoCMS.SuspendLayout();
			this.m_oConnectionStatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_oMsgsSenttoCMS
			// 
			this.m_oMsgsSenttoCMS.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.m_oMsgsSenttoCMS.Controls.Add(this.m_olst_Messages);
			this.m_oMsgsSenttoCMS.Location = new System.Drawing.Point(5, 88);
			this.m_oMsgsSenttoCMS.Name = "m_oMsgsSenttoCMS";
			this.m_oMsgsSenttoCMS.Size = new System.Drawing.Size(376, 232);
			this.m_oMsgsSenttoCMS.TabIndex = 0;
			this.m_oMsgsSenttoCMS.TabStop = false;
			this.m_oMsgsSenttoCMS.Text = "%rr93630";
			// 
			// m_olst_Messages
			// 
			this.m_olst_Messages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_olst_Messages.Location = new System.Drawing.Point(3, 16);
			this.m_olst_Messages.Name = "m_olst_Messages";
			this.m_olst_Messages.Size = new System.Drawing.Size(370, 212);
			this.m_olst_Messages.TabIndex = 0;
			// 
			// m_oOK
			// 
			this.m_oOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.m_oOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_oOK.Location = new System.Drawing.Point(304, 328);
			this.m_oOK.Name = "m_oOK";
			this.m_oOK.TabIndex = 1;
			this.m_oOK.Text = "%rr90004";
			this.m_oOK.Click += new System.EventHandler(this.m_oOK_Click);
			// 
			// m_oConnectionStatus
			// 
			this.m_oConnectionStatus.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.m_oConnectionStatus.Controls.Add(this.m_otxt_RPSConnected);
			this.m_oConnectionStatus.Location = new System.Drawing.Point(5, 8);
			this.m_oConnectionStatus.Name = "m_oConnectionStatus";
			this.m_oConnectionStatus.Size = new System.Drawing.Size(374, 72);
			this.m_oConnectionStatus.TabIndex = 2;
			this.m_oConnectionStatus.TabStop = false;
			this.m_oConnectionStatus.Text = "%rr93629";
			// 
			// m_otxt_RPSConnected
			// 
			this.m_otxt_RPSConnected.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.m_otxt_RPSConnected.Location = new System.Drawing.Point(8, 24);
			this.m_otxt_RPSConnected.Multiline = true;
			this.m_otxt_RPSConnected.Name = "m_otxt_RPSConnected";
			this.m_otxt_RPSConnected.ReadOnly = true;
			this.m_otxt_RPSConnected.Size = new System.Drawing.Size(360, 40);
			this.m_otxt_RPSConnected.TabIndex = 0;
			this.m_otxt_RPSConnected.Text = "";
			// 
			// m_oCMSTimer
			// 
			this.m_oCMSTimer.Interval = 1000;
			this.m_oCMSTimer.Tick += new System.EventHandler(this.m_oCMSTimer_Tick);
			// 
			// CMSStatus
			// 
			this.AcceptButton = this.m_oOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.m_oOK;
			this.ClientSize = new System.Drawing.Size(386, 359);
			this.Controls.Add(this.m_oConnectionStatus);
			this.Controls.Add(this.m_oOK);
			this.Controls.Add(this.m_oMsgsSenttoCMS);
			this.MaximizeBox = true;
			this.MinimizeBox = true;
			this.MinimumSize = new System.Drawing.Size(392, 384);
			this.Name = "CMSStatus";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "%rr93643";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CMSStatus_Closing);
			this.Load += new System.EventHandler(this.CMSStatus_Load);
			this.m_oMsgsSenttoCMS.ResumeLayout(false);
			this.m_oConnectionStatus.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties
		//
		// Gets the reference to the Magicpanel CMS communication handler
		//
		private BRATEZA.PanelConfig.CMSIntegration.CMagicPanelCMSHandler MagicPanelCMSHadler
		{
			// Each read repeats the lookup, and returns null when no handler is registered, the
			// handler is being disposed, or the lookup throws.
			get
			{
				try
				{
					// Get the cms communication handler
					BRATEZA.PanelConfig.CMSIntegration.CMagicPanelCMSHandler oMagicPanelCMSHandler = 
						(BRATEZA.PanelConfig.CMSIntegration.CMagicPanelCMSHandler)m_oEnv.GetObject(BRATEZA.PanelConfig.CMSIntegration.CMagicPanelCMSHandler.MagicPanelCMSCommHandler);

					if(oMagicPanelCMSHandler != null && !oMagicPanelCMSHandler.BeingDisposed)
						return oMagicPanelCMSHandler;
				}
				catch(Exception ex)
				{
					ex.ToString();
				}

				return null;
			}			
		}

		#endregion

		#region Member Variables
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// This indicates whether this Dialog is being shown or not
		/// </summary>
		public static bool DialogShown = false;
		#endregion

		#region Private Functions

		#region Event Handlers

		#region Show the Status Dialog when CMSStatus is Clicked
		/// <summary>
		/// Refresh the CMS connection status and messages
		/// and display the dialog
		/// </summary>
		private void CMSStatus_Load(object sender, System.EventArgs e)
		{
			// Turn on the Timer
			this.m_oCMSTimer.Enabled = true;
			m_oCMSTimer.Start();
			// DialogShown is static, so it is shared by every instance; it is set here on load and
			// cleared on closing.
			DialogShown = true;
		}
		#endregion

		#region Timer Event

		#region Update Status and Messages after every Timer Tick
		/// <summary>
		/// Update the status and messages if there is a new
		/// status or if any new messages have arrived
		/// </summary>
		private void m_oCMSTimer_Tick(object sender, System.EventArgs e)
		{
			//
			// Test for the state of the CMS connection
			//
			string sStatus = "";

			// The current text is kept so the box is rewritten only when the status changes,
			// rather than once a second.
			String status = m_otxt_RPSConnected.Text;
			if (MagicPanelCMSHadler == null)
			{
				sStatus = m_oEnv.GetResource(93628);			
			}
			else
			{
				string [] logEntries = null;

				sStatus = m_oEnv.GetResource(93627);
				// Entries are only appended and the list is never cleared, so it keeps every
				// message shown while the dialog is open.
				logEntries = MagicPanelCMSHadler.MessagesLog.GetUnSeenLogs();
                             
                
				// Display the new entries if any
				if (logEntries != null)
				{
					foreach (string log in logEntries)
						m_olst_Messages.Items.Add(log);
				}
			}
			// The comparison ignores case, so a status differing only in case leaves the text
			// untouched.
			if ( string.Compare(sStatus, status, true) != 0 )
			{
				m_otxt_RPSConnected.Text = sStatus;
			}
		}
		#endregion
		#endregion

		#region OK button is clicked
		/// <summary>
		/// On Pressing OK, close the dialog
		/// </summary>
		private void m_oOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion

        #region On Form Closing
        private void CMSStatus_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stopping the timer first keeps ticks from updating the controls once the form has
            // closed.
            this.m_oCMSTimer.Enabled = false;
            m_oCMSTimer.Stop();
            DialogShown = false;

            // Skipped when no usable handler is found, leaving the log's state as it is.
            if (MagicPanelCMSHadler != null)
                MagicPanelCMSHadler.MessagesLog.ResetLog(false);
        }
 
        #endregion

		#endregion
		#endregion

		#region GUI Only Variable

		private System.Windows.Forms.GroupBox m_oMsgsSenttoCMS;
		private System.Windows.Forms.ListBox m_olst_Messages;
		private System.Windows.Forms.Button m_oOK;
		private System.Windows.Forms.GroupBox m_oConnectionStatus;
		private System.Windows.Forms.TextBox m_otxt_RPSConnected;
		private System.Windows.Forms.Timer m_oCMSTimer;

		#endregion
	}
}
