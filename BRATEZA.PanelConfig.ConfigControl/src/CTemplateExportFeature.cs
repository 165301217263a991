/*
 * Shows a dialog that lists the templates not marked for internal use, each with a check box, and
 * writes the checked ones into a single XML file. Load sets a default target path from the
 * installation path, a base name and a timestamp, and fills the list. Select all, clear all, mouse
 * and key events, and a 500 ms timer keep the export button enabled only while something is
 * checked. Browse may open the output stream ahead of time in m_oFileStream; otherwise Export
 * opens the path in the text box. Export then writes a declaration, a root header, and one
 * numbered element per template holding metadata and the template file body, and closes the
 * dialog.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;

using System.IO;
using System.Text;
using System.Threading;
using System.Globalization;

using BRATEZA.UTIL;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.ConfigControl
{

	/// <summary>
	/// Class designation:
	/// <c>CTemplateExportFeature</c>
	/// <para>
	/// Characteristics/method description:
	/// This class allows the exporting of templates to a xml file.
	/// The user selects the templates to export; the export button is only
	/// enabled while at least one template is checked.
	/// The default export file name contains the current local time as a suffix
	/// and can be changed by the user.
	/// </para> 
	/// </summary>
	public class CTemplateExportFeature  :  CGeneralForm
	{
		/// <summary>
		/// Base name of the default export file; Load appends an underscore, a timestamp and
		/// ".xml", e.g. ExportedTemplates_2_..._.xml under the installation path.
		/// </summary>
		private const string DefaultFileName = "ExportedTemplates";

		private System.Windows.Forms.GroupBox m_oManageTemplates;
		/// <summary>
		/// Holds CConfigTemplateInfo objects; Export casts every checked item back to that type, so
		/// nothing else may be added.
		/// </summary>
		private System.Windows.Forms.CheckedListBox m_oAvailableTemplates;
		private System.Windows.Forms.GroupBox m_oGrp;
		private System.Windows.Forms.TextBox m_otxt_ExportTo;
		private System.Windows.Forms.Button m_obtn_browse;
		private System.Windows.Forms.Button m_obtn_SelectAll;
		private System.Windows.Forms.Button m_obtn_ClearAll;
		private System.Windows.Forms.Button m_obtn_Export;
		private System.Windows.Forms.Button m_oCancel;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Timer that regularly updates the enabled state of the export button.
		/// </summary>
		private System.Windows.Forms.Timer m_otimer;

		/// <summary>
		/// Number of templates written to the export file.
		/// </summary>
		private int m_iTemplateCount;

		/// <summary>
		/// File stream the xml export is written to.
		/// </summary>
		private FileStream  m_oFileStream;

		#region my variable declaration
		/// <summary>
		/// Looked up in the environment on every access rather than cached, so each call returns
		/// whatever object the environment holds at that moment.
		/// </summary>
		protected CDisplayMessages DisplayMessages{ get{return (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject)	;}	}
		#endregion my variable declaration

		/// <summary>
		/// Constructor
		/// </summary>
		public CTemplateExportFeature()
		{
			//
			// Required for windows form desingers support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Constructor with the environment
		/// </summary>
		/// <param name="oEnv">global environment</param>
		public CTemplateExportFeature(IEnvironment oEnv) : base(oEnv)
		{
			InitializeComponent();
			// Counter used to number the template elements. Export closes the dialog after every
			// attempt, so one dialog instance numbers only one export run.
			m_iTemplateCount = 0;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The timer was created with the components container, so disposing the container also
			// disposes the timer.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Std. gen. code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method
		/// with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CTemplateExportFeature));
            this.m_oManageTemplates = new System.Windows.Forms.GroupBox();
            this.m_oAvailableTemplates = new System.Windows.Forms.CheckedListBox();
            this.m_oGrp = new System.Windows.Forms.GroupBox();
            this.m_obtn_browse = new System.Windows.Forms.Button();
            this.m_otxt_ExportTo = new System.Windows.Forms.TextBox();
            this.m_obtn_SelectAll = new System.Windows.Forms.Button();
            this.m_obtn_ClearAll = new System.Windows.Forms.Button();
            this.m_obtn_Export = new System.Windows.Forms.Button();
            this.m_oCancel = new System.Windows.Forms.Button();
            this.m_otimer = new System.Windows.Forms.Timer(this.components);
            this.m_oManageTemplates.SuspendLayout();
            this.m_oGrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_oManageTemplates
            // 
            this.m_oManageTemplates.AccessibleDescription = ((string)(resources.GetObject("m_oManageTemplates.AccessibleDescription")));
            this.m_oManageTemplates.AccessibleName = ((string)(resources.GetObject("m_oManageTemplates.AccessibleName")));
            this.m_oManageTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oManageTemplates.Anchor")));
            this.m_oManageTemplates.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oManageTemplates.BackgroundImage")));
            this.m_oManageTemplates.Controls.Add(this.m_oAvailableTemplates);
            this.m_oManageTemplates.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oManageTemplates.Dock")));
            this.m_oManageTemplates.Enabled = ((bool)(resources.GetObject("m_oManageTemplates.Enabled")));
            this.m_oManageTemplates.Font = ((System.Drawing.Font)(resources.GetObject("m_oManageTemplates.Font")));
            this.m_oManageTemplates.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oManageTemplates.ImeMode")));
            this.m_oManageTemplates.Location = ((System.Drawing.Point)(resources.GetObject("m_oManageTemplates.Location")));
            this.m_oManageTemplates.Name = "m_oManageTemplates";
            this.m_oManageTemplates.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oManageTemplates.RightToLeft")));
            this.m_oManageTemplates.Size = ((System.Drawing.Size)(resources.GetObject("m_oManageTemplates.Size")));
            this.m_oManageTemplates.TabIndex = ((int)(resources.GetObject("m_oManageTemplates.TabIndex")));
            this.m_oManageTemplates.TabStop = false;
            this.m_oManageTemplates.Text = resources.GetString("m_oManageTemplates.Text");
            this.m_oManageTemplates.Visible = ((bool)(resources.GetObject("m_oManageTemplates.Visible")));
            // 
            // m_oAvailableTemplates
            // 
            this.m_oAvailableTemplates.AccessibleDescription = ((string)(resources.GetObject("m_oAvailableTemplates.AccessibleDescription")));
            this.m_oAvailableTemplates.AccessibleName = ((string)(resources.GetObject("m_oAvailableTemplates.AccessibleName")));
            this.m_oAvailableTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oAvailableTemplates.Anchor")));
            this.m_oAvailableTemplates.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oAvailableTemplates.BackgroundImage")));
            this.m_oAvailableTemplates.ColumnWidth = ((int)(resources.GetObject("m_oAvailableTemplates.ColumnWidth")));
            this.m_oAvailableTemplates.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oAvailableTemplates.Dock")));
            this.m_oAvailableTemplates.Enabled = ((bool)(resources.GetObject("m_oAvailableTemplates.Enabled")));
            this.m_oAvailableTemplates.Font = ((System.Drawing.Font)(resources.GetObject("m_oAvailableTemplates.Font")));
            this.m_oAvailableTemplates.HorizontalExtent = ((int)(resources.GetObject("m_oAvailableTemplates.HorizontalExtent")));
            this.m_oAvailableTemplates.HorizontalScrollbar = ((bool)(resources.GetObject("m_oAvailableTemplates.HorizontalScrollbar")));
            this.m_oAvailableTemplates.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oAvailableTemplates.ImeMode")));
            this.m_oAvailableTemplates.IntegralHeight = ((bool)(resources.GetObject("m_oAvailableTemplates.IntegralHeight")));
            this.m_oAvailableTemplates.Location = ((System.Drawing.Point)(resources.GetObject("m_oAvailableTemplates.Location")));
            this.m_oAvailableTemplates.Name = "m_oAvailableTemplates";
            this.m_oAvailableTemplates.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oAvailableTemplates.RightToLeft")));
            this.m_oAvailableTemplates.ScrollAlwaysVisible = ((bool)(resources.GetObject("m_oAvailableTemplates.ScrollAlwaysVisible")));
            this.m_oAvailableTemplates.Size = ((System.Drawing.Size)(resources.GetObject("m_oAvailableTemplates.Size")));
            this.m_oAvailableTemplates.TabIndex = ((int)(resources.GetObject("m_oAvailableTemplates.TabIndex")));
            this.m_oAvailableTemplates.Visible = ((bool)(resources.GetObject("m_oAvailableTemplates.Visible")));
            this.m_oAvailableTemplates.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_oAvailableTemplates_KeyDown);
            this.m_oAvailableTemplates.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_oAvailableTemplates_MouseDown);
            // 
            // m_oGrp
            // 
            this.m_oGrp.AccessibleDescription = ((string)(resources.GetObject("m_oGrp.AccessibleDescription")));
            this.m_oGrp.AccessibleName = ((string)(resources.GetObject("m_oGrp.AccessibleName")));
            this.m_oGrp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oGrp.Anchor")));
            this.m_oGrp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oGrp.BackgroundImage")));
            this.m_oGrp.Controls.Add(this.m_obtn_browse);
            this.m_oGrp.Controls.Add(this.m_otxt_ExportTo);
            this.m_oGrp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oGrp.Dock")));
            this.m_oGrp.Enabled = ((bool)(resources.GetObject("m_oGrp.Enabled")));
            this.m_oGrp.Font = ((System.Drawing.Font)(resources.GetObject("m_oGrp.Font")));
            this.m_oGrp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oGrp.ImeMode")));
            this.m_oGrp.Location = ((System.Drawing.Point)(resources.GetObject("m_oGrp.Location")));
            this.m_oGrp.Name = "m_oGrp";
            this.m_oGrp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oGrp.RightToLeft")));
            this.m_oGrp.Size = ((System.Drawing.Size)(resources.GetObject("m_oGrp.Size")));
            this.m_oGrp.TabIndex = ((int)(resources.GetObject("m_oGrp.TabIndex")));
            this.m_oGrp.TabStop = false;
            this.m_oGrp.Text = resources.GetString("m_oGrp.Text");
            this.m_oGrp.Visible = ((bool)(resources.GetObject("m_oGrp.Visible")));
            // 
            // m_obtn_browse
            // 
            this.m_obtn_browse.AccessibleDescription = ((string)(resources.GetObject("m_obtn_browse.AccessibleDescription")));
            this.m_obtn_browse.AccessibleName = ((string)(resources.GetObject("m_obtn_browse.AccessibleName")));
            this.m_obtn_browse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_browse.Anchor")));
            this.m_obtn_browse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_browse.BackgroundImage")));
            this.m_obtn_browse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_browse.Dock")));
            this.m_obtn_browse.Enabled = ((bool)(resources.GetObject("m_obtn_browse.Enabled")));
            this.m_obtn_browse.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_browse.FlatStyle")));
            this.m_obtn_browse.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_browse.Font")));
            this.m_obtn_browse.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_browse.Image")));
            this.m_obtn_browse.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_browse.ImageAlign")));
            this.m_obtn_browse.ImageIndex = ((int)(resources.GetObject("m_obtn_browse.ImageIndex")));
            this.m_obtn_browse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_browse.ImeMode")));
            this.m_obtn_browse.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_browse.Location")));
            this.m_obtn_browse.Name = "m_obtn_browse";
            this.m_obtn_browse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_browse.RightToLeft")));
            this.m_obtn_browse.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_browse.Size")));
            this.m_obtn_browse.TabIndex = ((int)(resources.GetObject("m_obtn_browse.TabIndex")));
            this.m_obtn_browse.Text = resources.GetString("m_obtn_browse.Text");
            this.m_obtn_browse.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_browse.TextAlign")));
            this.m_obtn_browse.Visible = ((bool)(resources.GetObject("m_obtn_browse.Visible")));
            this.m_obtn_browse.Click += new System.EventHandler(this.m_obtn_browse_Click);
            // 
            // m_otxt_ExportTo
            // 
            this.m_otxt_ExportTo.AccessibleDescription = ((string)(resources.GetObject("m_otxt_ExportTo.AccessibleDescription")));
            this.m_otxt_ExportTo.AccessibleName = ((string)(resources.GetObject("m_otxt_ExportTo.AccessibleName")));
            this.m_otxt_ExportTo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_ExportTo.Anchor")));
            this.m_otxt_ExportTo.AutoSize = ((bool)(resources.GetObject("m_otxt_ExportTo.AutoSize")));
            this.m_otxt_ExportTo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_ExportTo.BackgroundImage")));
            this.m_otxt_ExportTo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_ExportTo.Dock")));
            this.m_otxt_ExportTo.Enabled = ((bool)(resources.GetObject("m_otxt_ExportTo.Enabled")));
            this.m_otxt_ExportTo.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_ExportTo.Font")));
            this.m_otxt_ExportTo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_ExportTo.ImeMode")));
            this.m_otxt_ExportTo.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_ExportTo.Location")));
            this.m_otxt_ExportTo.MaxLength = ((int)(resources.GetObject("m_otxt_ExportTo.MaxLength")));
            this.m_otxt_ExportTo.Multiline = ((bool)(resources.GetObject("m_otxt_ExportTo.Multiline")));
            this.m_otxt_ExportTo.Name = "m_otxt_ExportTo";
            this.m_otxt_ExportTo.PasswordChar = ((char)(resources.GetObject("m_otxt_ExportTo.PasswordChar")));
            this.m_otxt_ExportTo.ReadOnly = true;
            this.m_otxt_ExportTo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_ExportTo.RightToLeft")));
            this.m_otxt_ExportTo.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_ExportTo.ScrollBars")));
            this.m_otxt_ExportTo.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_ExportTo.Size")));
            this.m_otxt_ExportTo.TabIndex = ((int)(resources.GetObject("m_otxt_ExportTo.TabIndex")));
            this.m_otxt_ExportTo.Text = resources.GetString("m_otxt_ExportTo.Text");
            this.m_otxt_ExportTo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_ExportTo.TextAlign")));
            this.m_otxt_ExportTo.Visible = ((bool)(resources.GetObject("m_otxt_ExportTo.Visible")));
            this.m_otxt_ExportTo.WordWrap = ((bool)(resources.GetObject("m_otxt_ExportTo.WordWrap")));
            // 
            // m_obtn_SelectAll
            // 
            this.m_obtn_SelectAll.AccessibleDescription = ((string)(resources.GetObject("m_obtn_SelectAll.AccessibleDescription")));
            this.m_obtn_SelectAll.AccessibleName = ((string)(resources.GetObject("m_obtn_SelectAll.AccessibleName")));
            this.m_obtn_SelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_SelectAll.Anchor")));
            this.m_obtn_SelectAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_SelectAll.BackgroundImage")));
            this.m_obtn_SelectAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_SelectAll.Dock")));
            this.m_obtn_SelectAll.Enabled = ((bool)(resources.GetObject("m_obtn_SelectAll.Enabled")));
            this.m_obtn_SelectAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_SelectAll.FlatStyle")));
            this.m_obtn_SelectAll.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_SelectAll.Font")));
            this.m_obtn_SelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_SelectAll.Image")));
            this.m_obtn_SelectAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_SelectAll.ImageAlign")));
            this.m_obtn_SelectAll.ImageIndex = ((int)(resources.GetObject("m_obtn_SelectAll.ImageIndex")));
            this.m_obtn_SelectAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_SelectAll.ImeMode")));
            this.m_obtn_SelectAll.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_SelectAll.Location")));
            this.m_obtn_SelectAll.Name = "m_obtn_SelectAll";
            this.m_obtn_SelectAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_SelectAll.RightToLeft")));
            this.m_obtn_SelectAll.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_SelectAll.Size")));
            this.m_obtn_SelectAll.TabIndex = ((int)(resources.GetObject("m_obtn_SelectAll.TabIndex")));
            this.m_obtn_SelectAll.Text = resources.GetString("m_obtn_SelectAll.Text");
            this.m_obtn_SelectAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_SelectAll.TextAlign")));
            this.m_obtn_SelectAll.Visible = ((bool)(resources.GetObject("m_obtn_SelectAll.Visible")));
            this.m_obtn_SelectAll.Click += new System.EventHandler(this.m_obtn_SelectAll_Click);
            // 
            // m_obtn_ClearAll
            // 
            this.m_obtn_ClearAll.AccessibleDescription = ((string)(resources.GetObject("m_obtn_ClearAll.AccessibleDescription")));
            this.m_obtn_ClearAll.AccessibleName = ((string)(resources.GetObject("m_obtn_ClearAll.AccessibleName")));
            this.m_obtn_ClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_ClearAll.Anchor")));
            this.m_obtn_ClearAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_ClearAll.BackgroundImage")));
            this.m_obtn_ClearAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_ClearAll.Dock")));
            this.m_obtn_ClearAll.Enabled = ((bool)(resources.GetObject("m_obtn_ClearAll.Enabled")));
            this.m_obtn_ClearAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_ClearAll.FlatStyle")));
            this.m_obtn_ClearAll.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_ClearAll.Font")));
            this.m_obtn_ClearAll.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_ClearAll.Image")));
            this.m_obtn_ClearAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_ClearAll.ImageAlign")));
            this.m_obtn_ClearAll.ImageIndex = ((int)(resources.GetObject("m_obtn_ClearAll.ImageIndex")));
            this.m_obtn_ClearAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_ClearAll.ImeMode")));
            this.m_obtn_ClearAll.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_ClearAll.Location")));
            this.m_obtn_ClearAll.Name = "m_obtn_ClearAll";
            this.m_obtn_ClearAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_ClearAll.RightToLeft")));
            this.m_obtn_ClearAll.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_ClearAll.Size")));
            this.m_obtn_ClearAll.TabIndex = ((int)(resources.GetObject("m_obtn_ClearAll.TabIndex")));
            this.m_obtn_ClearAll.Text = resources.GetString("m_obtn_ClearAll.Text");
            this.m_obtn_ClearAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_ClearAll.TextAlign")));
            this.m_obtn_ClearAll.Visible = ((bool)(resources.GetObject("m_obtn_ClearAll.Visible")));
            this.m_obtn_ClearAll.Click += new System.EventHandler(this.m_obtn_ClearAll_Click);
            // 
            // m_obtn_Export
            // 
            this.m_obtn_Export.AccessibleDescription = ((string)(resources.GetObject("m_obtn_Export.AccessibleDescription")));
            this.m_obtn_Export.AccessibleName = ((string)(resources.GetObject("m_obtn_Export.AccessibleName")));
            this.m_obtn_Export.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_Export.Anchor")));
            this.m_obtn_Export.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_Export.BackgroundImage")));
            this.m_obtn_Export.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_Export.Dock")));
            this.m_obtn_Export.Enabled = ((bool)(resources.GetObject("m_obtn_Export.Enabled")));
            this.m_obtn_Export.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_Export.FlatStyle")));
            this.m_obtn_Export.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_Export.Font")));
            this.m_obtn_Export.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_Export.Image")));
            this.m_obtn_Export.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Export.ImageAlign")));
            this.m_obtn_Export.ImageIndex = ((int)(resources.GetObject("m_obtn_Export.ImageIndex")));
            this.m_obtn_Export.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_Export.ImeMode")));
            this.m_obtn_Export.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_Export.Location")));
            this.m_obtn_Export.Name = "m_obtn_Export";
            this.m_obtn_Export.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_Export.RightToLeft")));
            this.m_obtn_Export.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_Export.Size")));
            this.m_obtn_Export.TabIndex = ((int)(resources.GetObject("m_obtn_Export.TabIndex")));
            this.m_obtn_Export.Text = resources.GetString("m_obtn_Export.Text");
            this.m_obtn_Export.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Export.TextAlign")));
            this.m_obtn_Export.Visible = ((bool)(resources.GetObject("m_obtn_Export.Visible")));
            this.m_obtn_Export.Click += new System.EventHandler(this.m_obtn_Export_Click);
            // 
            // m_oCancel
            // 
            this.m_oCancel.AccessibleDescription = ((string)(resources.GetObject("m_oCancel.AccessibleDescription")));
            this.m_oCancel.AccessibleName = ((string)(resources.GetObject("m_oCancel.AccessibleName")));
            this.m_oCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oCancel.Anchor")));
            this.m_oCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oCancel.BackgroundImage")));
            this.m_oCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_oCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oCancel.Dock")));
            this.m_oCancel.Enabled = ((bool)(resources.GetObject("m_oCancel.Enabled")));
            this.m_oCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oCancel.FlatStyle")));
            this.m_oCancel.Font = ((System.Drawing.Font)(resources.GetObject("m_oCancel.Font")));
            this.m_oCancel.Image = ((System.Drawing.Image)(resources.GetObject("m_oCancel.Image")));
            this.m_oCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oCancel.ImageAlign")));
            this.m_oCancel.ImageIndex = ((int)(resources.GetObject("m_oCancel.ImageIndex")));
            this.m_oCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oCancel.ImeMode")));
            this.m_oCancel.Location = ((System.Drawing.Point)(resources.GetObject("m_oCancel.Location")));
            this.m_oCancel.Name = "m_oCancel";
            this.m_oCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oCancel.RightToLeft")));
            this.m_oCancel.Size = ((System.Drawing.Size)(resources.GetObject("m_oCancel.Size")));
            this.m_oCancel.TabIndex = ((int)(resources.GetObject("m_oCancel.TabIndex")));
            this.m_oCancel.Text = resources.GetString("m_oCancel.Text");
            this.m_oCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oCancel.TextAlign")));
            this.m_oCancel.Visible = ((bool)(resources.GetObject("m_oCancel.Visible")));
            this.m_oCancel.Click += new System.EventHandler(this.m_oCancel_Click);
            // 
            // m_otimer
            // 
            this.m_otimer.Enabled = true;
            this.m_otimer.Interval = 500;
            this.m_otimer.Tick += new System.EventHandler(this.m_otimer_Tick);
            // 
            // CTemplateExportFeature
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.m_oCancel;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.m_oCancel);
            this.Controls.Add(this.m_obtn_Export);
            this.Controls.Add(this.m_obtn_ClearAll);
            this.Controls.Add(this.m_obtn_SelectAll);
            this.Controls.Add(this.m_oGrp);
            this.Controls.Add(this.m_oManageTemplates);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "CTemplateExportFeature";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CTemplateExportFeature_Closing);
            this.Load += new System.EventHandler(this.TemplateExportFeature_Load);
            this.m_oManageTemplates.ResumeLayout(false);
            this.m_oGrp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion Std. gen. code

		/// <summary>
		/// Runs once when the form loads: it sets the caption, proposes a timestamped target file
		/// and lists the exportable templates.
		/// </summary>
		private void TemplateExportFeature_Load(object sender, System.EventArgs e)
		{
			int i = 0;
			CXMLReadWrite oXmlIO = (CXMLReadWrite)m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite);
			SortedList oListTemplates = null;

			//Fill Export path with path
			CultureInfo	oCi=CCultureRelated.GetSpecificCulture(Thread.CurrentThread.CurrentUICulture);

			// Plain concatenation, so m_sInstallationPath must end with a directory separator. The
			// stamp is formatted with the specific UI culture, whose calendar decides the digits.
			string sExportPath = m_oEnv.m_sInstallationPath + DefaultFileName + "_" +
				DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss",oCi) + ".xml";

			this.Text = m_oEnv.m_sGeneralCaption;
			m_otxt_ExportTo.Text = sExportPath;
			// Static setting shared by every CConfigTemplateInfo while the dialog is open; Closing
			// sets it back to false.
			CConfigTemplateInfo.LongDisplayNameMode = true;

			// The list is filled by reference. Walking it with GetByIndex follows the SortedList
			// key order, which becomes the display order and therefore the export order.
			oXmlIO.GetAllTemplates(ref oListTemplates );
			for(i =0 ; i < oListTemplates.Count ; i++)
			{
				// Templates marked for internal use are never listed, so they can never be
				// exported.
				if(((CConfigTemplateInfo)oListTemplates.GetByIndex(i)).InternalUSeOnly == false)
				{
					m_oAvailableTemplates.Items.Add(oListTemplates.GetByIndex(i));
				}
			}		
		}

		/// <summary>
		/// Close raises the Closing handler, which stops the timer and resets the display name
		/// mode.
		/// </summary>
		private void m_oCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void m_obtn_SelectAll_Click(object sender, System.EventArgs e)
		{
			int i = 0;

			// On an empty list nothing is checked, and the export button keeps its current state.
			if(m_oAvailableTemplates.Items.Count > 0)
			{
				for(i = 0; i < m_oAvailableTemplates.Items.Count; i++)
				{	
					m_oAvailableTemplates.SetItemChecked(i,true);
				}
				// Set directly so the button reacts without waiting for the next timer tick.
				m_obtn_Export.Enabled = true;
			}

		}

		private void m_obtn_ClearAll_Click(object sender, System.EventArgs e)
		{
			int i = 0;
			for(i = 0; i < m_oAvailableTemplates.Items.Count; i++)
			{	
				m_oAvailableTemplates.SetItemChecked(i,false);
			}
			// Disabled unconditionally, even when the list is empty.
			m_obtn_Export.Enabled = false;
		}

		private void m_obtn_browse_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog ofd;

			// IO errors while picking or opening the file are swallowed. m_oFileStream then keeps
			// its previous value, and Export opens the text box path itself if it is still null.
			try
			{
				ofd = new SaveFileDialog();
				ofd.AddExtension = true;
				ofd.CheckPathExists=true;
				ofd.CreatePrompt = false;
				ofd.DefaultExt="xml";
				// The starting folder is derived from the full form of the current target path.
				ofd.InitialDirectory = Path.GetFullPath(m_otxt_ExportTo.Text);
				ofd.OverwritePrompt = true;
				ofd.ShowHelp = false;
				ofd.Title = m_oEnv.m_sGeneralCaption;
				ofd.ValidateNames = true;
				ofd.Filter = "XML|*.xml";
				ofd.FilterIndex = 0;
				ofd.RestoreDirectory = true;

				if(ofd.ShowDialog() == DialogResult.OK)
				{
					// OpenFile creates or opens the chosen file; export then writes to this stream
					// instead of opening the text box path itself.
					if((m_oFileStream = (FileStream)ofd.OpenFile())!= null)
					{
						m_otxt_ExportTo.Text = m_oFileStream.Name;
					}
				}
				else
				{
					//if the user Cancel
					m_oFileStream = new FileStream(m_otxt_ExportTo.Text,System.IO.FileMode.OpenOrCreate);
				}
				// Reached on both OK and Cancel, so by this point m_oFileStream usually holds an
				// open stream for Export to use.
				ofd.Dispose()	;
			}
			catch(System.IO.IOException)
			{
			}
		}

		/// <summary>
		/// Writes the opening root tag and its header children. It must come after the XML
		/// declaration and before any template element.
		/// </summary>
		private void StartRoot(StreamWriter oWriter)
		{
			// Local time as raw ticks, not a formatted date.
			string sCreationTime = System.DateTime.Now.Ticks.ToString();
			oWriter.WriteLine("<" + DefaultHeader + ">");
			oWriter.WriteLine("<creation>" + sCreationTime + "</creation>");
			// The version comes from the environment's default XML file version, not from the
			// templates themselves.
			oWriter.WriteLine("<version>" + m_oEnv.m_sDefaultXMLFileVersionNumber + "</version>");
			// Reserved
			oWriter.WriteLine("<reserved1>EMPTY</reserved1>");
			oWriter.WriteLine("<reserved2>EMPTY</reserved2>");
			oWriter.WriteLine("<reserved3>EMPTY</reserved3>");
		}

		private void EndRoot(StreamWriter oWriter)
		{
			// Must use the same DefaultHeader as StartRoot, or the root element will not match.
			oWriter.WriteLine("</" + DefaultHeader + ">");
		}

		/// <summary>
		/// Public static and not read-only, so any code that changes these names also changes the
		/// tags written by every later export.
		/// </summary>
		public static string DefaultHeader = "TEMPLATES_EXPORT_FEATURE_RPS";
		public static string Tag_Update = "update";
		public static string Tag_TEMPLATE = "TEMPLATE";
		private void StartNewTemplate(StreamWriter oWriter, CConfigTemplateInfo oTemplate)
		{
			// Same path rule as in CopyTemplate: TemplatesFullPath must end with a separator. The
			// update element holds this file's last write time in ticks.
			FileInfo file = new FileInfo(m_oEnv.TemplatesFullPath + oTemplate.RelativeFileName + ".xml");
			// Incremented before writing, so numbering starts at 1.
			m_iTemplateCount++;
			// Element names carry the running count, e.g. the third exported template is wrapped
			// in TEMPLATE3. EndTemplate reuses the same count, so it must run before the next
			// StartNewTemplate.
			oWriter.WriteLine("<" + Tag_TEMPLATE + m_iTemplateCount.ToString() + ">");
			oWriter.WriteLine("<" + Tag_Update + ">" + file.LastWriteTime.Ticks.ToString() + "</" + Tag_Update + ">");
			oWriter.WriteLine("<" + CConfigTemplateInfo.Tag_RelativeFileName + ">" + oTemplate.RelativeFileName + "</" + CConfigTemplateInfo.Tag_RelativeFileName + ">");
			// ApplicableFor is stored as its integer value, not its name.
			oWriter.WriteLine("<" + CConfigTemplateInfo.Tag_ApplicableFor + ">" + ((int)oTemplate.ApplicableFor).ToString() + "</" + CConfigTemplateInfo.Tag_ApplicableFor + ">");
			oWriter.WriteLine("<" + CConfigTemplateInfo.Tag_Description + ">" + oTemplate.Description + "</" + CConfigTemplateInfo.Tag_Description + ">");
			oWriter.WriteLine("<" + CConfigTemplateInfo.Tag_Modifier + ">" + oTemplate.Modifier + "</" + CConfigTemplateInfo.Tag_Modifier + ">");
			oWriter.WriteLine("<" + CConfigTemplateInfo.Tag_NodeNameOrNodeType + ">" + oTemplate.NodeNameOrNodeType + "</" + CConfigTemplateInfo.Tag_NodeNameOrNodeType + ">");
		}

		private void EndTemplate(StreamWriter oWriter)
		{
			oWriter.WriteLine("</" + Tag_TEMPLATE + m_iTemplateCount.ToString() + ">");
		}

		private void CopyTemplate(StreamWriter oWriter, CConfigTemplateInfo oTemplate)
		{
			// When TemplatesFullPath is null, nothing is copied, and the numbered element holds
			// only the metadata written by StartNewTemplate.
			if(m_oEnv.TemplatesFullPath != null)
			{
				string sTemplate = "";
				
				// A missing template file throws FileNotFoundException. That type derives from
				// IOException, so Export's first catch handles it.
				StreamReader reader = new StreamReader(m_oEnv.TemplatesFullPath + oTemplate.RelativeFileName + ".xml");
				// The first line of the template file is read and dropped; only the remainder is
				// embedded under the numbered element.
				sTemplate = reader.ReadLine();
				sTemplate = reader.ReadToEnd();
				reader.Close();
				// The remaining text is written verbatim between StartNewTemplate's metadata and
				// EndTemplate's closing tag.
				oWriter.WriteLine(sTemplate);
			}
		}

		private void m_obtn_Export_Click(object sender, System.EventArgs e)
		{
			// With nothing checked, the click does nothing and the dialog stays open.
			if(m_oAvailableTemplates.CheckedItems != null && m_oAvailableTemplates.CheckedItems.Count > 0)
			{
				try
				{
					int iExportedCount = 0;
					StreamWriter oWriter = null;

					// Only opens the text box path when browse has not already supplied a stream.
					if(m_oFileStream == null)
					{
						m_oFileStream = new System.IO.FileStream(m_otxt_ExportTo.Text,System.IO.FileMode.OpenOrCreate);
					}

					if(m_oFileStream != null)
					{
						// Closing this writer also closes the underlying FileStream.
						oWriter = new StreamWriter(m_oFileStream);
					}

					//prepare the file
					string read  = "UTF-8" ;
					// StreamWriter without an explicit encoding writes UTF-8, which is what this
					// declaration names.
					string sLine  = "<?xml version=\"1.0\" encoding=\"" + read  + "\" ?>";
					oWriter.WriteLine( sLine);

					//Display here
					DisplayMessages.DisplaySpecialMessage(0);

					//Root Element
					StartRoot(oWriter);

					//then all the templates
					if(m_oAvailableTemplates.CheckedItems != null)
					{
						// Templates are written in the list's checked order. Each one goes through
						// start, copy and end before the next begins, because all three rely on
						// m_iTemplateCount.
						foreach ( CConfigTemplateInfo oTemplate in m_oAvailableTemplates.CheckedItems)
						{
							StartNewTemplate(oWriter, oTemplate);
							CopyTemplate(oWriter, oTemplate);
							EndTemplate(oWriter);
							iExportedCount++;
						}
					}

					EndRoot(oWriter);

					//Close the file, everything is done
					oWriter.Flush();
					oWriter.Close();
					oWriter = null;
				
					//display anyway
					DisplayMessages.EndSpecialMessage();
					// The resource text is followed by the count of templates written; e.g. three
					// checked templates give the text plus " 3".
					CMessageBox.Show(m_oEnv.GetResource(93645) + " " + iExportedCount.ToString(),
									 m_oEnv.m_sGeneralCaption,MessageBoxButtons.OK,MessageBoxIcon.Information);

					if(m_oFileStream != null)
					{
						m_oFileStream.Close();
					}
				}
				catch(System.IO.IOException)
				{
					// Both catch blocks react the same way: they end the progress message and show
					// the same error resource.
					DisplayMessages.EndSpecialMessage();
					CMessageBox.Show(m_oEnv.GetResource(10460),
									   m_oEnv.m_sGeneralCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				catch(Exception)
				{
					DisplayMessages.EndSpecialMessage();
					CMessageBox.Show(m_oEnv.GetResource(10460),
									   m_oEnv.m_sGeneralCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}

				// The dialog closes after every attempt, successful or not. Closing also ends the
				// special message.
				Close();
			}
		}

		/// <summary>
		/// Enables export only while at least one item is checked. The key and timer handlers call
		/// this with null arguments, so it must not use sender or e.
		/// </summary>
		private void m_oAvailableTemplates_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(m_oAvailableTemplates.CheckedItems != null && m_oAvailableTemplates.CheckedItems.Count > 0)
			{	
				m_obtn_Export.Enabled = true;
			}
			else
			{
				m_obtn_Export.Enabled = false;
			}
		}

		private void m_oAvailableTemplates_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Reuses the mouse handler's check. The state read here may lag the keystroke, and the
			// timer catches up.
			m_oAvailableTemplates_MouseDown(null, null);
		}

		/// <summary>
		/// Runs on every close path: Cancel, the close box, and the Close call at the end of
		/// Export.
		/// </summary>
		private void CTemplateExportFeature_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Stopped first so no tick runs against controls that are being torn down.
				m_otimer.Enabled = false ;
			}
			catch( Exception )
			{
			}
			//reset the long display name mode
			CConfigTemplateInfo.LongDisplayNameMode = false;
			// Called even when no special message was started, e.g. after Cancel without an
			// export.
			DisplayMessages.EndSpecialMessage();
		}

		/// <summary>
		/// Re-evaluates the export button every 500 ms, so it follows the checked items even when a
		/// check changes after the mouse or key event was already handled.
		/// </summary>
		private void m_otimer_Tick(object sender, System.EventArgs e)
		{
			m_oAvailableTemplates_MouseDown(null, null);
		}
	}
}
