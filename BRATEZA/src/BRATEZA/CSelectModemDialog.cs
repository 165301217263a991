/*
 * Shows a modal list of the modems stored for one panel type and hands back the init and reset
 * strings of the one the user picks. The caller sets PanelTypeID and PanelName, then calls
 * DisplayDialog. That loads the modem rows before the form appears; if there are none, it warns
 * the user and returns Cancel without showing the form. OK or a double-click copies the selected
 * item's strings into fields that InitString and ResetString expose once ShowDialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BRATEZA.DataBaseManager;
using RAMV.GlobalSettings;
using BRATEZA.UTIL;

namespace BRATEZA
{
	/// <summary>
	/// Dialog to select a supported modem for a panel type.
	/// </summary>
	public class CSelectModemDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Passed as the key condition when the modem rows are queried, so it must be set before
		/// DisplayDialog.
		/// </summary>
		private short	m_iPanelTypeID;
		private string  m_sPanelName = "";
		private System.Windows.Forms.ListBox lstSelectModem;

		/// <summary>
		/// Stays empty unless OK is pressed; after Cancel the caller reads an empty string.
		/// </summary>
		private string	m_sInitString = "";
		private string	m_sResetString = "";
		private CResourceManger	    m_oResourceManger = null;

		public CSelectModemDialog()
		{
			InitializeComponent();
			CAccessibilityControl accessibility = new BRATEZA.UTIL.CAccessibilityControl();;
			accessibility.UpdateAccessibilityNames(this);
		}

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.lstSelectModem = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(360, 232);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(272, 232);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lstSelectModem
			// 
			this.lstSelectModem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lstSelectModem.Location = new System.Drawing.Point(8, 8);
			this.lstSelectModem.Name = "lstSelectModem";
			this.lstSelectModem.Size = new System.Drawing.Size(432, 212);
			this.lstSelectModem.Sorted = true;
			this.lstSelectModem.TabIndex = 7;
			this.lstSelectModem.DoubleClick += new System.EventHandler(this.lstSelectModem_DoubleClick);
			// 
			// CSelectModemDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(448, 263);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.lstSelectModem,
                                                                          this.btnCancel,
                                                                          this.btnOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CSelectModemDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SelectModem";
			this.ResumeLayout(false);

		}
		#endregion


        /// <summary>
        /// Initialize all parameters.
        /// </summary>
        /// <returns>true if successful otherwise false.</returns>
		private bool Initialize()
		{
			// DisplayDialog later uses this field for the help keyword, so Initialize must run
			// first.
			m_oResourceManger = CResourceManger.GetInstance();

			return FillModemDataTable();
		}

        /// <summary>
        /// Initialize data fill in modem datatable
        /// </summary>
        /// <returns>true if successful otherwise false.</returns>
		private bool FillModemDataTable()
		{
			CDatabaseManager oDatabase = CDatabaseManager.GetInstance();

			DataTable oPanelTable = oDatabase.GetDataTable( TableType.PanelModemStrings, ConditionType.Key,  m_iPanelTypeID );

			// An empty result leaves the list empty and makes DisplayDialog return Cancel.
			if ( oPanelTable.Rows.Count > 0 )
			{
				foreach( DataRow noPDataRow in oPanelTable.Rows)
				{
					SModemDetails oModemDetails	= new SModemDetails();
					oModemDetails.ModemName		= noPDataRow["Name"].ToString();
					oModemDetails.ResetString	= noPDataRow["ResetString"].ToString();
					oModemDetails.InitString	= noPDataRow["InitString"].ToString();

					// The whole details object is stored as the item, so btnOK_Click can cast
					// SelectedItem back and read its strings.
					lstSelectModem.Items.Add( oModemDetails );
				}

				// The list is sorted, so index 0 is the first entry in sorted order; preselecting
				// it gives OK an item to read straight away.
				lstSelectModem.SelectedIndex = 0;
			}
			else 
			{
				CResourceManger oResourceMgr = CResourceManger.GetInstance();
				CMessageBox.Show( oResourceMgr.GetResourceString( "R5M_SELECTMODEM_5", "There are no supported modems for the panel type you have selected. Please refer to the application release notes for further instructions. " ),
								  oResourceMgr.GetResourceString( "R5M_SELECTMODEM_6", "No Supported Modems"),
					 System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				return false;
			}
			return true;
		}


        /// <summary>
        /// Initialize all strings used in application.
        /// </summary>
		public void InitalizeScreenText()
		{
			CResourceManger oResourceMgr = CResourceManger.GetInstance();
			String sTitle = oResourceMgr.GetResourceString("R5M_SELECTMODEM_1", "Select Modem");
			// The localized title may carry a %PANEL% token. For example, "Select Modem for
			// %PANEL%" with PanelName "X" becomes "Select Modem for X"; the default text has no
			// token and stays unchanged.
			this.Text = sTitle.Replace("%PANEL%",m_sPanelName);

			btnOK.Text 	 	= oResourceMgr.GetResourceString("R5M_COMMON_1", "Ok");
			btnCancel.Text 	= oResourceMgr.GetResourceString("R5M_COMMON_2", "&Cancel");

		}

        /// <summary>
        /// Initialize Modem form.
        /// </summary>
		public DialogResult DisplayDialog()
		{
			// Loading comes before the form is shown, so a panel type with no modems never opens
			// an empty dialog.
			if (Initialize() == false)
			{
				return DialogResult.Cancel;
			}
			InitalizeScreenText();
			this.Icon = CGlobalSettings.GetProjectIcon();
			CGlobalSettings.RAMVHelp.SetHelpKeyword(this, "");
			CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
			// Use the F1 help in configuration
			CGlobalSettings.RAMVHelp.SetHelpKeyword( this, m_oResourceManger.GetResourceString( "R5M_HELP_95", "Modem Setup through DSRPS" ) );
			return ShowDialog(this.Parent);
		}

        /// <summary>
        /// Method to close the dialog.
        /// </summary>
		public void DestroyDialog()
		{
			this.Close();
		}

		#region Button Click/Leave #region
        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Runs before the form closes: OK's DialogResult ends the modal loop only after this
			// handler returns, so the strings are set when ShowDialog returns.
			m_sInitString = ((SModemDetails) lstSelectModem.SelectedItem).InitString;
			m_sResetString = ((SModemDetails) lstSelectModem.SelectedItem).ResetString;

		}
		#endregion

		private void lstSelectModem_DoubleClick(object sender, System.EventArgs e)
		{
			// PerformClick raises OK's Click, which stores the strings and closes the dialog with
			// DialogResult.OK, the same as pressing OK.
			btnOK.PerformClick();

		}

		public string ResetString
		{
			get
			{
				return m_sResetString;
			}

		}

		public string InitString
		{
			get
			{
				return m_sInitString;
			}

		}

		public Int16 PanelTypeID
		{
			set
			{
				m_iPanelTypeID = value;
			}
			get
			{
				return m_iPanelTypeID;
			}
		}

		public string PanelName
		{
			set
			{
				m_sPanelName = value;
			}
			get
			{
				return m_sPanelName;
			}
		}
	}
}
