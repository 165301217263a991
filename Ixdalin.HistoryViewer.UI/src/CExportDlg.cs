/*
 * Collects an export target for the history grid, as CSV or PDF, and runs the export on a
 * background worker. The constructor stores the grid, the format, the source name and the shared
 * observer. Load fills the column list from the observer's main grid, restores the settings object
 * for the chosen format and proposes a file path built from the loaded file's name. The OK handler
 * checks the path and the column selection, copies them into that settings object, starts the
 * worker and closes the dialog. DoWork passes the settings to CExportCSVOperation or
 * CExportPDFOperation, while ProgressChanged and RunWorkerCompleted update the observer's status
 * strip and delete the target file after a cancel. Load must run before OK, because OK writes into
 * the settings objects that Load obtains.
 */
using System ;
using System.Windows.Forms ;
using Ixdalin.HistoryViewer.Data ;
using Ixdalin.HistoryViewer.Operations ;
using System.IO ;
using System.Text ;
using System.Data ;
using Ixdalin.HistoryViewer.ControlLibrary ;
using System.Collections.Generic ;
using System.ComponentModel ;
using System.Drawing;
using BRATEZA.UTIL;
using System.Linq;
using System.Text.RegularExpressions;


namespace Ixdalin.HistoryViewer.UI
{
    /// <summary>
    /// This form defines dialog appears for export into csv and pdf files.
    /// </summary>
    public class CExportDlg : Form
    {
        #region Private Fields
        /// <summary>
        /// Topic key passed with the observer's help path to CHelper.ShowHelp when Help is clicked
        /// or F1 is pressed.
        /// </summary>
        private const string m_sHelpKey = "HistoryViewer_Export.html";
        //To read datagridview values
        private DataGridView      m_odataGridView                       ;
        /// <summary>
        /// Filled by ReadPDFTemplates during Load for PDF exports; each entry is also added to the
        /// template combo box, and the selected item's SaveObject becomes the export template.
        /// </summary>
        private List<PDFTemplate> m_oTemplates                          ;
        /// <summary>
        /// Flags taken from the panel overview settings' FileLoadMapping, one per file entry; Load
        /// keeps the true ones in oTrueMapping, whose count decides whether one file name or a
        /// resource text names the export.
        /// </summary>
        private List<bool>        oMappingValues = new List<bool>() {}  ;
        private List<bool>        oTrueMapping = new List<bool>()       ;
        /// <summary>
        /// Keys of FileLoadMapping, scanned in order by Load to find the first flagged file.
        /// </summary>
        private List<string>      filenames = new List<string>() { }    ;

        /// <summary>
        /// Final target path, set by the OK handler after its checks and by Browse;
        /// RunWorkerCompleted reads it to delete the file after a cancelled export.
        /// </summary>
        private string            sFileName                             ;
        private string            sFileExtension                        ;
        /// <summary>
        /// Starts as the constructor's source name, and Load replaces it with a short name taken
        /// from the loaded file. That short name forms the proposed file name and the status-bar
        /// text. When it is null, Load proposes no path and fills no templates.
        /// </summary>
        private string            sxmlFileName                          ;
        /// <summary>
        /// Compared against CPreference.CSVFORMAT and CPreference.PDFFORMAT throughout. A value
        /// that matches neither gets no caption and no proposed path, and OK closes the dialog
        /// without starting an export.
        /// </summary>
        private string            sFormatType                           ;
        /// <summary>
        /// Proposed or restored path; Load shows it as the tooltip of the file name box.
        /// </summary>
        private string            sExportPath                           ;
        /// <summary>
        /// Result of the last Export call, written on the worker thread. DoWork reads it to pick
        /// the result message, and RunWorkerCompleted reads it to decide whether a cancelled PDF
        /// target is deleted.
        /// </summary>
        private bool              IsSuccessExport                       ;
	
        /// <summary>
        /// Obtained in Load from CExportCSVWindowSettings.GetData. OK fills it, DoWork passes it to
        /// the CSV export, and it is saved back with SaveData only when that export succeeds.
        /// </summary>
        private CExportCSVWindowSettings m_oExpCSVSettings              ;
        /// <summary>
        /// A new instance is made on each OK click and again in DoWork; only the one from DoWork
        /// runs the export.
        /// </summary>
        private CExportCSVOperation m_oExpCSVOpr                        ;
        /// <summary>
        /// Created in DoWork and disposed together with the form.
        /// </summary>
        private CExportPDFOperation m_oExportPDFOperation               ;
        /// <summary>
        /// Shared through the observer under CPreference.PDFExportName, so a later dialog gets back
        /// the position, columns, directory and template that this one stored.
        /// </summary>
        private CExportPDFWindowSettings m_oExportPDFSettings           ;
        /// <summary>
        /// Shared hub for resources, the main form and its status strip, the background workers and
        /// the settings objects; almost every handler reads or writes through it.
        /// </summary>
        private CObserver m_oObserver                                   ;
        /// <summary>
        /// Obtained in the constructor from a Graphics of this form. ConvertSize and
        /// ConvertLocation turn the fixed design sizes of the compact and expanded layouts into the
        /// sizes that are applied.
        /// </summary>
        private CCurrentGraphicsParameters m_oGraphicsParam             ;
        /// <summary>
        /// Panel overview settings whose FileLoadMapping tells Load which files are flagged.
        /// </summary>
        private CPanelOverviewWindowSettings m_oPanelSettings           ;
        private CHelper m_oHelper                                       ;

        #endregion

        #region Constructor
        /// <summary>
        /// Builds the controls only. None of the fields the handlers use are set, and the Help
        /// button is not wired.
        /// </summary>
        public CExportDlg( )
        {
            InitializeComponent( ) ;

        }

        /// <summary>
        /// Constructor accepts dataGridView, format type, xml file name and CObserver 
        /// </summary>
        /// <param name="m_odataGV"></param>
        /// <param name="m_sFormatType"></param>
        /// <param name="m_sxmlFile"></param>
        /// <param name="oObs"></param>
        public CExportDlg( DataGridView m_odataGV, string m_sFormatType, string m_sxmlFile, CObserver oObs )
        {
            // InitializeComponent runs first so the controls exist before the caption and the Help
            // handler are set.
            InitializeComponent( ) ;
            this.m_odataGridView        = m_odataGV                         ;
            this.sFormatType            = m_sFormatType                     ;
            this.sxmlFileName           = m_sxmlFile                        ;
            this.m_oObserver            = oObs                              ;
            this.m_oHelper              = new CHelper()                     ;
            this.m_oTemplates           = new List<PDFTemplate>()           ;
            this.m_oGraphicsParam       = CCurrentGraphicsParameters.GetInstance(this.CreateGraphics()) ;
            // The caption comes from a resource chosen by format; any other format keeps the
            // designer caption.
            if (this.sFormatType == CPreference.CSVFORMAT)
            {
                this.Text = this.m_oObserver.GetResource ( 10146 ) ;
            }
            else if (this.sFormatType == CPreference.PDFFORMAT)
            {
                this.Text = this.m_oObserver.GetResource ( 10156 ) ;
            }
            //panel overview settings
            m_oPanelSettings                = (m_oObserver.GetData(CPreference.PanelOverviewSettingsName) as CPanelOverviewWindowSettings) ;
            // When no panel settings are registered yet, a fresh instance is attached under the
            // same name, so Load and other users of the observer share one object.
            if ( m_oPanelSettings == null )
            {
                m_oPanelSettings            = CPanelOverviewWindowSettings.GetInstance()                     ;
                m_oObserver.AttachData( CPreference.PanelOverviewSettingsName, m_oPanelSettings )            ;
            }
            // Help is wired here and not in InitializeComponent, so only this constructor connects
            // it.
            this.m_obtnHelp.Click += new EventHandler(this.m_obtnHelp_Click);
        }// constructor

        #endregion

        #region Methods
        /// <summary>
        /// Invokes when user press Help Button
        /// </summary>
        private void m_obtnHelp_Click(object sender, EventArgs e)
        {
            m_oHelper.ShowHelp(this, m_oObserver.HistoryViewerHelpPath, m_sHelpKey);
            return;
        }


