/*
 * Shows an exception to the user in a modal dialog and then appends a record of it to a text log
 * file. ShowMessage drives the flow: it fills the dialog from the exception chain and blocks in
 * ShowDialog. After the dialog closes it gathers any comment the user typed and writes an audit
 * record through WriteInToLogFile. The form is a lazily created singleton from GetInstance, so its
 * comment field and user name carry over from one ShowMessage call to the next. Button styling is
 * applied once, when the form first loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using RAMV.GlobalSettings;
using BRATEZA.DataStorage;

namespace BRATEZA.DataBaseManager
{
    /// <summary>
    /// This form shows an error to the user and writes it into the log file.
    /// </summary>
    public class CErrorLog : Form
    {
        //Control declaration
        private System.Windows.Forms.Label lblErrorMessage;
        private System.Windows.Forms.Button btnDetails;
        private System.Windows.Forms.Button btnComments;
        private System.Windows.Forms.Button btnOK;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.GroupBox gbDetails;
        private System.Windows.Forms.TextBox txtDetails;
        private ArrayList m_oLogDataCollection;
        /// <summary>
        /// Holds the single shared form; it is set only by GetInstance and stays null until the
        /// first successful construction.
        /// </summary>
        private static CErrorLog sm_oErrorLog;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Variable to hold the CComment object
        /// </summary>
        CComment m_oComment; 
        /// <summary>
        /// Variable to hold the CResourceManager object
        /// </summary>
        private CResourceManger m_oResourceManger;
        /// <summary>
        /// Written into the "Logged In User" line of each log record; it stays empty unless the
        /// UserName setter is called.
        /// </summary>
        private string m_sUserName = "";
        
        /// <summary>
        /// Default constructor
        /// </summary>
        private CErrorLog()
        {
            //Initialize the variables
            m_oLogDataCollection = new ArrayList();
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            
            // ShowMessage fetches this instance again before every use.
            m_oResourceManger = CResourceManger.GetInstance();
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on explicit disposal; base.Dispose runs on
            // both paths.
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
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CErrorLog));
            this.lblErrorMessage = new System.Windows.Forms.Label();
            this.btnDetails = new System.Windows.Forms.Button();
            this.btnComments = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbDetails = new System.Windows.Forms.GroupBox();
            this.txtDetails = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.gbDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.Location = new System.Drawing.Point(72, 24);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new System.Drawing.Size(280, 120);
            this.lblErrorMessage.TabIndex = 7;
            this.lblErrorMessage.Text = "Error Message";
            // 
            // btnDetails
            // 
            this.btnDetails.Location = new System.Drawing.Point(24, 168);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(104, 23);
            this.btnDetails.TabIndex = 6;
            this.btnDetails.Text = "Details >>";
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnComments
            // 
            this.btnComments.Location = new System.Drawing.Point(248, 168);
            this.btnComments.Name = "btnComments";
            this.btnComments.Size = new System.Drawing.Size(104, 23);
            this.btnComments.TabIndex = 5;
            this.btnComments.Text = "Comments";
            this.btnComments.Click += new System.EventHandler(this.btnComments_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(136, 168);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(104, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Ok";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gbDetails
            // 
            this.gbDetails.Controls.Add(this.txtDetails);
            this.gbDetails.Location = new System.Drawing.Point(8, 208);
            this.gbDetails.Name = "gbDetails";
            this.gbDetails.Size = new System.Drawing.Size(352, 128);
            this.gbDetails.TabIndex = 8;
            this.gbDetails.TabStop = false;
            this.gbDetails.Text = "Details";
            this.gbDetails.Visible = false;
            // 
            // txtDetails
            // 
            this.txtDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDetails.Location = new System.Drawing.Point(3, 16);
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ReadOnly = true;
            this.txtDetails.Size = new System.Drawing.Size(346, 109);
            this.txtDetails.TabIndex = 0;
            this.txtDetails.Text = "";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(24, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 32);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // CErrorLog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(370, 343);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.gbDetails);
            this.Controls.Add(this.lblErrorMessage);
            this.Controls.Add(this.btnDetails);
            this.Controls.Add(this.btnComments);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CErrorLog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Error";
            this.Load += new System.EventHandler(this.CErrorLog_Load);
            this.gbDetails.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Method to initialize all the resource associated to 
        /// this class
        /// </summary>
        public void InitializeScreenText()
        {
            // Each lookup takes a resource key and a fallback text, and the fallback matches the
            // designer text.
            this.Text = m_oResourceManger.GetResourceString("R5M_ERRORLOG_1", "Error");
            lblErrorMessage.Text = m_oResourceManger.GetResourceString("R5M_ERRORLOG_2", "Error Message");
            btnOK.Text = m_oResourceManger.GetResourceString("R5M_ERRORLOG_3", "Ok");
            btnDetails.Text = m_oResourceManger.GetResourceString("R5M_ERRORLOG_4", "Details");
            btnComments.Text = m_oResourceManger.GetResourceString("R5M_ERRORLOG_5", "Comments");
            // Uses the same key as the Details button, so both captions always match.
            gbDetails.Text = m_oResourceManger.GetResourceString("R5M_ERRORLOG_4", "Details");
        }
        public void ClearExceptions()
        {
            m_oLogDataCollection.Clear();
        }
        public void Display()
        {
        }
        ///<summary>
        ///This method is a singleton method for creating a single instance
        ///of this error log
        ///</summary>
        public static CErrorLog GetInstance()
        {
            // Lazy creation with no locking; the first caller builds the form, and later callers
            // get the same object.
            try
            {
                if (sm_oErrorLog == null)
                {
                    sm_oErrorLog = new CErrorLog();
                }
            }
            catch (Exception oEXP)
            {
                // If construction throws, the field stays null, so the next call tries to build
                // the form again before the exception reaches the caller.
                sm_oErrorLog = null;
                throw oEXP;
            }
            return sm_oErrorLog;
        }

        ///<summary>
        ///This method handles what happens when the OK button is clicked
        ///</summary>
        private void btnOK_Click(object oSender, EventArgs oEventArgs)
        {
            // Closing ends the modal ShowDialog in ShowMessage, which then goes on to write the
            // log record.
            Close();
        }
        /// <summary>
        ///This method handles when the details button is clicked. When this
        ///Button is clicked the window size is being incremented to show all 
        ///the details about the error occured.
        /// </summary>
        private void btnDetails_Click(object oSender, EventArgs oEventArgs)
        {
            // Toggles between the collapsed height (232) and the expanded height (376), which
            // reveals the details group box placed at y=208.
            if(gbDetails.Visible)
            {
                gbDetails.Visible = false;
                this.Height = 232;
                // This hard-coded caption replaces the text loaded by InitializeScreenText.
                btnDetails.Text = "Details>>";
            }
            else
            {
                gbDetails.Visible = true;
                this.Height = 376;
                btnDetails.Text = "Details<<";
            }

        }
        /// <summary>
        /// This method handles when the comment button is clicked. when the 
        /// comment button is being clicked an object is being created to the 
        /// CComment class.
        /// </summary>
        private void btnComments_Click(object oSender, EventArgs oEventArgs)
        {
            // The comment dialog is created once per ShowMessage call; reopening it reuses the
            // same object, so text already typed is kept.
            if (m_oComment == null)
            {
                m_oComment = new CComment();
            }
            m_oComment.DisplayDialog();

        }
        /// <summary>
        /// Needs a non-null exception, because the loop below calls GetType on it straight away.
        /// The call blocks until the user closes the dialog, and the log record is written only
        /// after that.
        /// </summary>
        public void ShowMessage(Exception oException)
        {
            m_oResourceManger = CResourceManger.GetInstance();
            InitializeScreenText();
            string sStakcTrace = "";
            StringBuilder sbErrorMessage = new StringBuilder();
            // Clears any comment left over from an earlier error, so a record carries a comment
            // only if Comments was clicked during this dialog.
            m_oComment = null;
            Exception oInnerException = oException;
            // Walks the InnerException chain. An exception wrapping one inner exception gives two
            // blocks, outer first, each with the type name, message, stack trace and an end
            // marker.
            do
            {
                sbErrorMessage.AppendLine(oInnerException.GetType().Name + " :: " + oInnerException.Message);
                sbErrorMessage.AppendLine(oInnerException.StackTrace);
                sbErrorMessage.AppendLine("------------- End of Error -------------");
                sbErrorMessage.AppendLine();
                oInnerException = oInnerException.InnerException;
            } 
            while(oInnerException != null);
            // Only the outermost stack trace goes into the log record, while the details box shows
            // the whole chain.
            sStakcTrace = oException.StackTrace;
            gbDetails.Visible = false;
            lblErrorMessage.Text = oException.Message;
            txtDetails.Text = sbErrorMessage.ToString();
            // Always opens collapsed with the details hidden, whatever state the previous dialog
            // was left in.
            this.Height = 232;
            this.ShowDialog();
            string sComment = "";
            if (m_oComment != null)
            {
                sComment = m_oComment.Comment;
            }
            // Every record written from this dialog uses severity 5.
            CAuditLogData oAuditLog = CAuditLogData.Create();
            oAuditLog.Severity = 5;
            oAuditLog.DatailedDescription = sStakcTrace;
            oAuditLog.UserComment = sComment;
            oAuditLog.UserDescription = oException.Message;
            oAuditLog.UserName = m_sUserName;
            oAuditLog.WorkStation = System.Windows.Forms.SystemInformation.ComputerName;
            oAuditLog.ApplicationName = m_oResourceManger.GetResourceString("R5M_SPLASH_8", "RPS");
            oAuditLog.Version = CGlobalSettings.GetFolderValue(FolderType.SoftwareRevision);
            WriteInToLogFile(oAuditLog);
        }
        /// <summary>
        /// Specifies the User Name
        /// </summary>
        public string UserName
        {
            get { return m_sUserName; }
            set { m_sUserName = value; }
        }
        /// <summary>
        /// This method is used to assign control styles.
        /// </summary>
        protected void AssignControlStyle(Control.ControlCollection oControlCollection)
        {
            // Recurses through the whole control tree, so buttons inside containers such as the
            // group box are styled too.
            if (oControlCollection == null) return;
            for (int iIndex = 0; iIndex < oControlCollection.Count; iIndex++)
            {
                // A failure on one control is swallowed, so the remaining controls are still
                // styled.
                try
                {
                    Control oControl = oControlCollection[iIndex];
                    if (oControl != null)
                    {
                        try
                        {
                            if (oControl is Button)
                            {
                                this.BackColor = Color.White;
                                // Names are matched case-insensitively as substrings. On this form
                                // btnDetails and btnComments get the grayscale style, and btnOK
                                // gets the standard style.
                                if (!oControl.Name.ToLower().Contains("details") && !oControl.Name.ToLower().Contains("comments") && !oControl.Name.ToLower().Contains("close"))
                                {
                                    Image imgColorBtn = CGlobalSettings.GetbtnBackGround(ButtonType.Button_Standard);
                                    // Styling is applied only when the background image exists;
                                    // otherwise the button keeps its designer look.
                                    if (imgColorBtn != null)
                                    {
                                        oControl.BackgroundImage = imgColorBtn;
                                        oControl.BackgroundImageLayout = ImageLayout.Stretch;
                                        oControl.ForeColor = SystemColors.ControlLightLight;
                                        (oControl as Button).FlatStyle = FlatStyle.Popup;
                                        (oControl as Button).Paint += new PaintEventHandler(btn_Paint);
                                    }
                                }
                                else
                                {
                                    Image imageBtn = CGlobalSettings.GetbtnBackGround(ButtonType.Button_GrayScale);
                                    if (imageBtn != null)
                                    {
                                        oControl.BackgroundImage = imageBtn;
                                        oControl.BackgroundImageLayout = ImageLayout.Stretch;
                                        oControl.ForeColor = SystemColors.ControlText;
                                        (oControl as Button).FlatStyle = FlatStyle.Popup;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // Descends into child controls whether or not the control itself is a
                        // button.
                        if (oControl.Controls != null)
                        {
                            AssignControlStyle(oControl.Controls);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// This method will draw text on the buttons in cases such as disabled.
        /// </summary>
        void btn_Paint(object sender, PaintEventArgs e)
        {
            Button oControl = sender as Button;
            Rectangle oRectangle = oControl.ClientRectangle;
            // Removes the ampersand mnemonic markers so they are not drawn as literal characters.
            string oText = oControl.Text.Replace("&", string.Empty);
            System.Drawing.Font oFont = oControl.Font;
            using (StringFormat stringFormat = new StringFormat())
            {
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;
                // Draws only for a disabled button, overlaying dark disabled-style text; enabled
                // buttons are left to their normal painting.
                if (!oControl.Enabled)
                {
                    ControlPaint.DrawStringDisabled(e.Graphics, oText, oFont, Color.FromArgb(0, 20, 42), oRectangle, stringFormat);
                }
            }
        }
        private void WriteInToLogFile(CAuditLogData oAuditLog)
        {
            // When true, the StreamWriter appends; when the file is too large it becomes false, so
            // the file is overwritten.
            bool bCreateNewFile = true;
            try
            {
                System.IO.FileInfo fInfo = new System.IO.FileInfo(System.IO.Path.Combine(CGlobalSettings.GetFolderValue(
                    FolderType.Log), "FSP_5000_RPS.log"));
                // A missing file makes reading Length throw FileNotFoundException, which is caught
                // below, so the writer then creates the file in append mode.
                if (fInfo.Length > MaxSizeofLogFile)
                {
                    // Copies the oversized log over any earlier backup before the main file is
                    // truncated. For example, with a 1,200,000-byte log the backup receives those
                    // bytes and the main file restarts with just this record.
                    fInfo.CopyTo(System.IO.Path.Combine(CGlobalSettings.GetFolderValue(FolderType.Log),
                        "FSP_5000_RPSBackUp.log"), true);
                    bCreateNewFile = false;
                }
            }
            catch (System.IO.FileNotFoundException)
            {
            }
            // Any failure while writing is swallowed, so logging can never raise an error from the
            // error dialog.
            try
            {
                System.IO.StreamWriter sw = new System.IO.StreamWriter(System.IO.Path.Combine(CGlobalSettings.GetFolderValue(
                    FolderType.Log), "FSP_5000_RPS.log"), bCreateNewFile, UnicodeEncoding.Unicode);

                sw.WriteLine("###########################################################################");
                // The timestamp uses the current culture's default date and time format.
                sw.WriteLine("Error: " + DateTime.Now.ToString());
                sw.WriteLine("Error Message: " + oAuditLog.UserDescription);
                sw.WriteLine("Severity: " + oAuditLog.Severity.ToString());
                sw.WriteLine("Workstation: " + oAuditLog.WorkStation);
                sw.WriteLine("Logged In User: " + oAuditLog.UserName);
                sw.WriteLine("Affected Version:" + oAuditLog.Version);
                sw.WriteLine("Stack Trace: " + oAuditLog.DatailedDescription);
                sw.WriteLine("User Comments: " + oAuditLog.UserComment);

                // Each record is flushed and the file closed at once, so the next call can reopen
                // it for append or overwrite.
                sw.Flush();
                sw.Close();
	        }
	        catch
	        {
	        }
        }
        /// <summary>
        /// The size limit, in bytes, that WriteInToLogFile compares against the file length.
        /// </summary>
        public long MaxSizeofLogFile
        {
            get { return 1000000; }
        }

        private void CErrorLog_Load(object sender, EventArgs e)
        {
            // Styles the controls on load, after InitializeComponent has created them.
            AssignControlStyle(this.Controls);
        }
    }
}
