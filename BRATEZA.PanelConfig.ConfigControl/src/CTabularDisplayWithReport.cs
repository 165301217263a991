/*
 * Extends the tabular info display so that it can print its grid or save it as a report. The Print
 * or Save As click handler builds a CTabularInfoReportDlg the first time either is used. That
 * dialog is given the grid's DataTable and the base dialog caption, and a special status message
 * stays up while it is built. CTemplateEnums holds two integer constants and cannot be
 * instantiated.
 */
using System;
using BRATEZA.PanelConfig.Common;
using System.Windows;
using System.Data;
using System.Windows.Forms;
using BRATEZA.PanelConfig.MagicPanelReports;
namespace BRATEZA.PanelConfig.ConfigControl
{    
	/// <summary>
    /// Summary description for TabularDisplayWithReport.
	/// </summary>
	public class CTabularDisplayWithReport : CTabularInfoDisplay
    {
        private CDisplayMessages m_oDiplayMessage;

        private CTabularInfoReportDlg oReportDlg;

        public CTabularDisplayWithReport(IEnvironment oEnv)
            : base(oEnv)
        {
            InitializeComponent();

            // The handlers are attached only when the base class has created both buttons, so a
            // missing button leaves both unwired.
            if (this.m_oPrint != null && this.m_oSaveAs != null)
            {
                m_oPrint.Click += new EventHandler(m_oPrint_Click);
                m_oSaveAs.Click += new EventHandler(m_oSaveAs_Click);
            }

            // The messages object comes from the environment under a shared key and must be a
            // CDisplayMessages for this cast to succeed.
            m_oDiplayMessage = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);

        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.Size = new System.Drawing.Size(300,300);
            this.Text = "TabularDisplayWithReport";
        }

        

        #endregion

        /// <summary>
        /// Replaces the base Load handler and turns on both report actions without calling the base
        /// version.
        /// </summary>
        protected override void CTabularInfoDisplay_Load(object sender, System.EventArgs e)
        {
            m_oPrint.Enabled = true;
            m_oSaveAs.Enabled = true;
        }

        public override void m_oPrint_Click(object sender, System.EventArgs e)
        {
            // The dialog is built once, so later clicks reuse it without reading the grid again.
            // The second check covers a CreateReport call that returned early and left the field
            // null.
            if (oReportDlg == null)
                CreateReport();

            if(oReportDlg!=null)
                oReportDlg.PrintReport();
        }

        public override void m_oSaveAs_Click(object sender, System.EventArgs e)
        {
            if (oReportDlg == null)
                CreateReport();

            if(oReportDlg!=null)
                oReportDlg.SaveReport();
        }

        /// <summary>
        /// Each exit path ends the special message that was started on entry, so the status display
        /// does not stay up.
        /// </summary>
        private void CreateReport()
        {
            m_oDiplayMessage.DisplaySpecialMessage(CLanguageTranslations.Task_cTabularDisplay);
            DataTable oDataTable = null;
            try
            {
                // If DataSource is not a DataTable, the cast throws, and the catch leaves
                // oReportDlg unset. A null DataSource casts to null without throwing.
                oDataTable = (DataTable)m_oDataGrid.DataSource;
            }
            catch
            {                
                m_oDiplayMessage.EndSpecialMessage();
                return;
            }

            if (oReportDlg == null)
            {
                try
                {
                    oReportDlg = new CTabularInfoReportDlg(m_oEnv);
                }
                catch (Exception)
                {                   
                    m_oDiplayMessage.EndSpecialMessage();
                }
            }
            // Binds the table together with the caption inherited from CTabularInfoDisplay.
            oReportDlg.SetDataSource(oDataTable, base.DialogCaption);
            m_oDiplayMessage.EndSpecialMessage();
        }
    }//class
    
    /// <summary>
    /// The private constructor makes this a holder of static values only: AddtoOldConfiguration
    /// returns 1 and DeleteOldConfiguration returns 2.
    /// </summary>
    public class CTemplateEnums
    {
        private CTemplateEnums()
        {
        }

        public static int AddtoOldConfiguration
        {
            get { return 1; }
        }

        public static int DeleteOldConfiguration
        {
            get { return 2; }
        }
    }//class
}//namespace
