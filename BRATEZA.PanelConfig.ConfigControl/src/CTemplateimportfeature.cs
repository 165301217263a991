/*
 * A Windows Forms dialog that loads a template export file chosen by the user, lists the templates
 * in it as checkable items, and writes the checked ones into the templates folder before saving
 * the updated template list as a binary control file. Choosing a file sets the read-only text box.
 * Its TextChanged handler calls LoadExportedFile, which checks the header, passes five lines to
 * ReadRoot and then calls ReadTemplates once per template block. Import either deletes every
 * existing template first or merges the checked ones using the chosen conflict rule. Load and
 * Closing switch a static display flag on and off. A 500 ms timer keeps the Import button in step
 * with the check state.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using Localization;
using BRATEZA.PanelConfig.Common;
using System.Runtime.Serialization.Formatters.Binary;
using BRATEZA.UTIL;

using CultureRelated = BRATEZA.PanelConfig.Common.CultureRelated;
namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// Summary description for CTemplateImportFeature.
	/// </summary>
	public class CTemplateImportFeature : CGeneralForm
	{

        /// <summary>
        /// Owns the timer, so disposing the form through Dispose also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Runs from construction until Closing disables it and re-reads the check count on each
        /// tick.
        /// </summary>
        private Timer m_oTimer;

		/// <summary>
		/// These four return false whenever the addition options are disabled, which happens
		/// whenever delete mode is chosen.
		/// </summary>
		bool UpdateFromImport
		{ 
			get
			{
                // The four radio buttons share one group box, so checking one normally clears the
                // others. Import tests them in this order: import, configuration, time stamp, data
                // version.
                return m_oAdditionOptions.Enabled && m_oUpdateFromImport.Checked;
			}
		} 
        bool UpdateFromConfiguration
		{ 
			get
			{
                return m_oAdditionOptions.Enabled && m_oUpdateFromConfiguration.Checked;
			}
		} 
        bool DecideBasedUponDataVersion
		{ 
			get
			{
                return m_oAdditionOptions.Enabled && m_oDecideBasedUponDataVersion.Checked;
			}
		} 
        bool DecideBasedOnFileTimeStamp
		{ 
			get
			{
                return m_oAdditionOptions.Enabled && m_oDecideBasedOnFileTimeStamp.Checked;
			}
		} 
 
        #region "CGeneralForm overrides"
        /// <summary>
        /// Fetched from the environment on first use and then cached in m_oXMLReadWrite, so each
        /// later call reuses the same object.
        /// </summary>
        protected CXMLReadWrite XMLReadWrite
        {
            get
            {
                if (m_oXMLReadWrite == null)
                    m_oXMLReadWrite = (CXMLReadWrite)m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite);

                return m_oXMLReadWrite;
            }
        }
        #endregion
        /// <summary>
        /// Not cached: each access looks the object up in the environment again.
        /// </summary>
        private CDisplayMessages DisplayMessages
        {
            get { return ((CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject)); }
        }


        


        #region "Constructors"
        /// <summary>
        /// Passes no environment to the base. The handlers below use m_oEnv, so a working dialog is
        /// built with the other constructor.
        /// </summary>
        public CTemplateImportFeature()
            : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public CTemplateImportFeature(IEnvironment oEnv)
            : base(oEnv)
        {
            InitializeComponent();
            // Clears the cache so the lazy XMLReadWrite getter fetches from this form's
            // environment.
            m_oXMLReadWrite = null;
        }
        #endregion

        #region "Dispose"
        protected override void Dispose(bool disposing)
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
        #endregion

        #region "Windows Form Designer generated code"
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CTemplateImportFeature));
            this.m_oImportDetails = new System.Windows.Forms.GroupBox();
            this.m_obtn_browse = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.m_oAvailableTemplates = new System.Windows.Forms.GroupBox();
            this.m_olst_Available = new System.Windows.Forms.CheckedListBox();
            this.m_oCancel = new System.Windows.Forms.Button();
            this.m_obtn_Import = new System.Windows.Forms.Button();
            this.m_obtn_ClearAll = new System.Windows.Forms.Button();
            this.m_obtn_SelectAll = new System.Windows.Forms.Button();
            this.m_ogrp_ConflictResolution = new System.Windows.Forms.GroupBox();
            this.m_oAdditionOptions = new System.Windows.Forms.GroupBox();
            this.m_oDecideBasedOnFileTimeStamp = new System.Windows.Forms.RadioButton();
            this.m_oDecideBasedUponDataVersion = new System.Windows.Forms.RadioButton();
            this.m_oUpdateFromConfiguration = new System.Windows.Forms.RadioButton();
            this.m_otxt_Question = new System.Windows.Forms.Label();
            this.m_oUpdateFromImport = new System.Windows.Forms.RadioButton();
            this.m_oAdd = new System.Windows.Forms.RadioButton();
            this.m_oDelete = new System.Windows.Forms.RadioButton();
            this.m_oTimer = new System.Windows.Forms.Timer(this.components);
            this.m_oImportDetails.SuspendLayout();
            this.m_oAvailableTemplates.SuspendLayout();
            this.m_ogrp_ConflictResolution.SuspendLayout();
            this.m_oAdditionOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_oImportDetails
            // 
            this.m_oImportDetails.AccessibleDescription = null;
            this.m_oImportDetails.AccessibleName = null;
            resources.ApplyResources(this.m_oImportDetails, "m_oImportDetails");
            this.m_oImportDetails.BackgroundImage = null;
            this.m_oImportDetails.Controls.Add(this.m_obtn_browse);
            this.m_oImportDetails.Controls.Add(this.textBox1);
            this.m_oImportDetails.Font = null;
            this.m_oImportDetails.Name = "m_oImportDetails";
            this.m_oImportDetails.TabStop = false;
            // 
            // m_obtn_browse
            // 
            this.m_obtn_browse.AccessibleDescription = null;
            this.m_obtn_browse.AccessibleName = null;
            resources.ApplyResources(this.m_obtn_browse, "m_obtn_browse");
            this.m_obtn_browse.BackgroundImage = null;
            this.m_obtn_browse.Font = null;
            this.m_obtn_browse.Name = "m_obtn_browse";
            this.m_obtn_browse.Click += new System.EventHandler(this.m_obtn_browse_Click);
            // 
            // textBox1
            // 
            this.textBox1.AccessibleDescription = null;
            this.textBox1.AccessibleName = null;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.BackgroundImage = null;
            this.textBox1.Font = null;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // m_oAvailableTemplates
            // 
            this.m_oAvailableTemplates.AccessibleDescription = null;
            this.m_oAvailableTemplates.AccessibleName = null;
            resources.ApplyResources(this.m_oAvailableTemplates, "m_oAvailableTemplates");
            this.m_oAvailableTemplates.BackgroundImage = null;
            this.m_oAvailableTemplates.Controls.Add(this.m_olst_Available);
            this.m_oAvailableTemplates.Font = null;
            this.m_oAvailableTemplates.Name = "m_oAvailableTemplates";
            this.m_oAvailableTemplates.TabStop = false;
            // 
            // m_olst_Available
            // 
            this.m_olst_Available.AccessibleDescription = null;
            this.m_olst_Available.AccessibleName = null;
            resources.ApplyResources(this.m_olst_Available, "m_olst_Available");
            this.m_olst_Available.BackgroundImage = null;
            this.m_olst_Available.Font = null;
            this.m_olst_Available.Name = "m_olst_Available";
            this.m_olst_Available.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_olst_Available_MouseDown);
            this.m_olst_Available.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_olst_Available_KeyDown);
            // 
            // m_oCancel
            // 
            this.m_oCancel.AccessibleDescription = null;
            this.m_oCancel.AccessibleName = null;
            resources.ApplyResources(this.m_oCancel, "m_oCancel");
            this.m_oCancel.BackgroundImage = null;
            this.m_oCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_oCancel.Font = null;
            this.m_oCancel.Name = "m_oCancel";
            this.m_oCancel.Click += new System.EventHandler(this.m_oCancel_Click);
            // 
            // m_obtn_Import
            // 
            this.m_obtn_Import.AccessibleDescription = null;
            this.m_obtn_Import.AccessibleName = null;
            resources.ApplyResources(this.m_obtn_Import, "m_obtn_Import");
            this.m_obtn_Import.BackgroundImage = null;
            this.m_obtn_Import.Font = null;
            this.m_obtn_Import.Name = "m_obtn_Import";
            this.m_obtn_Import.Click += new System.EventHandler(this.m_obtn_Import_Click);
            // 
            // m_obtn_ClearAll
            // 
            this.m_obtn_ClearAll.AccessibleDescription = null;
            this.m_obtn_ClearAll.AccessibleName = null;
            resources.ApplyResources(this.m_obtn_ClearAll, "m_obtn_ClearAll");
            this.m_obtn_ClearAll.BackgroundImage = null;
            this.m_obtn_ClearAll.Font = null;
            this.m_obtn_ClearAll.Name = "m_obtn_ClearAll";
            this.m_obtn_ClearAll.Click += new System.EventHandler(this.m_obtn_ClearAll_Click);
            // 
            // m_obtn_SelectAll
            // 
            this.m_obtn_SelectAll.AccessibleDescription = null;
            this.m_obtn_SelectAll.AccessibleName = null;
            resources.ApplyResources(this.m_obtn_SelectAll, "m_obtn_SelectAll");
            this.m_obtn_SelectAll.BackgroundImage = null;
            this.m_obtn_SelectAll.Font = null;
            this.m_obtn_SelectAll.Name = "m_obtn_SelectAll";
            this.m_obtn_SelectAll.Click += new System.EventHandler(this.m_obtn_SelectAll_Click);
            // 
            // m_ogrp_ConflictResolution
            // 
            this.m_ogrp_ConflictResolution.AccessibleDescription = null;
            this.m_ogrp_ConflictResolution.AccessibleName = null;
            resources.ApplyResources(this.m_ogrp_ConflictResolution, "m_ogrp_ConflictResolution");
            this.m_ogrp_ConflictResolution.BackgroundImage = null;
            this.m_ogrp_ConflictResolution.Controls.Add(this.m_oAdditionOptions);
            this.m_ogrp_ConflictResolution.Controls.Add(this.m_oAdd);
            this.m_ogrp_ConflictResolution.Controls.Add(this.m_oDelete);
            this.m_ogrp_ConflictResolution.Font = null;
            this.m_ogrp_ConflictResolution.Name = "m_ogrp_ConflictResolution";
            this.m_ogrp_ConflictResolution.TabStop = false;
            // 
            // m_oAdditionOptions
            // 
            this.m_oAdditionOptions.AccessibleDescription = null;
            this.m_oAdditionOptions.AccessibleName = null;
            resources.ApplyResources(this.m_oAdditionOptions, "m_oAdditionOptions");
            this.m_oAdditionOptions.BackgroundImage = null;
            this.m_oAdditionOptions.Controls.Add(this.m_oDecideBasedOnFileTimeStamp);
            this.m_oAdditionOptions.Controls.Add(this.m_oDecideBasedUponDataVersion);
            this.m_oAdditionOptions.Controls.Add(this.m_oUpdateFromConfiguration);
            this.m_oAdditionOptions.Controls.Add(this.m_otxt_Question);
            this.m_oAdditionOptions.Controls.Add(this.m_oUpdateFromImport);
            this.m_oAdditionOptions.Font = null;
            this.m_oAdditionOptions.Name = "m_oAdditionOptions";
            this.m_oAdditionOptions.TabStop = false;
            // 
            // m_oDecideBasedOnFileTimeStamp
            // 
            this.m_oDecideBasedOnFileTimeStamp.AccessibleDescription = null;
            this.m_oDecideBasedOnFileTimeStamp.AccessibleName = null;
            resources.ApplyResources(this.m_oDecideBasedOnFileTimeStamp, "m_oDecideBasedOnFileTimeStamp");
            this.m_oDecideBasedOnFileTimeStamp.BackgroundImage = null;
            this.m_oDecideBasedOnFileTimeStamp.Font = null;
            this.m_oDecideBasedOnFileTimeStamp.Name = "m_oDecideBasedOnFileTimeStamp";
            // 
            // m_oDecideBasedUponDataVersion
            // 
            this.m_oDecideBasedUponDataVersion.AccessibleDescription = null;
            this.m_oDecideBasedUponDataVersion.AccessibleName = null;
            resources.ApplyResources(this.m_oDecideBasedUponDataVersion, "m_oDecideBasedUponDataVersion");
            this.m_oDecideBasedUponDataVersion.BackgroundImage = null;
            this.m_oDecideBasedUponDataVersion.Font = null;
            this.m_oDecideBasedUponDataVersion.Name = "m_oDecideBasedUponDataVersion";
            // 
            // m_oUpdateFromConfiguration
            // 
            this.m_oUpdateFromConfiguration.AccessibleDescription = null;
            this.m_oUpdateFromConfiguration.AccessibleName = null;
            resources.ApplyResources(this.m_oUpdateFromConfiguration, "m_oUpdateFromConfiguration");
            this.m_oUpdateFromConfiguration.BackgroundImage = null;
            this.m_oUpdateFromConfiguration.Font = null;
            this.m_oUpdateFromConfiguration.Name = "m_oUpdateFromConfiguration";
            // 
            // m_otxt_Question
            // 
            this.m_otxt_Question.AccessibleDescription = null;
            this.m_otxt_Question.AccessibleName = null;
            resources.ApplyResources(this.m_otxt_Question, "m_otxt_Question");
            this.m_otxt_Question.Font = null;
            this.m_otxt_Question.Name = "m_otxt_Question";
            // 
            // m_oUpdateFromImport
            // 
            this.m_oUpdateFromImport.AccessibleDescription = null;
            this.m_oUpdateFromImport.AccessibleName = null;
            resources.ApplyResources(this.m_oUpdateFromImport, "m_oUpdateFromImport");
            this.m_oUpdateFromImport.BackgroundImage = null;
            this.m_oUpdateFromImport.Checked = true;
            this.m_oUpdateFromImport.Font = null;
            this.m_oUpdateFromImport.Name = "m_oUpdateFromImport";
            this.m_oUpdateFromImport.TabStop = true;
            this.m_oUpdateFromImport.Tag = "";
            // 
            // m_oAdd
            // 
            this.m_oAdd.AccessibleDescription = null;
            this.m_oAdd.AccessibleName = null;
            resources.ApplyResources(this.m_oAdd, "m_oAdd");
            this.m_oAdd.BackgroundImage = null;
            this.m_oAdd.Font = null;
            this.m_oAdd.Name = "m_oAdd";
            this.m_oAdd.CheckedChanged += new System.EventHandler(this.m_oAdd_CheckedChanged);
            // 
            // m_oDelete
            // 
            this.m_oDelete.AccessibleDescription = null;
            this.m_oDelete.AccessibleName = null;
            resources.ApplyResources(this.m_oDelete, "m_oDelete");
            this.m_oDelete.BackgroundImage = null;
            this.m_oDelete.Checked = true;
            this.m_oDelete.Font = null;
            this.m_oDelete.Name = "m_oDelete";
            this.m_oDelete.TabStop = true;
            this.m_oDelete.Tag = "";
            // 
            // m_oTimer
            // 
            this.m_oTimer.Enabled = true;
            this.m_oTimer.Interval = 500;
            this.m_oTimer.Tick += new System.EventHandler(this.m_oTimer_Tick);
            // 
            // CTemplateImportFeature
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.m_oCancel;
            this.Controls.Add(this.m_ogrp_ConflictResolution);
            this.Controls.Add(this.m_obtn_ClearAll);
            this.Controls.Add(this.m_obtn_SelectAll);
            this.Controls.Add(this.m_obtn_Import);
            this.Controls.Add(this.m_oCancel);
            this.Controls.Add(this.m_oAvailableTemplates);
            this.Controls.Add(this.m_oImportDetails);
            this.Font = null;
            this.Icon = null;
            this.Name = "CTemplateImportFeature";
            this.Load += new System.EventHandler(this.CTemplateImportFeature_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CTemplateImportFeature_Closing);
            this.m_oImportDetails.ResumeLayout(false);
            this.m_oImportDetails.PerformLayout();
            this.m_oAvailableTemplates.ResumeLayout(false);
            this.m_ogrp_ConflictResolution.ResumeLayout(false);
            this.m_oAdditionOptions.ResumeLayout(false);
            this.ResumeLayout(false);

		}




		#endregion
		
#region "Event Handlers"
        private void CTemplateImportFeature_Load(object sender, EventArgs e)
        {
            // This flag is static, so it changes how every CConfigTemplateInfo displays until
            // Closing sets it back to false.
            CConfigTemplateInfo.LongDisplayNameMode = true;
            // The window title is the environment's general caption, which is also the title of
            // every message box shown here.
            this.Text = m_oEnv.m_sGeneralCaption;
        }

        private void m_oCancel_Click(object sender, EventArgs e)
        {
            // Closing runs after this, which resets the display flag and ends any special message.
            // The same button is also the form's CancelButton, so Esc takes this path.
            Close();
        }
        private void m_obtn_SelectAll_Click(object sender, EventArgs e)
        {
            // TextChanged also calls this with null arguments after a successful load, so every
            // template starts out checked.
            int nIndex = 0;

            // Import is enabled only when there is at least one item to check.
            if (m_olst_Available.Items.Count > 0)
            {
                for (nIndex = 0; nIndex < m_olst_Available.Items.Count; nIndex++)
                {
                    m_olst_Available.SetItemChecked(nIndex, true);
                }
                m_obtn_Import.Enabled = true;
            }
        }
        private void m_obtn_ClearAll_Click(object sender, EventArgs e)
        {
            // Import is disabled even when the list is already empty.
            int nIndex = 0;

            for (nIndex = 0; nIndex < m_olst_Available.Items.Count; nIndex++)
            {
                this.m_olst_Available.SetItemChecked(nIndex, false);
            }
            m_obtn_Import.Enabled = false;
        }
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // The box is read-only, so its text changes only in code: in the browse handler and
            // when LoadExportedFile clears it after a failure.
            if (textBox1.Text != "")
            {
                // The list is cleared before loading so templates from a previously chosen file do
                // not remain.
                m_olst_Available.Items.Clear();
                // On failure LoadExportedFile has already cleared the text, which re-entered this
                // handler. This branch then resets the Tag and the button again.
                if (LoadExportedFile(textBox1.Text))
                {
                    m_obtn_SelectAll_Click(null, null);
                }
                else
                {
                    this.textBox1.Tag = null;
                    m_obtn_Import.Enabled = false;
                }
            }
            else
            {
                this.textBox1.Tag = null;
                m_olst_Available.Items.Clear();
                m_obtn_Import.Enabled = false;
            }
        }

        private void ReadRoot(StreamReader oReader)
        {
            // The header holder is stored in the text box's Tag, so the header values stay
            // attached to the file that is currently loaded.
            CImportedTemplateHolder oHolder = new CImportedTemplateHolder();

            // The header holder is kept in the text box's Tag; every failed or cleared load resets
            // it to null.
            this.textBox1.Tag = null;
            this.textBox1.Tag = oHolder;

            // Exactly five header lines are consumed; unknown tags are ignored, and parse errors
            // are swallowed inside SetValue.
            oHolder.SetValue(oReader.ReadLine());//creation tag
            oHolder.SetValue(oReader.ReadLine());//version tag
            oHolder.SetValue(oReader.ReadLine());//reserved1
            oHolder.SetValue(oReader.ReadLine());//reserved2
            oHolder.SetValue(oReader.ReadLine());//reserved3
        }
        /// <summary>
        /// Reads one template block and adds it to the list. Returns true when a block was read
        /// through its closing tag, and false when the next line does not open a template.
        /// </summary>
        private bool ReadTemplates(StreamReader oReader)
        {
            string sText = null;
            bool bSuccess = false;


            // After the last template the file must have one more line that does not open a
            // template. A null from ReadLine at end of stream throws on StartsWith, and
            // LoadExportedFile treats that as a failed load.
            sText = oReader.ReadLine();//template tag
            if (sText.StartsWith("<" + CTemplateExportFeature.Tag_TEMPLATE))
            {
                bSuccess = true;
            }

            // A line that does not open a template ends the do-while in LoadExportedFile, which is
            // how the end of the template list is found.
            if (bSuccess)
            {
                CSingleImportedTemplateHolder oHolder = new CSingleImportedTemplateHolder();

                // Exactly six lines are read here. SetValue matches by tag, so their order may
                // vary but their count may not.
                oHolder.SetValue(oReader.ReadLine()); //Updation
                oHolder.SetValue(oReader.ReadLine()); //Filename
                oHolder.SetValue(oReader.ReadLine()); //ApplicableFor
                oHolder.SetValue(oReader.ReadLine()); //description
                oHolder.SetValue(oReader.ReadLine()); //modifier
                oHolder.SetValue(oReader.ReadLine()); //Node Type

                sText = oReader.ReadLine(); // configuraton
                // Lines from the configuration tag through "</CONFIGURATION>" inclusive become the
                // template body; lines after it up to the template's closing tag are read and
                // dropped.
                while (sText.StartsWith("</CONFIGURATION>") == false)
                {
                    oHolder.AddActualTemplateText(sText);
                    sText = oReader.ReadLine();
                }
                oHolder.AddActualTemplateText(sText);

                // The list shows the item through its ToString, which uses the template info.
                // While LongDisplayNameMode is set, that gives the long display form.
                m_olst_Available.Items.Add(oHolder);
                while (sText.StartsWith("</" + CTemplateExportFeature.Tag_TEMPLATE) == false)
                {
                    sText = oReader.ReadLine();
                }

                if (sText == null)
                {
                    bSuccess = false;
                }
            }

            return (bSuccess);
        }

        /// <summary>
        /// Returns true only when the second line holds the export header and every template block
        /// has been read. Any exception while reading templates reports the same error as a bad
        /// header.
        /// </summary>
        private bool LoadExportedFile(string sFileName)
        {
            StreamReader oReader = null;
            string sText = null;
            bool bSuccess = false;

            // The browse dialog uses CheckFileExists, so the name normally points at an existing
            // file when this runs.
            oReader = new StreamReader(sFileName);
            try
            {
                try
                {
                    // The first line is skipped unread; only the second must contain the export
                    // header.
                    sText = oReader.ReadLine(); //Blank Header
                    sText = oReader.ReadLine(); //Header
                    // The header may appear anywhere in the line, because IndexOf is a substring
                    // search.
                    if (sText.IndexOf(CTemplateExportFeature.DefaultHeader) >= 0)
                    {
                        bSuccess = true;
                    }
                }
                catch (Exception)
                {
                }

                // A read failure in the header step is caught above and leaves bSuccess false, so
                // it ends in the error branch below.
                if (bSuccess)
                {
                    // ReadRoot must run first so the reader stands at the first template tag. The
                    // empty-bodied loop below then calls ReadTemplates once per template until it
                    // returns false.
                    ReadRoot(oReader); //read root

                    //cycle through the templates and gather the same.
                    do
                    {

                    } while (ReadTemplates(oReader));
                }
                else
                {
                    bSuccess = false;
                    // Clearing the text re-enters TextChanged, whose empty branch clears the list
                    // and disables Import.
                    textBox1.Text = "";
                    CMessageBox.Show(m_oEnv.GetResource(10459), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
                // Exceptions from ReadRoot or ReadTemplates land here, including a non-numeric
                // Updation or ApplicableFor value. Templates already added are dropped when the
                // cleared text empties the list.
                bSuccess = false;
                textBox1.Text = "";
                CMessageBox.Show(m_oEnv.GetResource(10459), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // False makes TextChanged null the Tag and disable Import.
            return (bSuccess);
        }



        private void m_oAdd_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing Delete unchecks Add, which raises this event as well. The options group
            // therefore follows whichever of the two is selected.
            m_oAdditionOptions.Enabled = m_oAdd.Checked;
        }

        /// <summary>
        /// Gets the full template list through XMLReadWrite and removes each entry by key. A null
        /// list leaves everything in place.
        /// </summary>
        private void DeleteAllTempaltes()
        {
            SortedList oTemplates = null;

            XMLReadWrite.GetAllTemplates(ref oTemplates);
            if (oTemplates != null)
            {
                // This ends only because RemoveTemplate drops the entry from oTemplates; the first
                // key is taken each pass since the list shrinks under it.
                while (oTemplates.Count > 0)
                {
                    XMLReadWrite.RemoveTemplate(oTemplates.GetKey(0).ToString(), oTemplates);
                }
            }
        }

        /// <summary>
        /// Does nothing unless at least one item is checked. Otherwise it builds the template list,
        /// either empty after deleting everything or loaded from the existing control data. It then
        /// writes each accepted template file, saves the list and closes the dialog.
        /// </summary>
        private void m_obtn_Import_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_olst_Available.CheckedItems != null && m_olst_Available.CheckedItems.Count > 0)
                {
                    int nRemaining = 0;
                    int nIndex = 0;
                    // Keys are upper-cased relative file names and values are CConfigTemplateInfo
                    // objects. The whole list is serialized as the control file at the end.
                    SortedList slstFiles = null;
                    bool bOverWrite = false;
                    // The path is joined by plain concatenation, so TemplatesFullPath has to end
                    // with a separator for the file to land inside the folder.
                    string sSourceFileName = m_oEnv.TemplatesFullPath + CXMLReadWrite.TemplateControlFile;
                    FileInfo oFileInfo = null;
                    FileStream oFileStream = null;
                    BinaryFormatter oBinaryFormatter = new BinaryFormatter();

                    // Every path after this that reaches the message box calls EndSpecialMessage;
                    // Closing calls it again for the other paths.
                    DisplayMessages.DisplaySpecialMessage(0);

                    // In delete mode the addition options are disabled, so all four conflict
                    // properties read false and the empty list makes every checked template count
                    // as new.
                    if (m_oDelete.Checked)
                    {
                        //Need to delete all of the templates in the file, and start afresh then.
                        DeleteAllTempaltes();
                        slstFiles = new SortedList();
                    }
                    else
                    {
                        //template file.
                        XMLReadWrite.GetAllTemplates(ref slstFiles);
                    }

                    for (nIndex = 0; nIndex < m_olst_Available.CheckedItems.Count; nIndex++)
                    {
                        // Every list item was added by ReadTemplates, so the cast holds for each
                        // checked entry.
                        CSingleImportedTemplateHolder oTemplate = (CSingleImportedTemplateHolder)m_olst_Available.CheckedItems[nIndex];

                        // Relative names come from the imported file, so a name that resolves
                        // outside the templates folder is skipped without being written or
                        // counted.
                        if (!IsInsideTemplatesFolder(m_oEnv.TemplatesFullPath + oTemplate.BasicTemplateInfo.RelativeFileName + ".xml"))
                        {
                            continue;
                        }

                        // Keys are upper-cased with the default culture, the same form used when
                        // adding below, so lookups ignore case.
                        if (slstFiles.ContainsKey(oTemplate.BasicTemplateInfo.RelativeFileName.ToUpper(CultureRelated.PanelViewCultures.DefaultCulture)))
                        {
                            if (UpdateFromImport)
                            {
                                // The existing entry has to go before the Add below, because
                                // SortedList.Add throws on a duplicate key.
                                XMLReadWrite.RemoveTemplate(oTemplate.BasicTemplateInfo.RelativeFileName, slstFiles);
                                bOverWrite = true;
                            }
                            else if (UpdateFromConfiguration)
                            {
                                // The existing file and list entry stay as they are. Nothing is
                                // written and nothing is counted.
                                bOverWrite = false;
                            }
                            else if (DecideBasedOnFileTimeStamp)
                            {
                                // The timestamp rule compares the template file already in the
                                // folder, not the control list.
                                FileInfo oExistingFile = new FileInfo(m_oEnv.TemplatesFullPath + oTemplate.BasicTemplateInfo.RelativeFileName + ".xml");
                                if (oExistingFile.Exists)
                                {
                                    // Updation holds ticks read from the export file. Existing
                                    // file at tick 100 and imported at tick 200 means overwrite;
                                    // equal ticks keep the existing file.
                                    bOverWrite = (oExistingFile.LastWriteTime.Ticks < oTemplate.Updation);
                                    if (bOverWrite)
                                    {
                                        XMLReadWrite.RemoveTemplate(oTemplate.BasicTemplateInfo.RelativeFileName, slstFiles);
                                    }
                                }
                                else
                                {
                                    // The entry is listed but its file is missing, so only the key
                                    // is dropped and the imported template is written as new.
                                    slstFiles.Remove(oTemplate.BasicTemplateInfo.RelativeFileName.ToUpper(CultureRelated.PanelViewCultures.DefaultCulture));
                                    bOverWrite = true;
                                }
                            }
                            else if (DecideBasedUponDataVersion)
                            {
                            }
                        }
                        else
                        {
                            // Names not in the list are always written, in both delete and add
                            // mode.
                            bOverWrite = true;
                        }

                        if (bOverWrite)
                        {
                            string sFileName = m_oEnv.TemplatesFullPath + oTemplate.BasicTemplateInfo.RelativeFileName + ".xml";
                            StreamWriter oWriter = null;

                            // The old file is deleted before a new writer creates it again.
                            FileInfo oExistingFile = new FileInfo(sFileName);
                            if (oExistingFile.Exists)
                            {
                                oExistingFile.Delete();
                                oExistingFile = null;
                            }

                            // StreamWriter creates the file with UTF-8 encoding by default, which
                            // matches the encoding in the header line that AddActualTemplateText
                            // puts first.
                            oWriter = new StreamWriter(sFileName);
                            // This throws ArgumentException if the key is still present. The
                            // branches above remove it whenever bOverWrite is set for an existing
                            // name.
                            slstFiles.Add(oTemplate.BasicTemplateInfo.RelativeFileName.ToUpper(CultureRelated.PanelViewCultures.DefaultCulture), oTemplate.BasicTemplateInfo);

                            // Writes the XML declaration followed by every line from the
                            // configuration tag through its closing tag.
                            oTemplate.DumptoStream(oWriter);
                            oWriter.Close();

                            // Counts only templates actually written; skipped or kept ones are not
                            // included in the total shown.
                            nRemaining++;
                        }
                    }

                    // The whole list, old and new entries, is serialized as the control file. If
                    // this fails, the template files already written stay on disk and the dialog
                    // still closes.
                    try
                    {
                        oFileInfo = new FileInfo(sSourceFileName);
                        if (oFileInfo.Exists)
                        {
                            oFileInfo.Delete();
                            oFileInfo = null;
                        }

                        oFileStream = new FileStream(sSourceFileName, FileMode.Create);
                        oBinaryFormatter.Serialize(oFileStream, slstFiles);
                        oFileStream.Close();

                        // The count shown is nRemaining. For example, 3 checked templates of which
                        // 1 is kept from the configuration shows 2.
                        DisplayMessages.EndSpecialMessage();

                        CMessageBox.Show(m_oEnv.GetResource(93646) + " " + nRemaining.ToString(), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception)
                    {
                        DisplayMessages.EndSpecialMessage();
                        CMessageBox.Show(m_oEnv.GetResource(10461), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Closing runs next and calls EndSpecialMessage again, so the message ends
                    // even on paths that skipped the calls above.
                    Close();
                }
            }
            catch (IOException)
            {
                // An IOException from deleting or writing a template file in the loop lands here.
                // The dialog stays open, unlike the control-file failure path, and other exception
                // types are not caught.
                DisplayMessages.EndSpecialMessage();
                CMessageBox.Show(m_oEnv.GetResource(10461), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resolves the base folder and the candidate path to absolute form and compares them as a
        /// prefix, ignoring case. For example, "..\x.xml" under the base resolves to its parent
        /// folder and returns false. Any exception, such as invalid path characters, also gives
        /// false.
        /// </summary>
        private bool IsInsideTemplatesFolder(string sFileName)
        {
            try
            {
                string sBase = m_oEnv.TemplatesFullPath;
                // An empty templates path is treated as the current directory.
                string sBaseFull = Path.GetFullPath(string.IsNullOrEmpty(sBase) ? "." : sBase);
                // The trailing separator stops a sibling folder with the same prefix from
                // matching, e.g. base "C:\T" becomes "C:\T\", so "C:\Templates2\x.xml" is
                // rejected.
                if (!sBaseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    sBaseFull += Path.DirectorySeparatorChar;
                }
                string sFull = Path.GetFullPath(sFileName);
                // With base "C:\T\", "C:\T\sub\a.xml" passes while "C:\T.xml" does not.
                return sFull.StartsWith(sBaseFull, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Only IOException is caught here. Errors from loading the chosen file surface through
        /// TextChanged.
        /// </summary>
        private void m_obtn_browse_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog oFileDialog = new OpenFileDialog();

                oFileDialog.CheckFileExists = true;
                oFileDialog.CheckPathExists = true;
                oFileDialog.AddExtension = true;
                oFileDialog.DefaultExt = "xml";
                // Browsing starts in the installation folder. RestoreDirectory puts the process's
                // current directory back afterwards.
                oFileDialog.InitialDirectory = m_oEnv.m_sInstallationPath;
                oFileDialog.ShowHelp = false;
                oFileDialog.Title = m_oEnv.m_sGeneralCaption;
                oFileDialog.ValidateNames = true;

                // Only .xml files are listed, and DefaultExt adds ".xml" to a typed name that has
                // no extension.
                oFileDialog.Filter = "XML|*.xml";
                oFileDialog.FilterIndex = 0;
                oFileDialog.RestoreDirectory = true;

                oFileDialog.ShowDialog();
                // FileName stays empty when the dialog is cancelled, so the current file is kept.
                if (oFileDialog.FileName != null && oFileDialog.FileName != "")
                {
                    // TextChanged fires only when the text changes, so choosing the same file
                    // again does not reload it.
                    textBox1.Text = oFileDialog.FileName;
                }
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// The arguments are not used, so KeyDown and the timer call this with nulls. The button is
        /// enabled exactly when at least one item is checked at the moment of the call.
        /// </summary>
        private void m_olst_Available_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_olst_Available.CheckedItems.Count > 0)
            {
                m_obtn_Import.Enabled = true;
            }
            else
            {
                m_obtn_Import.Enabled = false;
            }
        }
        private void m_olst_Available_KeyDown(object sender, KeyEventArgs e)
        {
            m_olst_Available_MouseDown(null, null);
        }

        private void CTemplateImportFeature_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The timer is stopped first so no tick touches the list while the form closes.
                m_oTimer.Enabled = false;
            }
            catch (Exception)
            {
            }
            CConfigTemplateInfo.LongDisplayNameMode = false;
            // This runs on every close, whether or not an import started a special message.
            DisplayMessages.EndSpecialMessage();
        }

        /// <summary>
        /// MouseDown and KeyDown run before the list applies the toggle, so the count they read can
        /// be one step behind; this 500 ms tick re-reads it so the Import button catches up.
        /// </summary>
        private void m_oTimer_Tick(object sender, EventArgs e)
        {
            this.m_olst_Available_MouseDown(null, null);
        }
        #endregion

        #region "Member Variables"
        private GroupBox m_oImportDetails;
        private TextBox textBox1;
        private Button m_obtn_browse;
        private GroupBox m_oAvailableTemplates;
        private CheckedListBox m_olst_Available;
        private Button m_oCancel;
        private Button m_obtn_Import;
        private Button m_obtn_ClearAll;
        private Button m_obtn_SelectAll;
        private GroupBox m_ogrp_ConflictResolution;
        private RadioButton m_oDelete;
        private RadioButton m_oAdd;
        private GroupBox m_oAdditionOptions;
        private RadioButton m_oUpdateFromImport;
        private Label m_otxt_Question;
        private RadioButton m_oUpdateFromConfiguration;
        private RadioButton m_oDecideBasedUponDataVersion;
        private RadioButton m_oDecideBasedOnFileTimeStamp;

        //Utility class objects.
        //Other class objects
        private CXMLReadWrite m_oXMLReadWrite = null;
        #endregion
    }


    #region "Template Holders"
    /// <summary>
    /// Splits a single-line element into its opening tag and its text. Only the first '&gt;' and
    /// the first "&lt;/" in the line are used.
    /// </summary>
    public class CSmallXMLParser
    {
        /// <summary>
        /// The string pattern is of the form <ABC>value</ABC>. We need to extract the 2 parts of this form.
        /// </summary>
        /// <param name="sFullString"></param>
        /// <param name="sKey"></param>
        /// <param name="sValue"></param>
        /// <returns></returns>
        public bool GetKeyValue(string sFullString, ref string sKey, ref string sValue)
        {
            int nBeginIndex, nEndIndex;
            bool bSuccess = true;

            try
            {
                // "<version>3</version>" gives key "<version>" and value "3". A line without "</"
                // makes Substring throw, which returns false with both parts empty.
                nBeginIndex = sFullString.IndexOf(">");
                // The key keeps its angle brackets, so callers compare against "<" + tag + ">".
                sKey = sFullString.Substring(0, nBeginIndex + 1);

                nEndIndex = sFullString.IndexOf("</");
                // An empty element such as "<a></a>" gives key "<a>" and an empty value.
                sValue = sFullString.Substring(nBeginIndex + 1, nEndIndex - (nBeginIndex + 1));
            }
            catch (Exception)
            {
                sKey = "";
                sValue = "";
                bSuccess = false;
            }
            return (bSuccess);
        }
    }
    /// <summary>
    /// One template read from an export file: its descriptive fields plus the raw lines later
    /// written out as its own file.
    /// </summary>
    public class CSingleImportedTemplateHolder : CSmallXMLParser
    {
        #region "Member Variables"
        /// <summary>
        /// Ticks read from the export file. Import compares them with the existing file's
        /// LastWriteTime ticks.
        /// </summary>
        public long Updation;
        public CConfigTemplateInfo BasicTemplateInfo;
        /// <summary>
        /// Stays null until the first line is added, so DumptoStream writes nothing for a holder
        /// that never received body text.
        /// </summary>
        ArrayList m_oActualTemplate;
        #endregion
        public CSingleImportedTemplateHolder()
            : base()
        {
            Updation = 0;
            BasicTemplateInfo = new CConfigTemplateInfo();
            m_oActualTemplate = null;
        }

        public void AddActualTemplateText(string sFullString)
        {
            // The first line added is preceded by a UTF-8 XML declaration, so each written
            // template file starts with one.
            if (m_oActualTemplate == null)
            {
                // XML Version header should be UTF-8.
              string _XMLVersion = "UTF-8";
              string xmlHeader = "<?xml version=\"1.0\" encoding=\"" + _XMLVersion + "\" ?>";
              m_oActualTemplate = new ArrayList();
              m_oActualTemplate.Add(xmlHeader);
            }
            m_oActualTemplate.Add(sFullString);
        }
        public void DumptoStream(StreamWriter oWriter)
        {
            int nIndex = 0;

            if (m_oActualTemplate != null)
            {
                for (nIndex = 0; nIndex < m_oActualTemplate.Count; nIndex++)
                {
                    oWriter.WriteLine(m_oActualTemplate[nIndex].ToString());
                }
            }
        }

        /// <summary>
        /// Lines with unknown tags or without a closing tag are ignored. This method has no try
        /// block, so parse errors propagate to the caller.
        /// </summary>
        public void SetValue(string sFullString)
        {
            string sKey = "";
            string sValue = "";

            if (GetKeyValue(sFullString, ref sKey, ref sValue))
            {
                if (sKey == "<" + CTemplateExportFeature.Tag_Update + ">")
                {
                    // A value that is not a number throws out of here, which LoadExportedFile
                    // catches and reports as a bad file.
                    Updation = long.Parse(sValue);
                }
                else if (sKey == "<" + CConfigTemplateInfo.Tag_RelativeFileName + ">")
                {
                    this.BasicTemplateInfo.RelativeFileName = sValue;
                }
                else if (sKey == "<" + CConfigTemplateInfo.Tag_ApplicableFor + ">")
                {
                    // The enum cast accepts any integer, so values outside the defined members are
                    // stored unchanged.
                    this.BasicTemplateInfo.ApplicableFor = (BRATEZA.PanelConfig.Common.ConfigurationTemplates.ApplicableFor)int.Parse(sValue);
                }
                else if (sKey == "<" + CConfigTemplateInfo.Tag_Description + ">")
                {
                    this.BasicTemplateInfo.Description = sValue;
                }
                else if (sKey == "<" + CConfigTemplateInfo.Tag_Modifier + ">")
                {
                    this.BasicTemplateInfo.Modifier = sValue;
                }
                else if (sKey == "<" + CConfigTemplateInfo.Tag_NodeNameOrNodeType + ">")
                {
                    this.BasicTemplateInfo.NodeNameOrNodeType = sValue;
                }
            }
        }

        /// <summary>
        /// The checked list box calls this to show each item. The text therefore depends on
        /// LongDisplayNameMode while this dialog is open.
        /// </summary>
        public override string ToString()
        {
            if (this.BasicTemplateInfo != null)
            {
                return (this.BasicTemplateInfo.ToString());
            }
            return base.ToString();
        }
    }

    /// <summary>
    /// Holds the five header lines of an export file; values are matched by tag name.
    /// </summary>
    public class CImportedTemplateHolder : CSmallXMLParser
    {
        /// <summary>
        /// These fields start at the constructor defaults and change only when SetValue sees the
        /// matching tag.
        /// </summary>
        public long Creation;
        public string DataVersion;
        public string Reserved1, Reserved2, Reserved3;

        public CImportedTemplateHolder()
            : base()
        {
            Creation = 0;
            DataVersion = "";
            Reserved1 = "";
            Reserved2 = "";
            Reserved3 = "";
        }

        /// <summary>
        /// Tags are matched in fixed lowercase form. A value that fails to parse leaves the field
        /// at its earlier value because the exception is swallowed.
        /// </summary>
        public void SetValue(string sFullString)
        {
            string sKey = "";
            string sValue = "";

            try
            {
                if (GetKeyValue(sFullString, ref sKey, ref sValue))
                {
                    if (sKey == "<creation>")
                    {
                        Creation = long.Parse(sValue);
                    }
                    else if (sKey == "<version>")
                    {
                        DataVersion = sValue;
                    }
                    else if (sKey == "<reserved1>")
                    {
                        Reserved1 = sValue;
                    }
                    else if (sKey == "<reserved2>")
                    {
                        Reserved2 = sValue;
                    }
                    else if (sKey == "<reserved3>")
                    {
                        Reserved3 = sValue;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }

    #endregion
}
