/*
 * A Windows Forms tool for converting XML configuration files between schema versions through a
 * TrafoValidate XMLValidate object. Opening a file asks the validator to inspect it and detect its
 * schema version. The user then converts the file either in place or into a copy in a
 * subdirectory. The convert buttons are enabled only after a successful inspection and disabled
 * again whenever the path text changes. The SelectedIndexChanged handlers copy the combo box
 * choices into fields that the conversion calls read. Every result and error message is gathered
 * in logTextString and shown in logText, and any exception from the validator is sent to
 * TValidateLoadError.
 */
namespace VConvert
{
    using System;
    using System.Collections.Specialized;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;
    using TrafoValidate;


    /// <summary>
    /// Main window. It owns the validator instance and all of the selection state shared by the
    /// event handlers.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox xmlPath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxTo;
        /// <summary>
        /// These three collections are bound as combo box DataSources, and the handlers look up
        /// SelectedIndex in them, so each one must stay the same collection that its combo box
        /// displays.
        /// </summary>
        private System.Collections.Specialized.StringCollection toVerStrings;
        private System.Collections.Specialized.StringCollection fromVerStrings;
        private System.Collections.Specialized.StringCollection languages;
        /// <summary>
        /// These three fields are written only by the SelectedIndexChanged handlers and passed
        /// as-is to the validator calls.
        /// </summary>
        private string selToVerString;
        private string selFromVerString;
        private string selLanguage;
        private string selXMLPath;
        /// <summary>
        /// Message text shown in logText. Some result paths replace it, while failure paths in the
        /// in-place conversion and TValidateLoadError append to it.
        /// </summary>
        private string logTextString;
        /// <summary>
        /// Receives the detected schema version from RpsInspect through its ref parameter.
        /// </summary>
        private string fromVerStr;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox logText;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Button CloseBtn;
        private System.Windows.Forms.Button OpenBtn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox fromVersion;
        private System.Windows.Forms.Button ConvertBtn;
        private System.Windows.Forms.Button ConvertToBtn;
        private System.Windows.Forms.ComboBox comboBoxFrom;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox language;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox VersionTxt;
        private TrafoValidate.XMLValidate tvalidate;