        /// <summary>
        /// This method loades control's and default values.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CExportDlg_Load ( object sender , EventArgs e )
        {
            // Any exception while loading, such as a missing templates folder, an unknown saved
            // column or a failed directory creation, shows one error box over the main form. The
            // dialog keeps whatever was filled so far.
            try
            {
                //Add column headings to list
                foreach ( DataGridViewColumn column in m_oObserver.MainDatagrid.Columns ) 
                {
                    // One list item per main-grid column, in column order, built from the header
                    // text and the column name. The restore loops below rely on this order when
                    // they turn a saved column name into a list index.
                    CComboBoxItemsClass item = new CComboBoxItemsClass( column.HeaderText , column.Name ) ;
                    m_oclbExportCols.Items.Add( item ) ;
                }

                // Handing the worker to the observer lets the Ctrl+B handler, and any other holder
                // of the observer, cancel this export.
                this.m_oObserver.ExportBackgroundWorker = m_obackgroundWorker1 ;
                // With KeyPreview on, CExportDlg_KeyDown sees key presses before the focused
                // control does, which the Alt shortcuts need.
                this.KeyPreview = true ;
                // Starts collapsed; the restore code below expands it again when the saved
                // settings say so.
                m_ocgbExportCols.Collapse() ;

                // default path and file
                string sDefaultPath = Path.Combine( System.Environment.GetFolderPath( System.Environment.SpecialFolder.Personal ), "History Export" ) ;
                m_oExpCSVSettings = CExportCSVWindowSettings.GetData( ) ;
                m_oExportPDFSettings = (m_oObserver.GetData( CPreference.PDFExportName ) as CExportPDFWindowSettings) ;
                // Same fallback-and-attach rule as the panel settings in the constructor, so the
                // PDF settings survive between dialogs through the observer.
                if ( m_oExportPDFSettings == null)
                {
                    m_oExportPDFSettings    = CExportPDFWindowSettings.GetInstance()                ;
                    m_oObserver.AttachData( CPreference.PDFExportName, m_oExportPDFSettings )       ;
                }
                // Only the settings of the chosen format supply the directory, and any format
                // other than CSV takes the PDF settings.
                if ( this.sFormatType == CPreference.CSVFORMAT )
                {
                     if ( m_oExpCSVSettings.Directory != null ) 
                    {
                        sDefaultPath = m_oExpCSVSettings.Directory ;
                    }
                }
                else
                {
                    if ( m_oExportPDFSettings.Directory != null ) 
                    {
                        sDefaultPath = m_oExportPDFSettings.Directory ;
                    }
                }

                //If folder not found then create new folder
                if ( ! Directory.Exists( sDefaultPath ) )
                {
                    Directory.CreateDirectory( sDefaultPath ) ;
                }

                //Get all panel overview settings
                oMappingValues = m_oPanelSettings.FileLoadMapping.Values.ToList() ;
                oTrueMapping = oMappingValues.FindAll(p => p);

                if (null != this.sxmlFileName)
                {
                    // With more than one flagged file, the name comes from a resource text and not
                    // from any single file.
                    if (oTrueMapping.Count > 1)
                    {
                        this.sxmlFileName = m_oObserver.GetResource(10158);
                    }
                    else
                    {
                        // The first flagged key in the mapping's order wins. With no flagged key
                        // the loop changes nothing, and the constructor's name is processed below.
                        filenames = m_oPanelSettings.FileLoadMapping.Keys.ToList();
                        foreach (string file in filenames)
                        {
                            if (m_oPanelSettings.FileLoadMapping[file])
                            {
                                sxmlFileName = file;
                                break;
                            }
                        }

                        // Drops the folder and extension, then splits on '-'. For example
                        // "x-y-Cfg.xml" gives "x-y-Cfg", which splits into three parts, so "Cfg"
                        // becomes both the name and the observer's ConfigName. A name with fewer
                        // than two dashes falls back to the resource text.
                        sxmlFileName = Path.GetFileNameWithoutExtension(sxmlFileName);
                        string[] strConfig = sxmlFileName.Split('-');

                        if (strConfig.Length > 2)
                        {
                            sxmlFileName = strConfig[2];
                            m_oObserver.ConfigName = sxmlFileName;
                        }
                        else
                        {
                            sxmlFileName = m_oObserver.GetResource(10158);
                        }
                    }

                    if (this.sFormatType == CPreference.CSVFORMAT)
                    {
                        // The proposed path is the folder plus the short name and an extension
                        // read from a resource; the template row is hidden for CSV.
                        this.sExportPath = Path.Combine(sDefaultPath, sxmlFileName + "." + m_oObserver.GetResource(10159));
                        this.m_otxtFileName.Text = sExportPath;

                        this.m_ocmbTemplate.Visible = false;
                        this.m_olblTemplate.Visible = false;
                    }
                    else if (this.sFormatType == CPreference.PDFFORMAT)
                    {
                        // Fills both m_oTemplates and the combo box from the templates folder.
                        this.AddTemplates();

                        // Picks the first template found. With no .rpt file the combo box is empty
                        // and this assignment throws, ending Load in the catch.
                        this.m_ocmbTemplate.SelectedIndex = 0;
                        this.sExportPath = Path.Combine(sDefaultPath, sxmlFileName + "." + m_oObserver.GetResource(10160));
                        this.m_otxtFileName.Text = sExportPath;

                        this.m_ocmbTemplate.Visible = true;
                        this.m_olblTemplate.Visible = true;
                    }
                }

                // Applies the compact fixed size for the format; the column group stays collapsed
                // unless it is restored below.
                AdjustmentScreenControls();

                m_otxtFileName.Focus();

                // Saved position, expansion and columns are restored only when the settings hold
                // both a directory and a column list; otherwise items 0 to 8 are all checked.
                if ( this.sFormatType == CPreference.CSVFORMAT )
                {
                    Point pos = m_oExpCSVSettings.Position ;
                    if(( m_oExpCSVSettings.Directory != null ) && ( m_oExpCSVSettings.SelectedColumns != null ))
                    {
                        this.Location = m_oExpCSVSettings.Position ;
                        sDefaultPath = m_oExpCSVSettings.Directory ;

                        if ( m_oExpCSVSettings.IsExpanded ) 
                        {
                            this.m_ocgbExportCols.Expand() ;
                        }
                        for(Int32 i = 0; i < m_oExpCSVSettings.SelectedColumns.Count; i++)
                        {
                            String strColumnName = m_oExpCSVSettings.SelectedColumns[i] ;
                            // Looks a saved column name up in the main grid. A name no longer
                            // present gives a null column, so IndexOf returns -1 and
                            // SetItemChecked throws, which ends Load in the catch.
                            Int32 iIndex = m_oObserver.MainDatagrid.Columns.IndexOf ( m_oObserver.MainDatagrid.Columns [ strColumnName ] ) ;
                            this.m_oclbExportCols.SetItemChecked ( iIndex , true ) ;
                        }
                        // Keeps the path proposed above in the text box instead of the saved
                        // FilePath.
                        this.sExportPath = this.m_otxtFileName.Text ;
                    }
                    else
                    {
                        // Checks items 0 to 8, the full set this dialog works with.
                        this.ExportedItemsChecked() ;
                    }
                }
                else
                {
                    // Same restore rules as the CSV branch, applied to the PDF settings.
                    Point pos = m_oExportPDFSettings.Position ;
                    if(( m_oExportPDFSettings.Directory != null ) && ( m_oExportPDFSettings.SelectedColumns != null ))
                    {
                        this.Location = m_oExportPDFSettings.Position ;
                        sDefaultPath = m_oExportPDFSettings.Directory ;

                        if ( m_oExportPDFSettings.IsExpanded ) 
                        {
                            this.m_ocgbExportCols.Expand() ;
                        }
                        for(Int32 i = 0; i < m_oExportPDFSettings.SelectedColumns.Count; i++)
                        {
                            String strColumnName = m_oExportPDFSettings.SelectedColumns[i] ;
                            Int32 iIndex = m_oObserver.MainDatagrid.Columns.IndexOf ( m_oObserver.MainDatagrid.Columns [ strColumnName ] ) ;
                            this.m_oclbExportCols.SetItemChecked ( iIndex , true ) ;
                        }
                        this.sExportPath = this.m_otxtFileName.Text ;
                    }
                    else
                    {
                        this.ExportedItemsChecked() ;
                    }
                }

                // The tooltip carries the full path, which may be wider than the text box.
                this.m_otTControls.SetToolTip ( this.m_otxtFileName, this.sExportPath ) ;

            }
            catch ( Exception ex )
            {
                MessageBox.Show( this.m_oObserver.MainForm , this.m_oObserver.GetResource ( 10063 ) + " - " + ex.Message , this.m_oObserver.GetResource ( 10052 ) , MessageBoxButtons.OK , MessageBoxIcon.Hand ) ;
            }
            finally
            {
                GC.Collect() ;
            }
        }//CExportDlg_Load()



