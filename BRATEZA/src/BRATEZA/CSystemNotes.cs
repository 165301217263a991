/*
 * Modal dialog for viewing and editing one system note record, stored in CDatabaseManager under
 * the key (0, 3). The constructor loads the stored memo into the notes box, or leaves
 * oSystemNotesData null when no record exists. DisplayDialog then sets the localized texts and
 * help and shows the form modally. Add Note appends the entry text to the notes box, and Date/Time
 * puts a timestamp at the start of the entry. OK uses whether a record was loaded and whether the
 * notes text is empty to choose between insert, update and delete.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRATEZA.ExceptionHandler;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using System.Collections;
using RAMV.GlobalSettings;

using GlobalSettings = RAMV.GlobalSettings;

namespace BRATEZA
{
	public class CSystemNotes : System.Windows.Forms.Form
	{
		#region Private Class Members
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnAddNote;
		private System.Windows.Forms.Button btnDateTime;
		private System.Windows.Forms.Label lblNotes;
		private System.Windows.Forms.TextBox txtPanelNotes;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox txtNote;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Record loaded at construction; null means no note is stored, and btnOK_Click then
		/// creates and inserts a new one.
		/// </summary>
		private CSystemNotesData oSystemNotesData = null ;
		/// <summary>
		/// Set only in InitalizeScreenText, which DisplayDialog calls before showing the form;
		/// btnAddNote_Click reads it for its warning text.
		/// </summary>
		private CResourceManger m_oResourceManger = null;
		#endregion 

		#region Constructors
		public CSystemNotes()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must run after InitializeComponent, because it writes to txtPanelNotes.
			Initialize();
			
			//UTIL package is used for setting Accessible info
			BRATEZA.UTIL.CAccessibilityControl accsCTRL = new BRATEZA.UTIL.CAccessibilityControl();
			accsCTRL.UpdateAccessibilityNames(this);	
		}

		#endregion

		#region Private Methods
		private void Initialize()
		{
			// This title is replaced by the localized one when InitalizeScreenText runs.
			this.Text = " View Notes - System Note";
			try
			{
				ArrayList arrKeys = new ArrayList();
				// Key (0, 3): the 3 matches the NoteTypeID that btnOK_Click writes and uses as its
				// delete key.
				arrKeys.Add(0);
				arrKeys.Add(3);
				oSystemNotesData = ( CSystemNotesData ) 
	
					CDatabaseManager.GetInstance().GetRecord(
		
														  DataType.SystemNotes,
					     
														  arrKeys);	

			}
			catch (NoRecordException)
			{
				// NoRecordException only means no note is stored yet; any other exception leaves
				// the constructor.
				oSystemNotesData = null ;
			}

			if (oSystemNotesData != null )
			{
				txtPanelNotes.Text = oSystemNotesData.Memo;
			}
		}
		#endregion

		#region Public Methods
			
		/// <summary>
		/// InitalizeScreenText
		/// </summary>
		public void InitalizeScreenText()
		{
            m_oResourceManger = CResourceManger.GetInstance();
			
			// Properties
			this.Text = m_oResourceManger.GetResourceString("R5M_SYSNOTES_1", "System Notes");
						
			// Controls
			btnOK.Text= m_oResourceManger.GetResourceString("R5M_COMMON_1" , "Ok"); 
			btnCancel.Text= m_oResourceManger.GetResourceString("R5M_COMMON_2" , "&Cancel");
			btnAddNote.Text= m_oResourceManger.GetResourceString("R5M_SYSNOTES_2" , "&Add Note "); 
			btnDateTime.Text= m_oResourceManger.GetResourceString("R5M_SYSNOTES_3" , "&Date/Time "); 
			label1.Text= m_oResourceManger.GetResourceString("R5M_SYSNOTES_4" , "Add Note &Text "); 
			lblNotes.Text= m_oResourceManger.GetResourceString("R5M_SYSNOTES_5" , "&Notes "); 

		}

		/// <summary>
		/// DisplayDialog
		/// </summary>
		public void DisplayDialog()
		{
			this.Icon = GlobalSettings.CGlobalSettings.GetProjectIcon();
			StartPosition = FormStartPosition.CenterParent;
			InitalizeScreenText();			

			//set help for the form
			GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpKeyword(this,"");
			GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpNavigator(this,HelpNavigator.Topic);
			GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpKeyword(this,m_oResourceManger.GetResourceString("R5M_HELP_29" , "Entering a System Note"));

			
			// Blocks until OK or Cancel closes the form through the DialogResult set on those
			// buttons.
			this.ShowDialog();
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
			this.label1 = new System.Windows.Forms.Label();
			this.txtNote = new System.Windows.Forms.TextBox();
			this.btnAddNote = new System.Windows.Forms.Button();
			this.btnDateTime = new System.Windows.Forms.Button();
			this.lblNotes = new System.Windows.Forms.Label();
			this.txtPanelNotes = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(176, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Add Note &Text";
			// 
			// txtNote
			// 
			this.txtNote.AcceptsReturn = true;
			this.txtNote.Location = new System.Drawing.Point(8, 40);
			this.txtNote.Multiline = true;
			this.txtNote.Name = "txtNote";
			this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNote.Size = new System.Drawing.Size(264, 56);
			this.txtNote.TabIndex = 1;
			this.txtNote.Text = "";
			// 
			// btnAddNote
			// 
			this.btnAddNote.Location = new System.Drawing.Point(288, 40);
			this.btnAddNote.Name = "btnAddNote";
			this.btnAddNote.Size = new System.Drawing.Size(112, 23);
			this.btnAddNote.TabIndex = 2;
			this.btnAddNote.Text = "&Add Note";
			this.btnAddNote.Click += new System.EventHandler(this.btnAddNote_Click);
			// 
			// btnDateTime
			// 
			this.btnDateTime.Location = new System.Drawing.Point(288, 72);
			this.btnDateTime.Name = "btnDateTime";
			this.btnDateTime.Size = new System.Drawing.Size(112, 23);
			this.btnDateTime.TabIndex = 3;
			this.btnDateTime.Text = "&Date/Time";
			this.btnDateTime.Click += new System.EventHandler(this.btnDateTime_Click);
			// 
			// lblNotes
			// 
			this.lblNotes.Location = new System.Drawing.Point(16, 104);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(136, 16);
			this.lblNotes.TabIndex = 4;
			this.lblNotes.Text = "&Notes";
			// 
			// txtPanelNotes
			// 
			this.txtPanelNotes.AcceptsReturn = true;
			this.txtPanelNotes.Location = new System.Drawing.Point(8, 128);
			this.txtPanelNotes.MaxLength = 8000;
			this.txtPanelNotes.Multiline = true;
			this.txtPanelNotes.Name = "txtPanelNotes";
			this.txtPanelNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtPanelNotes.Size = new System.Drawing.Size(392, 176);
			this.txtPanelNotes.TabIndex = 5;
			this.txtPanelNotes.Text = "";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(240, 312);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(328, 312);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// CSystemNotes
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(410, 343);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.txtPanelNotes);
			this.Controls.Add(this.txtNote);
			this.Controls.Add(this.lblNotes);
			this.Controls.Add(this.btnDateTime);
			this.Controls.Add(this.btnAddNote);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CSystemNotes";
			this.ShowInTaskbar = false;
			this.Text = "SystemNotes";
			this.ResumeLayout(false);

		}
		#endregion


		#region Event Handlers
		private void btnAddNote_Click(object sender, System.EventArgs e)
		{

			// Rejects an entry that would push the total above 15500 characters. With 15000
			// characters of notes, a 600-character entry gives 600 > 500, so it is refused.
			if (txtNote.Text.Length > 15500L - txtPanelNotes.Text.Length)
			{
                BRATEZA.UTIL.CMessageBox.Show(m_oResourceManger.GetResourceString("R5M_SYSNOTES_6", "Note has exceeded the maximum length.  Note will not be added. "), "Exceeeded Maximum Length", MessageBoxButtons.OK);
                return;
			}

			txtPanelNotes.SelectionStart = txtPanelNotes.Text.Length;
			// Joins with CRLF unless the notes already end in a newline, so each added note starts
			// on its own line; an empty notes box simply takes the entry.
			if (txtPanelNotes.Text.Length > 0)
			{
				if (txtPanelNotes.Text.EndsWith("\n") )
					txtPanelNotes.Text = txtPanelNotes.Text + txtNote.Text ;
				else
					txtPanelNotes.Text = txtPanelNotes.Text + "\r\n" +txtNote.Text ;
			}
			else
				txtPanelNotes.Text = txtNote.Text ;
			
			// Clears the entry and puts the focus back in it for the next note.
			txtNote.Text = "";
			txtNote.Select();
		
		}

		private void btnDateTime_Click(object sender, System.EventArgs e)
		{
			txtNote.SelectionStart = 0;
			// The current local date and time, formatted by the current culture and followed by "
			// - ", goes in at the start of the entry.
			txtNote.SelectedText = DateTime.Now.ToString () + " - ";
			txtNote.Select();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// btnCancel is the form's CancelButton, so this closes the dialog without writing to
			// the database.
			this.btnCancel.DialogResult = DialogResult.Cancel;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			bool bNewRecord = false ;

			// No record was loaded at construction, so a fresh one is created and marked for
			// insert.
			if (oSystemNotesData == null)
			{
				bNewRecord = true ;
				oSystemNotesData = CSystemNotesData.Create() ;
			}

			// Fixed identity fields; NoteTypeID 3 keeps the record under the key the constructor
			// loads.
			oSystemNotesData.PanelGUID = "0" ;
			oSystemNotesData.NoteTypeID = 3;
			oSystemNotesData.NoteHeader = "System Note" ;
			oSystemNotesData.Memo = txtPanelNotes.Text ;

			// Non-empty text inserts a new record or updates the loaded one. Empty text deletes by
			// key (0, NoteTypeID).
			if (bNewRecord && txtPanelNotes.Text != "")
			{ 
				// Insert a new record
				CDatabaseManager.GetInstance().InsertRecord(DataType.SystemNotes,oSystemNotesData);
			}
			else if (!bNewRecord && txtPanelNotes.Text != "")
			{
				// Update the record
				CDatabaseManager.GetInstance().SetRecord(
					DataType.SystemNotes,
					oSystemNotesData);
			}
			else
			{
				ArrayList arrKey = new ArrayList();
				arrKey.Add(0);
				arrKey.Add(oSystemNotesData.NoteTypeID);
				
				CDatabaseManager.GetInstance().DeleteRecord(

								DataType.SystemNotes,
								arrKey);
			}
			// The OK DialogResult closes the modal dialog after the database call returns.
			this.btnOK.DialogResult = DialogResult.OK;
		}
			#endregion
	}
}