        /// <summary>
        /// Shared handler for validator exceptions. It resets the detected version to N/A and adds
        /// the "ERROR: " prefix only when the log is empty. Otherwise it appends RpsLastErrorText
        /// directly to whatever text is already there, then redisplays the log.
        /// </summary>
        public void TValidateLoadError()
        {
            this.fromVersion.Text = "N/A";
            this.fromVersion.Refresh();
            if (this.logTextString.Length == 0)
            {
                this.logTextString = "ERROR: ";
            }
            this.logTextString = this.logTextString + this.tvalidate.RpsLastErrorText;
            this.logText.Text = this.logTextString;
            this.logText.Refresh();
        }
        /// <summary>
        /// Creates the validator before building any controls. If creation throws, the constructor
        /// reports it, requests exit and returns before InitializeComponent, so no fields are set
        /// up.
        /// </summary>
        public Form1()
        {
			SchemaVersions versions;
			try
            {
                tvalidate = new XMLValidateClass();
            }
			catch( Exception ex )
			{
				MessageBox.Show( "Error creating instance of TrafoValidate::XMLValidateClass\r\n(" + ex.Message + ")", "VConvert" );
				Application.Exit();
				return;
			}

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Both collections exist before the file is read, so the built-in fallback lists below
            // have a target to add to.
            this.fromVerStrings = new StringCollection();
            this.toVerStrings = new StringCollection();

			versions = null;

			try
			{
				// Any exception from reading or deserializing the file is caught here, and
				// versions stays null so the built-in lists are used.
				versions = Form1.ReadVersionsFromFile( "VConvert.xml" );
			}
			catch( Exception ex )
			{
				MessageBox.Show( "Error reading VConvert.xml\r\n(" + ex.Message + ")\r\n" + "Using predefined values", "VConvert" );
			}

			if( versions != null )
			{
				// A successfully read file replaces both collections outright. A file that lists
				// no versions therefore leaves the combo boxes empty.
				this.toVerStrings   = versions.ToItems;
				this.fromVerStrings = versions.FromItems;
			}
			else
			{
				// The "from" list starts with an N/A entry and then lists the versions newest
				// first. The "to" list repeats the same versions without N/A.
				this.fromVerStrings.Add("N/A");
				this.fromVerStrings.Add("2.10.0");
				this.fromVerStrings.Add("2.9.2");
				this.fromVerStrings.Add("2.9.1");
                this.fromVerStrings.Add("2.9.0");
                this.fromVerStrings.Add("2.8.4");
				this.fromVerStrings.Add("2.8.3");
				this.fromVerStrings.Add("2.8.2");
				this.fromVerStrings.Add("2.8.1");
                this.fromVerStrings.Add("2.7.2");
                this.fromVerStrings.Add("2.7.1");
                this.fromVerStrings.Add("2.7.0");
                this.fromVerStrings.Add("2.5.2");
                this.fromVerStrings.Add("2.5.1");
                this.fromVerStrings.Add("2.1.1");
                this.fromVerStrings.Add("2.0.8");
                this.fromVerStrings.Add("1.3.0");
                this.fromVerStrings.Add("1.2.0");
                this.fromVerStrings.Add("1.1.0");

                this.toVerStrings.Add("2.10.0");
                this.toVerStrings.Add("2.9.2");
                this.toVerStrings.Add("2.9.1");
                this.toVerStrings.Add("2.9.0");
                this.toVerStrings.Add("2.8.4");
                this.toVerStrings.Add("2.8.3");
                this.toVerStrings.Add("2.8.2");
                this.toVerStrings.Add("2.8.1");
                this.toVerStrings.Add("2.7.2");
                this.toVerStrings.Add("2.7.1");
                this.toVerStrings.Add("2.7.0");
                this.toVerStrings.Add("2.5.2");
                this.toVerStrings.Add("2.5.1");
                this.toVerStrings.Add("2.1.1");
                this.toVerStrings.Add("2.0.8");
                this.toVerStrings.Add("1.3.0");
                this.toVerStrings.Add("1.2.0");
                this.toVerStrings.Add("1.1.0");				
			}
			
			// Binding happens only after one of the two sources has filled the collections.
			this.comboBoxFrom.DataSource = this.fromVerStrings;
			this.comboBoxTo.DataSource   = this.toVerStrings;

			this.languages = new StringCollection();
			this.languages.Add("de");
			this.languages.Add("en");
			this.languages.Add("cs");
			this.languages.Add("ro");
			this.languages.Add("el");
			this.languages.Add("es");
			this.languages.Add("fr");
			this.languages.Add("hu");
			this.languages.Add("it");
			this.languages.Add("nl");
			this.languages.Add("pl");
			this.languages.Add("pt");
			this.languages.Add("ru");
			this.languages.Add("tr");

            this.language.DataSource = this.languages;

            // These start out empty rather than null, so the Length check and string concatenation
            // in the handlers work on first use.
            this.selXMLPath = "";
			this.logTextString = "";
			this.fromVerStr = "";

			// Shows this application's own ProductVersion, not a schema version.
			this.VersionTxt.Text = ProductVersion.ToString();
		}
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager	resources;

			resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));

            this.label1 = new System.Windows.Forms.Label();
			this.xmlPath = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxTo = new System.Windows.Forms.ComboBox();
			this.ConvertBtn = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.logText = new System.Windows.Forms.TextBox();
			this.CloseBtn = new System.Windows.Forms.Button();
			this.OpenBtn = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.fromVersion = new System.Windows.Forms.TextBox();
			this.ConvertToBtn = new System.Windows.Forms.Button();
			this.comboBoxFrom = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.language = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.VersionTxt = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(192, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "XML file to convert";
			// 
			// xmlPath
			// 
			this.xmlPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.xmlPath.Location = new System.Drawing.Point(80, 40);
			this.xmlPath.Name = "xmlPath";
			this.xmlPath.ReadOnly = true;
			this.xmlPath.Size = new System.Drawing.Size(264, 20);
			this.xmlPath.TabIndex = 1;
			this.xmlPath.TextChanged += new System.EventHandler(this.xmlPath_TextChanged);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Location = new System.Drawing.Point(192, 116);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(152, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Schema Version to convert to";
			// 
			// comboBoxTo
			// 
			this.comboBoxTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxTo.Location = new System.Drawing.Point(200, 136);
			this.comboBoxTo.Name = "comboBoxTo";
			this.comboBoxTo.Size = new System.Drawing.Size(144, 21);
			this.comboBoxTo.TabIndex = 3;
			this.comboBoxTo.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// ConvertBtn
			// 
			this.ConvertBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ConvertBtn.Enabled = false;
			this.ConvertBtn.Location = new System.Drawing.Point(16, 177);
			this.ConvertBtn.Name = "ConvertBtn";
			this.ConvertBtn.Size = new System.Drawing.Size(144, 23);
			this.ConvertBtn.TabIndex = 4;
			this.ConvertBtn.Text = "Convert";
			this.ConvertBtn.Click += new System.EventHandler(this.ConvertToBtn_Click);
			// 
			// logText
			// 
			this.logText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.logText.Location = new System.Drawing.Point(16, 265);
			this.logText.Multiline = true;
			this.logText.Name = "logText";
			this.logText.ReadOnly = true;
			this.logText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.logText.Size = new System.Drawing.Size(328, 88);
			this.logText.TabIndex = 6;
			this.logText.TabStop = false;
			// 
			// CloseBtn
			// 
			this.CloseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.CloseBtn.Location = new System.Drawing.Point(200, 177);
			this.CloseBtn.Name = "CloseBtn";
			this.CloseBtn.Size = new System.Drawing.Size(144, 23);
			this.CloseBtn.TabIndex = 5;
			this.CloseBtn.Text = "Close";
			this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
			// 
			// OpenBtn
			// 
			this.OpenBtn.Location = new System.Drawing.Point(16, 38);
			this.OpenBtn.Name = "OpenBtn";
			this.OpenBtn.Size = new System.Drawing.Size(56, 24);
			this.OpenBtn.TabIndex = 2;
			this.OpenBtn.Text = "Open";
			this.OpenBtn.Click += new System.EventHandler(this.OpenBtn_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(120, 16);
			this.label3.TabIndex = 7;
			this.label3.Text = "Schema Version found";
			// 
			// fromVersion
			// 
			this.fromVersion.Location = new System.Drawing.Point(16, 91);
			this.fromVersion.Name = "fromVersion";
			this.fromVersion.ReadOnly = true;
			this.fromVersion.Size = new System.Drawing.Size(104, 20);
			this.fromVersion.TabIndex = 8;
			this.fromVersion.Text = "N/A";
			// 
			// ConvertToBtn
			// 
			this.ConvertToBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ConvertToBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ConvertToBtn.Enabled = false;
			this.ConvertToBtn.Location = new System.Drawing.Point(16, 215);
			this.ConvertToBtn.Name = "ConvertToBtn";
			this.ConvertToBtn.Size = new System.Drawing.Size(328, 23);
			this.ConvertToBtn.TabIndex = 9;
			this.ConvertToBtn.Text = "Convert to Subdirectory";
			this.ConvertToBtn.Click += new System.EventHandler(this.ConvertToBtn_Click_1);
			// 
			// comboBoxFrom
			// 
			this.comboBoxFrom.Location = new System.Drawing.Point(16, 136);
			this.comboBoxFrom.Name = "comboBoxFrom";
			this.comboBoxFrom.Size = new System.Drawing.Size(144, 21);
			this.comboBoxFrom.TabIndex = 11;
			this.comboBoxFrom.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 116);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(170, 16);
			this.label4.TabIndex = 10;
			this.label4.Text = "Schema Version to convert from";
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(200, 72);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(55, 13);
			this.label5.TabIndex = 12;
			this.label5.Text = "Language";
			// 
			// language
			// 
			this.language.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.language.FormattingEnabled = true;
			this.language.Location = new System.Drawing.Point(200, 91);
			this.language.Name = "language";
			this.language.Size = new System.Drawing.Size(121, 21);
			this.language.TabIndex = 13;
			this.language.SelectedIndexChanged += new System.EventHandler(this.language_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(16, 370);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(45, 13);
			this.label6.TabIndex = 14;
			this.label6.Text = "Version ";
			// 
			// VersionTxt
			// 
			this.VersionTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.VersionTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.VersionTxt.Location = new System.Drawing.Point(76, 370);
			this.VersionTxt.Name = "VersionTxt";
			this.VersionTxt.ReadOnly = true;
			this.VersionTxt.Size = new System.Drawing.Size(60, 13);
			this.VersionTxt.TabIndex = 15;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(360, 398);
			this.Controls.Add(this.VersionTxt);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.language);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.comboBoxFrom);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.ConvertToBtn);
			this.Controls.Add(this.fromVersion);
			this.Controls.Add(this.xmlPath);
			this.Controls.Add(this.logText);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.OpenBtn);
			this.Controls.Add(this.CloseBtn);
			this.Controls.Add(this.ConvertBtn);
			this.Controls.Add(this.comboBoxTo);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(376, 436);
			this.Name = "Form1";
			this.Text = "RPS Configuration Converter";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
        #endregion

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread()]
        static void Main() 
        {
            Application.Run(new Form1());
        }

        /// <summary>
        /// xmlPath is read-only, so this handler fires only when code sets the text, such as in
        /// OpenBtn_Click. There it disables both buttons just before a successful inspection
        /// re-enables them.
        /// </summary>
        private void xmlPath_TextChanged(object sender, System.EventArgs e)
        {
			this.selXMLPath = this.xmlPath.Text;
			ConvertBtn.Enabled = false;
			ConvertToBtn.Enabled = false;
		}

        /// <summary>
        /// Converts the chosen index into a version string for RpsConvert and RpsConvertTo.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
			int index;
			index = this.comboBoxTo.SelectedIndex;
			this.selToVerString = this.toVerStrings[index];
        }

        private void comboBox2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
			int index;
			index = this.comboBoxFrom.SelectedIndex;
			this.selFromVerString = this.fromVerStrings[index];
		}

        /// <summary>
        /// Handles the Convert button by converting the file in place with RpsConvert. It maps each
        /// result code to a log prefix: FAILURE appends the error to the existing log, NO_TRIGGER
        /// uses RpsLastErrorText, and SUCCESS, WARNING and ERROR append RpsLocalizedMessage in the
        /// selected language.
        /// </summary>
        private void ConvertToBtn_Click(object sender, System.EventArgs e)
        {
			ResultCode ret;

			try
			{
				ret = tvalidate.RpsConvert(this.selXMLPath, this.selFromVerString, this.selToVerString);
			}
			catch
			{
				TValidateLoadError();
				return;
			}

			
			// This branch appends without resetting the log, so repeated failures pile up in
			// logText.
			if (ret == TrafoValidate.ResultCode.RESULT_FAILURE)
			{
				this.fromVersion.Text = "N/A";
				try
				{
					this.logTextString = this.logTextString + tvalidate.RpsLastErrorText;
				}
				catch
				{
					TValidateLoadError();
					return;
				}
			}
			else if (ret == TrafoValidate.ResultCode.RESULT_NO_TRIGGER)
			{
				this.fromVersion.Text = "N/A";
				this.logTextString = "NO TRIGGER: ";
				try
				{
					this.logTextString = this.logTextString + tvalidate.RpsLastErrorText;
				}
				catch
				{
					TValidateLoadError();
					return;
				}
			}
			else if (ret == TrafoValidate.ResultCode.RESULT_SUCCESS)
			{
				this.logTextString = "Result success: ";

				try
				{
					this.logTextString = this.logTextString + tvalidate.RpsLocalizedMessage(this.selLanguage);
				}
				catch
				{
					TValidateLoadError();
					return;
				}
			}
			else if (ret == TrafoValidate.ResultCode.RESULT_WARNING)
			{
				this.logTextString = "Result warning: ";

				try
				{
					this.logTextString = this.logTextString + tvalidate.RpsLocalizedMessage(this.selLanguage);
				}
				catch
				{
					TValidateLoadError();
					return;
				}
			}				
			else if (ret == TrafoValidate.ResultCode.RESULT_ERROR)
			{
				this.logTextString = "Result error: ";

				try
				{
					this.logTextString = this.logTextString + tvalidate.RpsLocalizedMessage(this.selLanguage);
				}
				catch
				{
					TValidateLoadError();
					return;
				}
			}

			// A result code that matches none of the branches leaves logTextString unchanged, but
			// it is still redisplayed.
			this.logText.Text = this.logTextString;
			this.logText.Refresh();
		}

        private void CloseBtn_Click(object sender, System.EventArgs e)
        {
            Application.Exit();
		}

        /// <summary>
        /// After the user confirms a file, the method stores the path and asks the validator to
        /// detect the file's schema version. The outcome decides whether conversion is allowed.
        /// </summary>
        private void OpenBtn_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

			openFileDialog1.Filter = "RPS configuration files (*.xml)|*.xml";
			openFileDialog1.FilterIndex = 1;
			openFileDialog1.Title = "Open RPS Configuration Files";
			openFileDialog1.RestoreDirectory = true ;

			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.selXMLPath = openFileDialog1.FileName;
				this.xmlPath.Text = this.selXMLPath;
				this.xmlPath.Refresh();

				ResultCode ret;

				try
				{
					// RpsInspect writes the detected version into fromVerStr. Assigning it to
					// SelectedItem then preselects the matching "from" entry, which routes through
					// comboBox2_SelectedIndexChanged into selFromVerString.
					ret = tvalidate.RpsInspect(this.selXMLPath, ref this.fromVerStr);
					this.comboBoxFrom.SelectedItem = this.fromVerStr;
				}
				catch
				{
					TValidateLoadError();
					return;
				}

				// Only a successful inspection enables conversion, and it also clears any earlier
				// log text.
				if (ret == ResultCode.RESULT_SUCCESS)
				{
					this.fromVersion.Text = this.fromVerStr;
					this.fromVersion.Refresh();
					ConvertBtn.Enabled = true;
					ConvertToBtn.Enabled = true;
					this.logTextString = "";
				}
				else
				{
					this.fromVersion.Text = "N/A";
					this.fromVersion.Refresh();
					this.logTextString = "FAILURE: ";
					// This path reads lastErrorText rather than RpsLastErrorText and replaces the
					// log with a FAILURE message.
					this.logTextString = this.logTextString + tvalidate.lastErrorText;
				}

				this.logText.Text = this.logTextString;
				this.logText.Refresh();
			}
		}

		/// <summary>
		/// Handles the subdirectory button by converting into a copy named after the source file,
		/// inside a folder named after the source file. The copy is placed next to the original,
		/// and RpsConvertTo receives the derived output path.
		/// </summary>
		private void ConvertToBtn_Click_1(object sender, System.EventArgs e)
		{
			string	filepath, basename, extension, outfile;
			int		index, dotIndex;
			ResultCode ret;

			filepath = "";
			basename = "";
			extension = "";
			outfile = "";

			// Derives the subdirectory target from the selected path. For example,
			// C:\cfg\plant.xml gives filepath plant.xml, basename plant and extension .xml, so
			// outfile is C:\cfg\plant\plant.xml. Without a directory separator in the path or a dot in the
			// file name, the method returns without converting or logging.
			index = selXMLPath.LastIndexOf( System.IO.Path.DirectorySeparatorChar );
			if( index > -1 )
			{
				filepath = selXMLPath.Substring( index + 1 );
				dotIndex = filepath.LastIndexOf(  "." );

				if( dotIndex > -1 )
				{
					basename = filepath.Substring(  0, dotIndex );
					extension = filepath.Substring( dotIndex );
				}
				else
					return;

				// The prefix keeps its trailing separator, so appending the base name produces the
				// new folder inside the source file's directory.
				outfile = selXMLPath.Substring(  0, index + 1 );

				outfile = outfile + basename;
				outfile = outfile + System.IO.Path.DirectorySeparatorChar;
				outfile = outfile + basename;
				outfile = outfile + extension;
			}
			else
				return;

			try
			{
				// This passes selFromVerString, the version picked in comboBoxFrom, as in-place
				// conversion does.
				ret = tvalidate.RpsConvertTo(this.selXMLPath, this.selFromVerString, this.selToVerString, outfile);
			}
			catch
			{
				TValidateLoadError();
				return;
			}

			// The result handling matches in-place conversion, except that FAILURE resets the log
			// to "ERROR: " before appending the error text.
			if (ret == ResultCode.RESULT_FAILURE)
			{
				this.fromVersion.Text = "N/A";
				this.logTextString = "ERROR: ";
				try
				{
					this.logTextString = logTextString + tvalidate.RpsLastErrorText;
				}
				catch
				{
					TValidateLoadError();
					return;
				}
			}
			else if (ret == ResultCode.RESULT_NO_TRIGGER)
			{
				this.fromVersion.Text = "N/A";
				this.logTextString = "NO TRIGGER: ";
				try
				{
					this.logTextString = this.logTextString + tvalidate.RpsLastErrorText;
				}
				catch
				{
					TValidateLoadError();
					return;
				}
			}
			else if (ret == ResultCode.RESULT_SUCCESS)
			{
				this.logTextString = "Result success: ";

				try
				{
					this.logTextString = this.logTextString + tvalidate.RpsLocalizedMessage(this.selLanguage);
				}
				catch
				{
					TValidateLoadError();
					return;
				}
			}
			else if (ret == ResultCode.RESULT_WARNING)
			{
				this.logTextString = "Result warning: ";

				try
				{
					this.logTextString = this.logTextString + tvalidate.RpsLocalizedMessage(this.selLanguage);
				}
				catch
				{
					TValidateLoadError();
					return;
				}
			}				
			else if (ret == ResultCode.RESULT_ERROR)
			{
				this.logTextString = "Result error: ";

				try
				{
					this.logTextString = this.logTextString + tvalidate.RpsLocalizedMessage(this.selLanguage);
				}
				catch
				{
					TValidateLoadError();
					return;
				}
			}

			this.logText.Text = this.logTextString;
			this.logText.Refresh();
		}

		/// <summary>
		/// Stores the language code that RpsLocalizedMessage receives after a conversion.
		/// </summary>
		private void language_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int index;
			index = language.SelectedIndex;
			selLanguage = languages[index];
		}

		/// <summary>
		/// Deserializes SchemaVersions from the named file. Setting XmlResolver to null stops the
		/// reader from resolving external resources the document references. Exceptions propagate
		/// to the constructor, which falls back to the built-in lists.
		/// </summary>
		private static SchemaVersions ReadVersionsFromFile(string fileName)
		{
			SchemaVersions  versions;
			
			versions = null;

			XmlTextReader xmlReader = new XmlTextReader(fileName);
			if (xmlReader != null)
			{
				xmlReader.XmlResolver = null;
				XmlSerializer serializer = new XmlSerializer(typeof(SchemaVersions));
				versions = (SchemaVersions)serializer.Deserialize(xmlReader);
				xmlReader.Close();
			}

			return versions;
		}
	}

	/// <summary>
	/// Maps the version configuration file, whose root VConvert holds FromVersions with FromVersion
	/// items and ToVersions with ToVersion items. For example,
	/// &lt;VConvert&gt;&lt;FromVersions&gt;&lt;FromVersion&gt;2.9.2&lt;/FromVersion&gt;&lt;/FromVersions&gt;&lt;/VConvert&gt;
	/// yields FromItems = {"2.9.2"}.
	/// </summary>
	[XmlRoot("VConvert")]
	public class SchemaVersions
	{
		private StringCollection fromItems;
		private StringCollection toItems;
        
        /// <summary>
        /// Both collections are created up front, so a document that lacks one of the two arrays
        /// still produces an empty, non-null collection.
        /// </summary>
        public SchemaVersions()
        {
            FromItems = new StringCollection();
            ToItems = new StringCollection();
        }

        [XmlArray("FromVersions")]
		[XmlArrayItem(ElementName="FromVersion", IsNullable=false)]
        public StringCollection FromItems
        {
            get {return fromItems;}
            set {fromItems = value;}
        }

        [XmlArray("ToVersions")]
		[XmlArrayItem(ElementName="ToVersion", IsNullable=false)]
        public StringCollection ToItems
        {
            get {return toItems;}
            set {toItems = value;}
        }

	}
}