        /// <summary>
        /// Handler method for export button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_obtnOK_Click(object sender, EventArgs e)
        {
            // DoWork builds its own CSV operation before exporting.
            this.m_oExpCSVOpr = new CExportCSVOperation ( this.m_oObserver );
            try
            {
                // A blank name stops here with a warning, and the dialog stays open.
                if ( !string.IsNullOrEmpty ( this.m_otxtFileName.Text ) )
                {
                    // Stores the typed path before any extension is added; the format branches
                    // further down overwrite FilePath with the final name.
                    this.m_oExpCSVSettings.FilePath = this.m_otxtFileName.Text;
                    // Appends the format's extension when the name has none, so "D:\out\run"
                    // becomes "D:\out\run.csv" for CSV. A name that already has any extension is
                    // left as typed and checked further down.
                    if ( string.IsNullOrEmpty ( Path.GetExtension ( this.m_otxtFileName.Text ) ) )
                    {
                        if ( this.sFormatType == CPreference.CSVFORMAT )
                        {
                            this.m_otxtFileName.Text += ".csv" ;
                        }
                        else
                            if ( this.sFormatType == CPreference.PDFFORMAT )
                            {
                                this.m_otxtFileName.Text += ".pdf" ;
                            }
                    }

                }
                else
                {
                    MessageBox.Show( this.m_oObserver.MainForm , this.m_oObserver.GetResource ( 10161 ) , this.m_oObserver.GetResource ( 10052 ) , MessageBoxButtons.OK , MessageBoxIcon.Exclamation ) ;
                    return ;
                }

                //XML file name must not contain invalid file name characters
                if ( this.sxmlFileName != null )
                    if (this.sxmlFileName.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
                    {
                        // Refuses when the short name Load derived, which the worker puts into the
                        // status text, holds a character not allowed in file names.
                        MessageBox.Show(this.m_oObserver.MainForm, this.m_oObserver.GetResource(10192), this.m_oObserver.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                //File name contains special characters
                if (!ValidFilePath(m_otxtFileName.Text))
                {
                    // Only absolute paths pass ValidFilePath, so a bare name such as "run.csv" is
                    // refused here.
                    MessageBox.Show( this.m_oObserver.MainForm , this.m_oObserver.GetResource ( 10192 ) , this.m_oObserver.GetResource ( 10052 ) , MessageBoxButtons.OK , MessageBoxIcon.Exclamation ) ;
                    return ;
                }

                // Compares the first three letters of the format type, lower-cased, with the three
                // letters after the extension's dot. A format type beginning "csv" with
                // "D:\out\run.pdf" gives "csv" against "pdf", and the export is refused. An
                // extension shorter than three letters makes Substring throw, which the catch
                // reports.
                if (! string.IsNullOrEmpty(Path.GetFileName(this.m_otxtFileName.Text)) && ! string.IsNullOrEmpty(Path.GetExtension(this.m_otxtFileName.Text))  && this.sFormatType.Substring(0, 3).ToLower() != Path.GetExtension(this.m_otxtFileName.Text).Substring(1,3).ToLower())
                {
                    MessageBox.Show(this.m_oObserver.MainForm, this.m_oObserver.GetResource(10241), this.m_oObserver.GetResource(10052), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Check export cols are empty and give alert message
                if(this.m_ocgbExportCols.Text.Contains("None"))
                {
                    // This empty-selection test reads the group box caption, which
                    // ExportColsTiltleName and the Select All and Clear All handlers set, not the
                    // checked items themselves.
                    MessageBox.Show( this.m_oObserver.MainForm , this.m_oObserver.GetResource ( 10163 ) , this.m_oObserver.GetResource ( 10052 ) , MessageBoxButtons.OK , MessageBoxIcon.Exclamation ) ;
                    return ;
                }

                // An existing file is replaced only after the user answers Yes.
                if ( File.Exists ( this.m_otxtFileName.Text ) )
                {
                    if ( DialogResult.No == MessageBox.Show ( this.m_oObserver.MainForm , this.m_oObserver.GetResource ( 10162 ) , this.m_oObserver.GetResource ( 10052 ) , MessageBoxButtons.YesNo , MessageBoxIcon.Question ) )
                    {
                        return ;
                    }
                }

                // Position, expansion, folder, checked column names and path go into the settings
                // object the worker reads. RunWorkerAsync returns at once, and the export runs on
                // a pool thread.
                if ( this.sFormatType == CPreference.CSVFORMAT )
                {
                    this.m_oExpCSVSettings.Position = this.Location ;
                    this.m_oExpCSVSettings.IsExpanded = this.m_ocgbExportCols.Expanded ;
                    this.m_oExpCSVSettings.Directory = Path.GetDirectoryName ( this.m_otxtFileName.Text ) ;
                    this.m_oExpCSVSettings.SelectedColumns = this.GetCheckedItemList() ;
                    this.m_oExpCSVSettings.FilePath = this.m_otxtFileName.Text ;
                    this.m_obackgroundWorker1.WorkerReportsProgress = true ;
                    this.m_obackgroundWorker1.RunWorkerAsync (  ) ;
                }
                else
                    if ( this.sFormatType == CPreference.PDFFORMAT )
                    {
                        this.m_oExportPDFSettings.Position = this.Location ;
                        this.m_oExportPDFSettings.IsExpanded = this.m_ocgbExportCols.Expanded ;
                        this.m_oExportPDFSettings.Directory = Path.GetDirectoryName ( this.m_otxtFileName.Text ) ;
                        this.m_oExportPDFSettings.SelectedColumns = this.GetCheckedItemList() ;
                        this.m_oExportPDFSettings.FilePath = this.m_otxtFileName.Text ;
                        // The template comes from the selected combo item's SaveObject; with no
                        // selection, the template stored earlier in the settings stays.
                        CComboBoxItemsClass item = this.m_ocmbTemplate.SelectedItem as CComboBoxItemsClass ;
                        if ( !ReferenceEquals ( item , null ) )
                        {
                            this.m_oExportPDFSettings.Template = item.SaveObject as PDFTemplate;
                        }
                        this.m_obackgroundWorker1.WorkerReportsProgress = true;
                        this.m_obackgroundWorker1.RunWorkerAsync ( ) ;
                    }
                // This is the path RunWorkerCompleted deletes if the export is cancelled.
                sFileName = this.m_otxtFileName.Text ;
                // Closing raises FormClosing, which disposes the form while DoWork may still be
                // running.
                this.Close ( ) ;
            }
            catch ( Exception ex )
            {
                // Any failure while checking or starting clears the application wait cursor and
                // shows the message; the dialog stays open.
                Application.UseWaitCursor = false ;
                MessageBox.Show( this.m_oObserver.MainForm , this.m_oObserver.GetResource ( 10063 ) + " - " + ex.Message , this.m_oObserver.GetResource ( 10052 ) , MessageBoxButtons.OK , MessageBoxIcon.Hand ) ;
            }
        }// m_obtnOK_Click()



        /// <summary>
        /// Browsing for History Export Directories
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_obtnBrowse_Click(object sender, EventArgs e)
        {

            // The starting folder is always the default export folder, not the saved directory,
            // and it is joined with a backslash.
            m_osaveFileDialog.InitialDirectory = System.Environment.GetFolderPath( System.Environment.SpecialFolder.Personal ) + @"\History Export" ;
            // Without a format, the save dialog is not shown and the focus and tooltip are left
            // unchanged.
            if(string.IsNullOrEmpty(this.sFormatType))
            {
                return ;
            }
            if ( this.sFormatType == CPreference.CSVFORMAT )
            {
                // The filter lists the format's files first, followed by an all-files entry.
                this.m_osaveFileDialog.Filter = "CSV Files(*.csv)|*.csv|" + "All Files(*.*)|*.*" ;
            }
            else
                if ( this.sFormatType == CPreference.PDFFORMAT )
                {
                    this.m_osaveFileDialog.Filter = "PDF Files(*.pdf)|*.pdf|" + "All Files(*.*)|*.*" ;
                }
            // Cancelling the save dialog leaves the text box as it was.
            if ( DialogResult.OK == m_osaveFileDialog.ShowDialog() ) 
            {
                this.sFileName = this.m_osaveFileDialog.FileName ;
                if ( ! string.IsNullOrEmpty ( sFileName ) )
                {
                    sFileExtension = Path.GetExtension ( sFileName ) ;
                    // Adds the format's extension to a chosen name that lacks one, so "C:\x\run"
                    // becomes "C:\x\run.pdf" for PDF.
                    if ( string.IsNullOrEmpty ( sFileExtension ) )
                    {
                        if ( this.sFormatType == CPreference.CSVFORMAT )
                        {
                            sFileExtension = ".csv" ;
                        }
                        else
                            if ( this.sFormatType == CPreference.PDFFORMAT )
                            {
                                sFileExtension = ".pdf" ;
                            }
                        sFileName += sFileExtension ;
                    }
                    this.m_otxtFileName.Text = sFileName ;
                }
            }
            this.m_otxtFileName.Focus ( ) ;
            this.m_otTControls.SetToolTip ( this.m_otxtFileName, this.m_otxtFileName.Text ) ;
        }//m_obtnBrowse_Click()



        /// <summary>
        /// HANDLER METHOD to selectAll button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_obtnSelectAll_Click ( object sender , EventArgs e )
        {
            // Checks items 0 to 8 and sets the caption directly, to the same caption
            // ExportColsTiltleName builds when all nine are checked.
            ExportedItemsChecked() ;
            m_ocgbExportCols.Text = this.m_oObserver.GetResource(10077) + " " + this.m_oObserver.GetResource ( 10078 ) ;
        }//m_obtnSelectAll_Click()

        /// <summary>
        /// HANDLER METHOD FOR ClearAllButton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_obtnClearAll_Click ( object sender , EventArgs e )
        {
            // Clears items 0 to 8 and sets the caption ExportColsTiltleName builds when none of
            // the nine is checked.
            ExportedItemsClear() ;
            m_ocgbExportCols.Text = this.m_oObserver.GetResource(10077) + " " + this.m_oObserver.GetResource ( 10079 ) ;
        }//m_obtnClearAll_Click()

        /// <summary>
        /// Listbox SelectedIndex changed handler method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_oclbExportCols_SelectedIndexChanged ( object sender , EventArgs e )
        {
            // Rebuilds the caption from the check states each time the selected list item changes.
            ExportColsTiltleName() ;
        }//m_oclbExportCols_SelectedIndexChanged()

        /// <summary>
        /// GroupBox resize event handler method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ocgbExportCols_Resize ( object sender , EventArgs e )
        {
            // Exceptions while resizing are swallowed, and the form keeps its current size.
            try
            {
                // Chooses between two fixed design sizes by Expanded as it reads when the event
                // fires. For PDF that is 599×392 when false and 599×220 when true, each passed
                // through ConvertSize.
                if( this.sFormatType == CPreference.PDFFORMAT )
                {
                    // If Groupbox Expanded alteration , form size change dynamically
                    if ( !m_ocgbExportCols.Expanded )
                    {
                        this.Size = this.m_oGraphicsParam.ConvertSize ( new Size ( 599 , 392 ) ) ;
                    }
                    else
                    {
                        this.Size = this.m_oGraphicsParam.ConvertSize ( new Size ( 599 , 220 ) ) ; 
                    }
                }
                else
                    if( this.sFormatType == CPreference.CSVFORMAT )
                    {
                        // If Groupbox Expanded alteration , form size change dynamically
                        if ( !m_ocgbExportCols.Expanded )
                        {
                            // For CSV the heights are 350 when not expanded and 185 when expanded;
                            // only the first case also moves the collapsible group box to (24,
                            // 80).
                            this.Size = this.m_oGraphicsParam.ConvertSize ( new Size ( 599 , 350 ) ) ; 
                            this.m_ocgbExportCols.Location = this.m_oGraphicsParam.ConvertLocation ( new Point ( 24 , 80 ) ) ; 

                        }
                        else
                        {
                            this.Size = this.m_oGraphicsParam.ConvertSize ( new Size ( 599 , 185 ) ) ;

                        }
                    }
            }
            catch( Exception )
            {}
        }// m_ocgbExportCols_Resize()

        /// <summary>
        /// Handler method for key down events of export dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CExportDlg_KeyDown ( object sender , KeyEventArgs e )
        {
            this.KeyPreview = false ;
            // Each Alt shortcut moves focus to its control. Alt+F, B, T, S and C, Alt with key
            // value 49, and F1 also deselect the highlighted column item, while Alt+O selects the
            // first one.
            if ( e.Alt && e.KeyCode == Keys.F )
            {
                this.m_otxtFileName.Focus ( ) ;
                if ( this.m_oclbExportCols.SelectedIndex != -1 )
                {
                    this.m_oclbExportCols.SetSelected ( this.m_oclbExportCols.SelectedIndex , false ) ;
                }
            }
            if ( e.Alt && e.KeyCode == Keys.B )
            {
                this.m_obtnBrowse.Focus ( ) ;
                if ( this.m_oclbExportCols.SelectedIndex != -1 )
                {
                    this.m_oclbExportCols.SetSelected ( this.m_oclbExportCols.SelectedIndex , false ) ;
                }

            }
            if ( e.Alt && e.KeyCode == Keys.T )
            {
                this.m_ocmbTemplate.Focus ( ) ;
                // The focus rectangle is painted straight onto the combo box through a Graphics
                // from its handle, so the next repaint of the combo box removes it.
                using ( Graphics g = System.Drawing.Graphics.FromHwnd ( this.m_ocmbTemplate.Handle ) )
                {
                    ControlPaint.DrawFocusRectangle ( g , this.m_ocmbTemplate.ClientRectangle , System.Drawing.SystemColors.WindowText , System.Drawing.SystemColors.Window );
                }
                if ( this.m_oclbExportCols.SelectedIndex != -1 )
                {
                    this.m_oclbExportCols.SetSelected ( this.m_oclbExportCols.SelectedIndex , false ) ;
                }
            }
            // Alt with key value 49 toggles the column group between expanded and collapsed.
            if ( e.Alt && e.KeyValue==49)
            {
                this.m_ocgbExportCols.Focus ( ) ;
                if ( !this.m_ocgbExportCols.Expanded )
                {
                    this.m_ocgbExportCols.Expand ( ) ;
                }
                else
                {
                    this.m_ocgbExportCols.Collapse ( ) ;
                }
                if ( this.m_oclbExportCols.SelectedIndex != -1 )
                {
                    this.m_oclbExportCols.SetSelected ( this.m_oclbExportCols.SelectedIndex , false ) ;
                }
            }
            // Moves focus into the column list and selects its first item when there is one.
            if ( e.Alt && e.KeyCode == Keys.O )
            {
                this.m_ogbbExportCols.Focus();
                m_oclbExportCols.Focus() ;
                if ( m_oclbExportCols.Items.Count > 0 )
                {
                    m_oclbExportCols.SelectedIndex = 0 ;
                }
            }
            if ( e.Alt && e.KeyCode == Keys.S )
            {
                this.m_obtnSelectAll.Focus();
                if ( this.m_oclbExportCols.SelectedIndex != -1 )
                {
                    this.m_oclbExportCols.SetSelected ( this.m_oclbExportCols.SelectedIndex , false ) ;
                }
            }
            if ( e.Alt && e.KeyCode == Keys.C )
            {
                this.m_obtnClearAll.Focus();
                if ( this.m_oclbExportCols.SelectedIndex != -1 )
                {
                    this.m_oclbExportCols.SetSelected ( this.m_oclbExportCols.SelectedIndex , false ) ;
                }
            }
            // F1 runs the Help button's click handler.
            if ( e.KeyCode == Keys.F1 )
            {
                this.m_obtnHelp.PerformClick();
                if ( this.m_oclbExportCols.SelectedIndex != -1 )
                {
                    this.m_oclbExportCols.SetSelected ( this.m_oclbExportCols.SelectedIndex , false ) ;
                }
            }
            // Ctrl+B asks every busy worker the observer holds to cancel, not only this dialog's
            // export worker. Each worker stops only when its own work checks CancellationPending.
            if ( e.Control && e.KeyCode == Keys.B )
            {
                // Cancel the Background worker if it is busy
                if ( m_oObserver.ExportBackgroundWorker.IsBusy )
                {
                    m_oObserver.ExportBackgroundWorker.CancelAsync ( ) ;
                }

                if ( m_oObserver.MainBackgroundWorker.IsBusy )
                {
                    m_oObserver.MainBackgroundWorker.CancelAsync ( ) ;
                }

                if ( m_oObserver.FindBackgroundWorker.IsBusy )
                {
                    m_oObserver.FindBackgroundWorker.CancelAsync ( ) ;
                }

                if ( m_oObserver.FilterBackgroundWorker.IsBusy )
                {
                    m_oObserver.FilterBackgroundWorker.CancelAsync ( ) ;
                }

                if ( m_oObserver.PanelBackgroundWorker.IsBusy )
                {
                    m_oObserver.PanelBackgroundWorker.CancelAsync ( ) ;
                }
            }
            this.KeyPreview = true ;
        }



        /// <summary>
        /// Handler method of export cancel button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void m_obtnCancel_Click ( object sender , EventArgs e )
        {
            // Disposes the form directly; Escape reaches this handler too, because this button is
            // the form's CancelButton.
            this.Dispose ( ) ;
        }


        /// <summary>
        /// Handles the close operation of export form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CExportDlg_FormClosing ( object sender , FormClosingEventArgs e )
        {
            // Every close disposes the form and with it the PDF operation, including the closes
            // made by OK and by the worker.
            this.Dispose ( ) ;

        }//CExportDlg_FormClosing()



        /// <summary>
        /// On mouse hover in text box it will shows complete path
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>  
        private void m_otxtFileName_MouseHover(object sender, EventArgs e)
        {
            this.m_otTControls.GetToolTip ( this.m_otxtFileName);
        }//m_otxtFileName_MouseHover()


        /// <summary>
        /// This method loads the templates from report templates folder.
        /// </summary>
        /// <param name="m_oTemplates"></param>
        private void ReadPDFTemplates ( List <PDFTemplate> m_oTemplates )
        {
            string[] TemplatePaths ;

            //Get path of report templates folder
            string sPath = Path.Combine(m_oObserver.RPSInstallationPath, "ReportTemplates");

            // Lists only *.rpt files in "ReportTemplates" under the observer's installation path,
            // and a missing folder makes GetFiles throw. Combo order follows the order GetFiles
            // returns, so index 0 is whichever file comes first.
            TemplatePaths = Directory.GetFiles( sPath, "*.rpt" ) ;
            
            foreach ( string m_sTemplatePath in TemplatePaths )
            {
                PDFTemplate oTemplate = new PDFTemplate() ;
                // Compares the full path by exact, case-sensitive string equality against two file
                // names. Any other .rpt file gets a PDFTemplate whose orientation and display name
                // are not set here.
                if ( m_sTemplatePath == Path.Combine(sPath, "Landscape.rpt") )
                {
                    oTemplate.Orientation  = Orientation.Horizontal ;
                    oTemplate.DisplayName  = this.m_oObserver.GetResource ( 10080 ) ;
                }
                else if ( m_sTemplatePath == Path.Combine(sPath, "portrait.rpt") )
                {
                    oTemplate.Orientation  = Orientation.Vertical ;
                    oTemplate.DisplayName  = this.m_oObserver.GetResource ( 10081 ) ;
                }
                // Each template goes into both the list and the combo box, wrapped with its
                // display name so the selected item hands the PDFTemplate back.
                m_oTemplates.Add ( oTemplate ) ;
                
                CComboBoxItemsClass item = new CComboBoxItemsClass(oTemplate.DisplayName, oTemplate);
                this.m_ocmbTemplate.Items.Add(item);
            }
        }



        /// <summary>
        /// Method to handle the special characters present in the file path
        /// </summary>
        /// <param name="path"></param>
        private static bool ValidFilePath(string path)
        {
            // Matches a drive letter and colon, or a leading backslash, followed by either a
            // single backslash or segments that each start with a backslash and a non-backslash
            // character, case-insensitive. Later characters may be anything except / : * ? < > "
            // |. So "C:\History Export\run.csv" matches, while "run.csv", "C:\\run.csv" and
            // "C:\a:b" do not. The pattern is built on every call.
            Regex r = new Regex(@"^(([a-zA-Z]\:)|(\\))(\\{1}|((\\{1})[^\\]([^/:*?<>""|]*))+)$",
                   RegexOptions.Compiled | RegexOptions.IgnoreCase);
            // A rooted path of this platform (e.g. /home/user/x.csv) is valid too.
            return r.IsMatch(path) || (Path.DirectorySeparatorChar == '/' && Path.IsPathRooted(path) && path.IndexOfAny(Path.GetInvalidPathChars()) < 0);

        }//ValidFilePath()


        /// <summary>
        /// Checks the items to export section when user is in export
        /// </summary>
        private void ExportColsTiltleName()
        {
            // Builds the caption from items 0 to 8 only, so the list must hold at least nine
            // entries, since GetItemChecked throws for an index past the end. All nine checked and
            // none checked each give a fixed caption. Otherwise the text of each checked item is
            // joined with ", ".
            StringBuilder itemList = new StringBuilder();
            if ( this.m_oclbExportCols.GetItemChecked ( 0 ) && this.m_oclbExportCols.GetItemChecked ( 1 ) && this.m_oclbExportCols.GetItemChecked ( 2 ) && this.m_oclbExportCols.GetItemChecked ( 3 ) && this.m_oclbExportCols.GetItemChecked ( 4 ) && this.m_oclbExportCols.GetItemChecked ( 5 ) && this.m_oclbExportCols.GetItemChecked ( 6 ) && this.m_oclbExportCols.GetItemChecked ( 7 ) && this.m_oclbExportCols.GetItemChecked ( 8 ) )
            {
                m_ocgbExportCols.Text = this.m_oObserver.GetResource ( 10077 ) + " " + this.m_oObserver.GetResource ( 10078 ) ;
                return ;

            }
            else
                if ( ! this.m_oclbExportCols.GetItemChecked ( 0 ) && ! this.m_oclbExportCols.GetItemChecked ( 1 ) && ! this.m_oclbExportCols.GetItemChecked ( 2 ) && ! this.m_oclbExportCols.GetItemChecked ( 3 ) && ! this.m_oclbExportCols.GetItemChecked ( 4 ) && ! this.m_oclbExportCols.GetItemChecked ( 5 ) && ! this.m_oclbExportCols.GetItemChecked ( 6 ) && ! this.m_oclbExportCols.GetItemChecked ( 7 )  && ! this.m_oclbExportCols.GetItemChecked ( 8 ))
                {
                    m_ocgbExportCols.Text = this.m_oObserver.GetResource ( 10077 ) + " " + this.m_oObserver.GetResource ( 10079 ) ;
                    return ;
                }
            if ( this.m_oclbExportCols.GetItemChecked ( 0 ) )
            {
                itemList.Append(", ");
                itemList.Append( this.m_oclbExportCols.Items[0].ToString() ) ;
            }
            if ( this.m_oclbExportCols.GetItemChecked ( 1 ) )
            {
                itemList.Append(", ");
                itemList.Append( this.m_oclbExportCols.Items[1].ToString() ) ;
            }
            if ( this.m_oclbExportCols.GetItemChecked ( 2 ) )
            {
                itemList.Append(", ");
                itemList.Append( this.m_oclbExportCols.Items[2].ToString() ) ;
            }
            if ( this.m_oclbExportCols.GetItemChecked( 3 ) )
            {
                itemList.Append(", ");
                itemList.Append( this.m_oclbExportCols.Items[3].ToString() );
            }
            if ( this.m_oclbExportCols.GetItemChecked( 4 ) )
            {
                itemList.Append(", ");
                itemList.Append( this.m_oclbExportCols.Items[4].ToString() ) ;
            }
            if ( this.m_oclbExportCols.GetItemChecked( 5 ) )
            {
                itemList.Append(", ");
                itemList.Append( this.m_oclbExportCols.Items[5].ToString() ) ;
            }
            if ( this.m_oclbExportCols.GetItemChecked( 6 ) )
            {
                itemList.Append(", ");
                itemList.Append( this.m_oclbExportCols.Items[6].ToString() );
            }
            if ( this.m_oclbExportCols.GetItemChecked( 7 ) )
            {
                itemList.Append(", ");
                itemList.Append( this.m_oclbExportCols.Items[7].ToString() );
            }
            if ( this.m_oclbExportCols.GetItemChecked( 8 ) )
            {
                itemList.Append(", ");
                itemList.Append( this.m_oclbExportCols.Items[8].ToString() );
            }
            // Remove(0, 1) drops only the leading comma. With items 0 and 2 named "A" and "C", the
            // builder holds ", A, C", then " A, C", and the caption is the resource text, a space
            // and " A, C".
            itemList = itemList.Remove(0, 1);
            string[] itemName = itemList.ToString().Split(',');
            m_ocgbExportCols.Text = this.m_oObserver.GetResource ( 10077 ) + " " + itemList ;

        }//ExportColsTitlleName()


        /// <summary>
        /// Method to add the templates for the file export
        /// </summary>
        private void AddTemplates()
        {
            // Each call appends to m_oTemplates and to the combo box; Load calls it once per PDF
            // dialog.
            ReadPDFTemplates(m_oTemplates);
        }//AddTemplates()


        /// <summary>
        /// Method to select all the check boxes in the export section
        /// </summary>
        private void ExportedItemsChecked()
        {
            
            // Same nine-entry requirement as ExportColsTiltleName; any column past the ninth keeps
            // its check state.
            m_oclbExportCols.SetItemChecked(0, true);
            m_oclbExportCols.SetItemChecked(1, true);
            m_oclbExportCols.SetItemChecked(2, true);
            m_oclbExportCols.SetItemChecked(3, true);
            m_oclbExportCols.SetItemChecked(4, true);
            m_oclbExportCols.SetItemChecked(5, true);
            m_oclbExportCols.SetItemChecked(6, true);
            m_oclbExportCols.SetItemChecked(7, true);
            m_oclbExportCols.SetItemChecked(8, true);
        }//ExportedItemsChecked()


        /// <summary>
        /// Method to clear all the check boxes in the export section
        /// </summary>
        private void ExportedItemsClear()
        {
            // Same nine-entry requirement; columns past the ninth keep their check state.
            m_oclbExportCols.SetItemChecked(0, false);
            m_oclbExportCols.SetItemChecked(1, false);
            m_oclbExportCols.SetItemChecked(2, false);
            m_oclbExportCols.SetItemChecked(3, false);
            m_oclbExportCols.SetItemChecked(4, false);
            m_oclbExportCols.SetItemChecked(5, false);
            m_oclbExportCols.SetItemChecked(6, false);
            m_oclbExportCols.SetItemChecked(7, false);
            m_oclbExportCols.SetItemChecked(8, false);
        }//ExportedItemsClear()


        /// <summary>
        /// Method to adjust the controls in export form
        /// </summary>
        private void AdjustmentScreenControls()
        {
            // Applies the sizes the resize handler uses when Expanded reads true: 599×220 for PDF
            // and 599×185 for CSV. CSV also places the group box bar at (24, 80).
            if ( this.sFormatType == CPreference.PDFFORMAT )
            {
                this.Size = this.m_oGraphicsParam.ConvertSize ( new Size ( 599 , 220 ) ) ;
            }
            else
                if ( this.sFormatType == CPreference.CSVFORMAT )
                {
                    this.Size = this.m_oGraphicsParam.ConvertSize ( new Size ( 599 , 185 ) ) ;
                    this.m_ogbbExportCols.Location = this.m_oGraphicsParam.ConvertLocation ( new Point ( 24 , 80 ) ) ; 

                }
        }//AdjustmentScreenControls()


        /// <summary>
        /// Method to get the check box items list
        /// </summary>
        private List<string> GetCheckedItemList()
        {
            // Returns the SaveObject text of each checked item in list order. Load later looks
            // these strings up as main-grid column names, so they have to match those names for
            // the restore to work.
            List <string> columnList = new List <string>();
            for (int i = 0; i <= this.m_oclbExportCols.Items.Count - 1; i++)
            {
                CComboBoxItemsClass item = this.m_oclbExportCols.Items[i] as CComboBoxItemsClass ;
                if ((this.m_oclbExportCols.GetItemChecked ( i )))
                {
                    columnList.Add( item.SaveObject.ToString() ) ;
                }
            }
            return columnList ;

        }//GetCheckedItemList()

        /// <summary>
        /// Worker thread / Doing background work
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_obackgroundWorker1_DoWork ( object sender , DoWorkEventArgs e )
        {
            // Runs on a pool thread. The main form controls and this dialog's panel stay disabled
            // during the export, and EnableVisible re-enables the main controls afterwards.
            this.m_oObserver.EnableDisableMainFrmControls ( false ) ;
            this.panel1.Enabled = false ;

            // First progress step of 20. The worker is passed to the export operation below, which
            // may report further steps.
            this.m_obackgroundWorker1.ReportProgress ( 20 );
            // Both operation objects are created, but only the one matching the format runs.
            this.m_oExpCSVOpr = new CExportCSVOperation ( this.m_oObserver ) ;
            this.m_oExportPDFOperation = new CExportPDFOperation ( this.m_oObserver ) ;
            this.m_oObserver.Operation = CurrentOperations.Exporting ;
            if ( this.sFormatType == CPreference.PDFFORMAT )
            {
                // The status text follows "{0} {1}.{2}...({3} {4} {5})": resource text, short
                // name, extension resource, visible grid rows, resource text, and the row count of
                // the underlying table. With "Main", 120 visible rows and 500 table rows it reads
                // "<text> Main.<ext>...(120 <text> 500)".
                this.m_oObserver.LogFile("START - Exporting into PDF File");
                // Set on the UI thread: Mono walks the open forms for it, while that thread closes this dialog.
                this.m_oObserver.MainForm.Invoke ( (MethodInvoker) delegate { Application.UseWaitCursor = true ; } ) ;

                //Status bar display
                ( ( this.m_oObserver.MainStatusSrip.Items [ 0 ] as ToolStripLabel ).Text ) = string.Format("{0} {1}.{2}...({3} {4} {5})", this.m_oObserver.GetResource(10059), sxmlFileName, this.m_oObserver.GetResource(10160), 
                    m_oObserver.MainDatagrid.RowCount, this.m_oObserver.GetResource(10056), this.m_oObserver.MainDataView.Table.Rows.Count);

                // A cancel requested before the export starts skips it and marks the run
                // cancelled. IsSuccessExport then keeps its earlier value, false on a fresh
                // dialog, so the failure message follows.
                if ( ! this.m_obackgroundWorker1.CancellationPending )
                {
                    this.IsSuccessExport = this.m_oExportPDFOperation.Export ( this.m_oExportPDFSettings , this.m_obackgroundWorker1 ) ;
                }
                else
                {
                    e.Cancel = true ;
                }

                // Resets the status strip, progress bar, stop buttons and main controls before the
                // result box, which blocks this thread until it is dismissed.
                this.EnableVisible() ;

                if ( this.IsSuccessExport )
                {
                    MessageBox.Show( this.m_oObserver.MainForm , this.m_oObserver.GetResource ( 10204 ) , this.m_oObserver.GetResource ( 10052 ) , MessageBoxButtons.OK , MessageBoxIcon.Asterisk ) ;
                }
                else
                {
                    MessageBox.Show( this.m_oObserver.MainForm , this.m_oObserver.GetResource ( 10076 ) , this.m_oObserver.GetResource ( 10052 ) , MessageBoxButtons.OK , MessageBoxIcon.Asterisk ) ;
                }
                this.m_oObserver.LogFile("END - Exporting into PDF File");
            }
            else
                if ( this.sFormatType == CPreference.CSVFORMAT )
                {
                    this.m_oObserver.LogFile("START - Exporting into CSV File");
                    // Set on the UI thread: Mono walks the open forms for it, while that thread closes this dialog.
                    this.m_oObserver.MainForm.Invoke ( (MethodInvoker) delegate { Application.UseWaitCursor = true ; } ) ;
                    //Status bar display
                    ( ( this.m_oObserver.MainStatusSrip.Items [ 0 ] as ToolStripLabel ).Text ) = string.Format("{0} {1}.{2}...({3} {4} {5})", this.m_oObserver.GetResource(10059), sxmlFileName, this.m_oObserver.GetResource(10159), 
                        m_oObserver.MainDatagrid.RowCount, this.m_oObserver.GetResource(10056), this.m_oObserver.MainDataView.Table.Rows.Count);

                    if ( ! this.m_obackgroundWorker1.CancellationPending )
                    {
                        this.IsSuccessExport = this.m_oExpCSVOpr.Export ( this.m_oExpCSVSettings , this.m_obackgroundWorker1 ) ;
                    }
                    else
                    {
                        e.Cancel = true ;
                    }

                    this.EnableVisible() ;

                    if ( this.IsSuccessExport )
                    {
                        // Only a successful CSV export persists its settings through SaveData; PDF
                        // settings live only in the observer's shared object.
                        CExportCSVWindowSettings.SaveData ( this.m_oExpCSVSettings ) ;
                        MessageBox.Show( this.m_oObserver.MainForm , this.m_oObserver.GetResource ( 10075 ) , this.m_oObserver.GetResource ( 10052 ) , MessageBoxButtons.OK , MessageBoxIcon.Asterisk ) ;
                    }
                    else
                    {
                        MessageBox.Show( this.m_oObserver.MainForm , this.m_oObserver.GetResource ( 10076 ) , this.m_oObserver.GetResource ( 10052 ) , MessageBoxButtons.OK , MessageBoxIcon.Asterisk ) ;
                    }
                    this.m_oObserver.LogFile("END - Exporting into CSV File");
                }//if-else

            //Status bar display
            ( ( this.m_oObserver.MainStatusSrip.Items [ 0 ] as ToolStripLabel ).Text ) = this.m_oObserver.GetResource ( 10051 ) ;
            // Re-enables this dialog's panel after either branch.
            this.panel1.Enabled = true ;
            // A cancel requested while the export ran also marks the run cancelled, and
            // RunWorkerCompleted checks that flag to delete the target.
            if ( this.m_obackgroundWorker1.CancellationPending )
            {
                e.Cancel = true ;
            }
            // Closes the dialog once the export is done; FormClosing then disposes it.
            this.Close ( ) ;
        }// m_obackgroundWorker1_DoWork()



        /// <summary>
        /// To show progress 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_obackgroundWorker1_ProgressChanged ( object sender , ProgressChangedEventArgs e )
        {
            // The progress bar is the fourth status strip item, and updates stop once a cancel is
            // requested. The value must stay within the bar's range, 0 to 100 by default.
            if ( !this.m_obackgroundWorker1.CancellationPending )
            {
                ( this.m_oObserver.MainStatusSrip.Items[ 3 ] as ToolStripProgressBar ).Visible = true ;
                ( this.m_oObserver.MainStatusSrip.Items[ 3 ] as ToolStripProgressBar ).Value = e.ProgressPercentage ;
            }
        }// m_obackgroundWorker1_ProgressChanged


        /// <summary>
        /// After export completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_obackgroundWorker1_RunWorkerCompleted ( object sender , RunWorkerCompletedEventArgs e )
        {
            ( this.m_oObserver.MainStatusSrip.Items[ 3 ] as ToolStripProgressBar ).Visible = false ;
            // Runs after DoWork finishes and re-enables the main form controls whatever the
            // outcome.
            this.m_oObserver.EnableDisableMainFrmControls( true ) ;

            if ( e.Cancelled )
            {
                // An empty or null name means no export was started, so there is nothing to
                // delete. A PDF export that did not finish removed what it wrote itself: a file
                // that was at the target before it stays.
                if (sFileName!=null && sFileName!=string.Empty && (this.IsSuccessExport || this.sFormatType == CPreference.CSVFORMAT))
                {
                    // On cancel a CSV export's file, partial or not, or a finished PDF is deleted.
                    // File.Delete does not throw when the file is absent.
                    File.Delete(sFileName);
                }

                // The cancel status text has "%x" replaced by the grid's current row count, so 250
                // rows turn "%x" into "250".
                string strResouceCancelStatus = m_oObserver.GetResource(10246);
                strResouceCancelStatus = strResouceCancelStatus.Replace("%x", m_oObserver.MainDatagrid.RowCount.ToString());
                this.m_oObserver.MainStatusSrip.Items[1].Text = strResouceCancelStatus;

                this.m_oObserver.MainStatusSrip.Items[0].Text = m_oObserver.GetResource(10071); 

            }
            // The wait cursor is cleared on every completion, cancelled or not.
            Application.UseWaitCursor = false;
        }//m_obackgroundWorker1_RunWorkerCompleted()



        /// <summary>
        /// Status bar label elements change the visible property
        /// </summary>
        private void EnableVisible()
        {
            // The stop buttons are looked up by name on the toolbar and in the Edit menu; a
            // missing name yields null and throws here.
            this.m_oObserver.MainStandardToolStrip.Items[ "m_oStopOperationToolStripButton" ].Enabled = false ;
            this.m_oObserver.MainMenuEditToolStrip.DropDownItems[ "m_oStopOperation" ].Enabled = false ;
            // Sends the final progress step of 100 before the status text and bar are reset.
            this.m_obackgroundWorker1.ReportProgress ( 100 ) ;
            ( this.m_oObserver.MainStatusSrip.Items[ 0 ] as ToolStripLabel ).Text = this.m_oObserver.GetResource ( 10051 ) ;
            ( this.m_oObserver.MainStatusSrip.Items[ 3 ] as ToolStripProgressBar ).Visible = false ;
            this.m_oObserver.EnableDisableMainFrmControls(true);
            Application.UseWaitCursor = false;
        }//EnableVisible()

        /// <summary>
        /// Release resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose ( bool disposing )
        {
            // May run more than once, since both the Cancel handler and FormClosing call Dispose.
            if ( disposing && components != null )
            {
                components.Dispose ( ) ;
            }
            // The PDF operation exists only after DoWork has run, and it is disposed with the
            // form.
            if ( m_oExportPDFOperation!=null)
            {
                m_oExportPDFOperation.Dispose();
            }
            base.Dispose ( disposing ) ;
        }//Dispose()

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ( )
        {
            this.components = new System.ComponentModel.Container ( ) ;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager ( typeof ( CExportDlg ) ) ;
            this.m_osaveFileDialog = new System.Windows.Forms.SaveFileDialog ( ) ;
            this.m_otTControls = new System.Windows.Forms.ToolTip ( this.components ) ;
            this.panel1 = new System.Windows.Forms.Panel ( ) ;
            this.m_obtnHelp = new System.Windows.Forms.Button ( ) ;
            this.m_obtnCancel = new System.Windows.Forms.Button ( ) ;
            this.m_obtnOK = new System.Windows.Forms.Button ( ) ;
            this.m_olblTemplate = new System.Windows.Forms.Label ( ) ;
            this.m_ocmbTemplate = new System.Windows.Forms.ComboBox ( ) ;
            this.m_obtnBrowse = new System.Windows.Forms.Button ( ) ;
            this.m_otxtFileName = new System.Windows.Forms.TextBox ( ) ;
            this.m_lblFileName = new System.Windows.Forms.Label ( ) ;
            this.m_obackgroundWorker1 = new System.ComponentModel.BackgroundWorker ( ) ;
            this.m_ogbbExportCols = new Ixdalin.HistoryViewer.ControlLibrary.GroupBoxBar ( ) ;
            this.m_ocgbExportCols = new Ixdalin.HistoryViewer.ControlLibrary.CollapsibleGroupBox ( ) ;
            this.m_obtnClearAll = new System.Windows.Forms.Button ( ) ;
            this.m_obtnSelectAll = new System.Windows.Forms.Button ( ) ;
            this.m_oclbExportCols = new System.Windows.Forms.CheckedListBox ( ) ;
            this.panel1.SuspendLayout ( ) ;
            this.m_ogbbExportCols.SuspendLayout();
            this.m_ocgbExportCols.SuspendLayout ( ) ;
            this.SuspendLayout ( ) ;
            //
            //panel1
            //
            this.panel1.Controls.Add ( this.m_obtnHelp ) ;
            this.panel1.Controls.Add ( this.m_obtnCancel ) ;
            this.panel1.Controls.Add ( this.m_obtnOK ) ;
            this.panel1.Controls.Add ( this.m_olblTemplate ) ;
            this.panel1.Controls.Add ( this.m_ocmbTemplate ) ;
            this.panel1.Controls.Add ( this.m_obtnBrowse ) ;
            this.panel1.Controls.Add ( this.m_otxtFileName ) ;
            this.panel1.Controls.Add ( this.m_lblFileName ) ;
            this.panel1.Controls.Add ( this.m_ogbbExportCols ) ;
            resources.ApplyResources ( this.panel1 , "panel1" ) ;
            this.panel1.Name = "panel1" ;
            //
            //m_obtnHelp
            //
            resources.ApplyResources ( this.m_obtnHelp , "m_obtnHelp" ) ;
            this.m_obtnHelp.Name = "m_obtnHelp" ;
            this.m_obtnHelp.UseVisualStyleBackColor = true ;
            //
            //m_obtnCancel
            //
            resources.ApplyResources ( this.m_obtnCancel , "m_obtnCancel" ) ;
            // With this DialogResult and CancelButton set further down, both Escape and this
            // button reach m_obtnCancel_Click.
            this.m_obtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel ;
            this.m_obtnCancel.Name = "m_obtnCancel" ;
            this.m_obtnCancel.UseVisualStyleBackColor = true ;
            this.m_obtnCancel.Click += new System.EventHandler(this.m_obtnCancel_Click);
            //
            //m_obtnOK
            //
            resources.ApplyResources ( this.m_obtnOK , "m_obtnOK" ) ;
            this.m_obtnOK.Name = "m_obtnOK" ;
            this.m_obtnOK.UseVisualStyleBackColor = true ;
            this.m_obtnOK.Click += new System.EventHandler(this.m_obtnOK_Click);
            //
            //m_olblTemplate
            //
            resources.ApplyResources ( this.m_olblTemplate , "m_olblTemplate" ) ;
            this.m_olblTemplate.Name = "m_olblTemplate" ;
            //
            //m_ocmbTemplate
            //
            this.m_ocmbTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList ;
            this.m_ocmbTemplate.FormattingEnabled = true ;
            resources.ApplyResources ( this.m_ocmbTemplate , "m_ocmbTemplate" ) ;
            this.m_ocmbTemplate.Name = "m_ocmbTemplate" ;
            //
            //m_obtnBrowse
            //
            resources.ApplyResources ( this.m_obtnBrowse , "m_obtnBrowse" ) ;
            this.m_obtnBrowse.Name = "m_obtnBrowse" ;
            this.m_obtnBrowse.UseVisualStyleBackColor = true ;
            this.m_obtnBrowse.Click += new System.EventHandler(this.m_obtnBrowse_Click);
            //
            //m_otxtFileName
            //
            resources.ApplyResources ( this.m_otxtFileName , "m_otxtFileName" ) ;
            this.m_otxtFileName.Name = "m_otxtFileName" ;
            this.m_otxtFileName.MouseHover += new System.EventHandler(this.m_otxtFileName_MouseHover);
            //
            //m_lblFileName
            //
            resources.ApplyResources ( this.m_lblFileName , "m_lblFileName" ) ;
            this.m_lblFileName.Name = "m_lblFileName" ;
            //
            //m_obackgroundWorker1
            //
            this.m_obackgroundWorker1.WorkerReportsProgress = true ;
            this.m_obackgroundWorker1.WorkerSupportsCancellation = true ;
            this.m_obackgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler ( this.m_obackgroundWorker1_DoWork ) ;
            this.m_obackgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler ( this.m_obackgroundWorker1_RunWorkerCompleted ) ;
            this.m_obackgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler ( this.m_obackgroundWorker1_ProgressChanged ) ;
            //
            //m_ogbbExportCols
            //
            resources.ApplyResources ( this.m_ogbbExportCols , "m_ogbbExportCols" ) ;
            this.m_ogbbExportCols.Controls.Add ( this.m_ocgbExportCols ) ;
            this.m_ogbbExportCols.Name = "m_ogbbExportCols" ;
            this.m_ogbbExportCols.Orientation = System.Windows.Forms.DockStyle.Top ;
            //
            //m_ocgbExportCols
            //
            this.m_ocgbExportCols.Controls.Add ( this.m_obtnClearAll ) ;
            this.m_ocgbExportCols.Controls.Add ( this.m_obtnSelectAll ) ;
            this.m_ocgbExportCols.Controls.Add ( this.m_oclbExportCols ) ;
            resources.ApplyResources ( this.m_ocgbExportCols , "m_ocgbExportCols" ) ;
            // Links the collapsible box to the bar that hosts it.
            this.m_ocgbExportCols.GroupBoxBar = this.m_ogbbExportCols ;
            this.m_ocgbExportCols.Name = "m_ocgbExportCols" ;
            this.m_ocgbExportCols.TabStop = false ;
            this.m_ocgbExportCols.Resize += new System.EventHandler(this.m_ocgbExportCols_Resize);
            //
            //m_obtnClearAll
            //
            resources.ApplyResources ( this.m_obtnClearAll , "m_obtnClearAll" ) ;
            this.m_obtnClearAll.Name = "m_obtnClearAll" ;
            this.m_obtnClearAll.UseVisualStyleBackColor = true ;
            this.m_obtnClearAll.Click += new System.EventHandler(this.m_obtnClearAll_Click);
            //
            //m_obtnSelectAll
            //
            resources.ApplyResources ( this.m_obtnSelectAll , "m_obtnSelectAll" ) ;
            this.m_obtnSelectAll.Name = "m_obtnSelectAll" ;
            this.m_obtnSelectAll.UseVisualStyleBackColor = true ;
            this.m_obtnSelectAll.Click += new System.EventHandler(this.m_obtnSelectAll_Click);
            //
            //m_oclbExportCols
            //
            this.m_oclbExportCols.CheckOnClick = true ;
            this.m_oclbExportCols.FormattingEnabled = true ;
            resources.ApplyResources ( this.m_oclbExportCols , "m_oclbExportCols" ) ;
            this.m_oclbExportCols.Name = "m_oclbExportCols" ;
            this.m_oclbExportCols.SelectedIndexChanged += new System.EventHandler(this.m_oclbExportCols_SelectedIndexChanged);
            //
            //CExportDlg
            //
            this.AcceptButton = this.m_obtnOK ;
            resources.ApplyResources ( this , "$this" ) ;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font ;
            this.CancelButton = this.m_obtnCancel ;
            this.Controls.Add ( this.panel1 ) ;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog ;
            this.MaximizeBox = false ;
            this.MinimizeBox = false ;
            this.Name = "CExportDlg" ;
            // Load, FormClosing and KeyDown are wired here; Help is wired by the constructor that
            // takes arguments.
            this.Load += new System.EventHandler(this.CExportDlg_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CExportDlg_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CExportDlg_KeyDown);
            this.panel1.ResumeLayout ( false ) ;
            this.panel1.PerformLayout ( ) ;
            this.m_ogbbExportCols.ResumeLayout ( false ) ;
            this.m_ocgbExportCols.ResumeLayout ( false ) ;
            this.m_ocgbExportCols.PerformLayout ( ) ;
            this.ResumeLayout ( false ) ;

        }//InitializeComponent()

        #endregion

        #region Fields
        private IContainer           components                         ;
        private SaveFileDialog       m_osaveFileDialog                  ;
        private ToolTip              m_otTControls                      ;
        /// <summary>
        /// The export worker, handed to the observer in Load so Ctrl+B can cancel it.
        /// </summary>
        private BackgroundWorker     m_obackgroundWorker1               ;
        private Panel                panel1                             ;
        private Button               m_obtnHelp                         ;
        private Button               m_obtnCancel                       ;
        private Button               m_obtnOK                           ;
        private Label                m_olblTemplate                     ;
        private ComboBox             m_ocmbTemplate                     ;
        private Button               m_obtnBrowse                       ;
        private TextBox              m_otxtFileName                     ;
        private Label                m_lblFileName                      ;
        /// <summary>
        /// Hosts the collapsible column box. AdjustmentScreenControls moves this bar, and the
        /// resize handler moves the box.
        /// </summary>
        private GroupBoxBar          m_ogbbExportCols                   ;
        private CollapsibleGroupBox  m_ocgbExportCols                   ;
        private Button               m_obtnClearAll                     ;
        private Button               m_obtnSelectAll                    ;
        /// <summary>
        /// Items follow the main grid's columns in order, and several helpers address indices 0 to
        /// 8 directly.
        /// </summary>
        private CheckedListBox       m_oclbExportCols                   ;
        #endregion
    }//CExportDlg
}//Namespace
