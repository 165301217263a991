/*
 * Supplies a fixed-size base form for the archive dialogs that restyles the buttons in its control
 * tree when it loads. On Load, AssignControlStyle walks the form's controls and recurses into each
 * control's children, so buttons inside panels or group boxes are reached too. Buttons whose names
 * mention help, cancel or close get the secondary background image, and the rest get the primary
 * one; both images come from the global settings. Derived dialogs need no call of their own,
 * because the Load handler is wired in the base designer code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RAMV.GlobalSettings;
using BRATEZA.DataStorage;


namespace BRATEZA.Archive
{
	/// <summary>
	/// Summary description for ArchiveBaseDialog.
	/// </summary>
	public class ArchiveBaseDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        protected COperatorData m_oLoggedInOperatorData;
		public ArchiveBaseDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArchiveBaseDialog));
            this.SuspendLayout();
            // 
            // ArchiveBaseDialog
            // 
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ArchiveBaseDialog";
            this.Load += new System.EventHandler(this.ArchiveBaseDialog_Load);
            this.ResumeLayout(false);
		}
		#endregion
        /// <summary>
        /// Walks one control collection by index. A null collection does nothing, and the recursion
        /// at the end of each pass handles nested containers.
        /// </summary>
        protected void AssignControlStyle(Control.ControlCollection oControlCollection)
        {
            if (oControlCollection != null)
            {
                for (int i = 0; i < oControlCollection.Count; i++)
                {
                    // The outer try swallows a failure on one control so that the remaining
                    // siblings are still visited.
                    try
                    {
                        Control ctrl = oControlCollection[i];

                        if (ctrl != null)
                        {
                            // The inner try is kept separate so that a failure while styling a
                            // button still lets the recursion into that control's children run.
                            try
                            {
                                if (ctrl is System.Windows.Forms.Button)
                                {
                                 
									// The form's own background is set to white as soon as any
									// button is found in the tree.
									this.BackColor = System.Drawing.Color.White;
                                    // Names are lower-cased before matching. For example,
                                    // "btnCancel" becomes "btncancel", contains "cancel" and takes
                                    // the secondary style, while "btnOK" takes the primary one.
                                    if (!ctrl.Name.ToLower().Contains("help") && !ctrl.Name.ToLower().Contains("cancel") && !ctrl.Name.ToLower().Contains("close"))
                                    {


                                        Image img = CGlobalSettings.GetbtnBackGround(ButtonType.PRIMARYBUTTON);
                                        // If the settings return no image, the button keeps its
                                        // designer look; text colour and flat style change only
                                        // together with the image.
                                        if (img != null)
                                        {
                                            ctrl.BackgroundImage = img;
                                            ctrl.BackgroundImageLayout = ImageLayout.Stretch;
                                            ctrl.ForeColor = SystemColors.ControlLightLight;
                                            (ctrl as Button).FlatStyle = FlatStyle.Popup;
                                        }
                                    }
                                    else
                                    {
                                        Image img = CGlobalSettings.GetbtnBackGround(ButtonType.SECONDRYBUTTON);
                                        if (img != null)
                                        {
                                            ctrl.BackgroundImage = img;
											ctrl.BackgroundImageLayout = ImageLayout.Stretch;
                                            ctrl.ForeColor = SystemColors.ControlText;
                                            (ctrl as Button).FlatStyle = FlatStyle.Popup;
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }

                            #region Recursively assign style to all controls in the form
                            // Every non-null control is descended into, button or not, since
                            // containers hold buttons of their own.
                            if (ctrl.Controls != null)
                                this.AssignControlStyle(ctrl.Controls);
                            #endregion
                        }
                    }
                    catch (Exception) { }
                }
            }
        }
        /// <summary>
        /// Runs once at load, so controls added to the form later are not styled unless
        /// AssignControlStyle is called again.
        /// </summary>
        protected void ArchiveBaseDialog_Load(object sender, EventArgs e)
        {
            this.AssignControlStyle(this.Controls);
        }
    }
}
