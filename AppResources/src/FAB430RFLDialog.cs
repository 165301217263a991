/*
 * Builds a fixed dialog whose controls take their properties from resources. InitializeComponent
 * creates every control and suspends layout on the form and each group box. A
 * ComponentResourceManager then applies each control's resources under a key equal to its field
 * name, with "$this" for the form. Children are nested into their group boxes, the top-level
 * controls are added to the form, and layout is resumed. No event handlers are wired here, and
 * besides resources only Name and TabStop are set.
 */
using System.Windows.Forms;

namespace AppResources
{
    /// <summary>
    /// Form whose controls take their text, position, size and other properties from this type's
    /// localized resources, looked up by the key string passed to each ApplyResources call.
    /// </summary>
    public class FAB430RFLDialog : System.Windows.Forms.Form
    {
        #region Private Member Variables

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null unless other code adds
        /// components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Group boxes only hold fields and have TabStop off, so tabbing goes straight to their
        /// children.
        /// </summary>
        private System.Windows.Forms.GroupBox m_ogrp_dependencies;
        /// <summary>
        /// These four controls are children of m_ogrp_dependencies, so they move and hide with it.
        /// </summary>
        private System.Windows.Forms.TextBox m_otxti_rr62459;
        private System.Windows.Forms.CheckBox m_ochk_ANDZONING;
        private System.Windows.Forms.CheckBox m_ochk_rr62458;
        private System.Windows.Forms.CheckBox m_ochk_rr20094;

        private System.Windows.Forms.GroupBox m_ogrp_rr20059;
        /// <summary>
        /// InitializeComponent adds no items to this or any other combo box in the dialog.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ocmb_rr20059;

        /// <summary>
        /// The Address group holds two label and text box pairs; it is the only group with labels
        /// and text boxes together.
        /// </summary>
        private System.Windows.Forms.GroupBox m_ogrp_Address;
        private System.Windows.Forms.TextBox m_otxti_rr20012;
        private System.Windows.Forms.Label m_olbl_rr20012;
        private System.Windows.Forms.TextBox m_otxti_rr20005;
        private System.Windows.Forms.Label m_olbl_rr20005;

        private System.Windows.Forms.GroupBox m_ogrp_allowed_administration;
        private System.Windows.Forms.CheckBox m_ochk_rr20079;
        private System.Windows.Forms.CheckBox m_ochk_rr20077;

        /// <summary>
        /// These two labels are added straight to the form rather than into a group box.
        /// </summary>
        private System.Windows.Forms.Label m_olbl_SerialNumber;
        private System.Windows.Forms.Label m_olbl_Serial;
        private System.Windows.Forms.GroupBox m_ogrp_rr20011;
        /// <summary>
        /// TabStop is off for this box, so keyboard tabbing skips it.
        /// </summary>
        private System.Windows.Forms.TextBox m_otxti_rr20011;

        /// <summary>
        /// Each of these single-child groups wraps one combo box and gets only ResumeLayout(false),
        /// with no PerformLayout call.
        /// </summary>
        private System.Windows.Forms.GroupBox m_ogrp_rr20075;
        private System.Windows.Forms.ComboBox m_ocmb_rr20075;

        private System.Windows.Forms.GroupBox m_ogrp_rr20031;
        private System.Windows.Forms.ComboBox m_ocmb_rr20031;

        private System.Windows.Forms.GroupBox m_ogrp_rr20076;
        private System.Windows.Forms.ComboBox m_ocmb_rr20076;

        private System.Windows.Forms.GroupBox m_ogrp_rr91615;
        private System.Windows.Forms.ComboBox m_ocmb_rr91615;

        private System.Windows.Forms.GroupBox m_ogrp_rr91614;
        private System.Windows.Forms.ComboBox m_ocmb_rr91614;

        /// <summary>
        /// Groups holding a text box are the only ones that get PerformLayout after
        /// ResumeLayout(false); the others just resume.
        /// </summary>
        private System.Windows.Forms.GroupBox m_ogrp_rr20003;
        private System.Windows.Forms.TextBox m_otxt_rr20003;

        private System.Windows.Forms.GroupBox m_ogrp_Alarm_verification;
        private System.Windows.Forms.Label m_olbl_seconds;
        private System.Windows.Forms.TextBox m_otxti_rr62461;
        private System.Windows.Forms.Label m_olbl_rr62461;
        private System.Windows.Forms.CheckBox m_ochk_rr62460;

        /// <summary>
        /// Added straight to the form, not inside a group box.
        /// </summary>
        private System.Windows.Forms.CheckBox m_ochk_rr20090;

        /// <summary>
        /// The three buttons are the first controls added to the form, which puts them at the front
        /// of its z-order.
        /// </summary>
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;

        #endregion


        #region Constructors/Destructors

        /// <summary>
        /// FAB430RFLDialog constructor
        /// </summary>
        public FAB430RFLDialog()
        {
            // Layout comes only from resources and AutoScaleMode is None, so nothing is rescaled
            // for system font or DPI; size changes belong in the resource files.
            InitializeComponent();
        }

        /// <summary>
        /// Dispose of the dialog
        /// </summary>
        /// <param name="disposing">Dispose flag</param>
        protected override void Dispose(bool disposing)
        {
            // The null check covers the container that InitializeComponent leaves unassigned.
            if (disposing && (components != null))
            {
                // Releases whatever components were registered in the container before the base
                // form disposes.
                components.Dispose();
            }
            // Must run in every case; it disposes the child controls through the Controls
            // collection and frees the window handle.
            base.Dispose(disposing);
        }
        #endregion


        #region Windows Generated Code

        /// <summary>
        /// Initialize all of the necessary components
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FAB430RFLDialog));
            this.m_ogrp_dependencies = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr62459 = new System.Windows.Forms.TextBox();
            this.m_ochk_ANDZONING = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr62458 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr20094 = new System.Windows.Forms.CheckBox();
            this.m_ogrp_rr20059 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20059 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_Address = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20012 = new System.Windows.Forms.Label();
            this.m_otxti_rr20005 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr20005 = new System.Windows.Forms.Label();
            this.m_ogrp_allowed_administration = new System.Windows.Forms.GroupBox();
            this.m_ochk_rr20079 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr20077 = new System.Windows.Forms.CheckBox();
            this.m_olbl_SerialNumber = new System.Windows.Forms.Label();
            this.m_olbl_Serial = new System.Windows.Forms.Label();
            this.m_ogrp_rr20011 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr20011 = new System.Windows.Forms.TextBox();
            this.m_ogrp_rr20075 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20075 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr20031 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20031 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr20076 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr20076 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr91615 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr91615 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr91614 = new System.Windows.Forms.GroupBox();
            this.m_ocmb_rr91614 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
            this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
            this.m_ogrp_Alarm_verification = new System.Windows.Forms.GroupBox();
            this.m_olbl_seconds = new System.Windows.Forms.Label();
            this.m_otxti_rr62461 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr62461 = new System.Windows.Forms.Label();
            this.m_ochk_rr62460 = new System.Windows.Forms.CheckBox();
            this.m_ochk_rr20090 = new System.Windows.Forms.CheckBox();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_dependencies.SuspendLayout();
            this.m_ogrp_rr20059.SuspendLayout();
            this.m_ogrp_Address.SuspendLayout();
            this.m_ogrp_allowed_administration.SuspendLayout();
            this.m_ogrp_rr20011.SuspendLayout();
            this.m_ogrp_rr20075.SuspendLayout();
            this.m_ogrp_rr20031.SuspendLayout();
            this.m_ogrp_rr20076.SuspendLayout();
            this.m_ogrp_rr91615.SuspendLayout();
            this.m_ogrp_rr91614.SuspendLayout();
            this.m_ogrp_rr20003.SuspendLayout();
            this.m_ogrp_Alarm_verification.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_dependencies
            // 
            resources.ApplyResources(this.m_ogrp_dependencies, "m_ogrp_dependencies");
            this.m_ogrp_dependencies.Controls.Add(this.m_otxti_rr62459);
            this.m_ogrp_dependencies.Controls.Add(this.m_ochk_ANDZONING);
            this.m_ogrp_dependencies.Controls.Add(this.m_ochk_rr62458);
            this.m_ogrp_dependencies.Controls.Add(this.m_ochk_rr20094);
            this.m_ogrp_dependencies.Name = "m_ogrp_dependencies";
            this.m_ogrp_dependencies.TabStop = false;
            // 
            // m_otxti_rr62459
            // 
            resources.ApplyResources(this.m_otxti_rr62459, "m_otxti_rr62459");
            this.m_otxti_rr62459.Name = "m_otxti_rr62459";
            // 
            // m_ochk_ANDZONING
            // 
            resources.ApplyResources(this.m_ochk_ANDZONING, "m_ochk_ANDZONING");
            this.m_ochk_ANDZONING.Name = "m_ochk_ANDZONING";
            // 
            // m_ochk_rr62458
            // 
            resources.ApplyResources(this.m_ochk_rr62458, "m_ochk_rr62458");
            this.m_ochk_rr62458.Name = "m_ochk_rr62458";
            // 
            // m_ochk_rr20094
            // 
            resources.ApplyResources(this.m_ochk_rr20094, "m_ochk_rr20094");
            this.m_ochk_rr20094.Name = "m_ochk_rr20094";
            // 
            // m_ogrp_rr20059
            // 
            this.m_ogrp_rr20059.Controls.Add(this.m_ocmb_rr20059);
            resources.ApplyResources(this.m_ogrp_rr20059, "m_ogrp_rr20059");
            this.m_ogrp_rr20059.Name = "m_ogrp_rr20059";
            this.m_ogrp_rr20059.TabStop = false;
            // 
            // m_ocmb_rr20059
            // 
            resources.ApplyResources(this.m_ocmb_rr20059, "m_ocmb_rr20059");
            this.m_ocmb_rr20059.Name = "m_ocmb_rr20059";
            // 
            // m_ogrp_Address
            // 
            this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20012);
            this.m_ogrp_Address.Controls.Add(this.m_olbl_rr20012);
            this.m_ogrp_Address.Controls.Add(this.m_otxti_rr20005);
            this.m_ogrp_Address.Controls.Add(this.m_olbl_rr20005);
            resources.ApplyResources(this.m_ogrp_Address, "m_ogrp_Address");
            this.m_ogrp_Address.Name = "m_ogrp_Address";
            this.m_ogrp_Address.TabStop = false;
            // 
            // m_otxti_rr20012
            // 
            resources.ApplyResources(this.m_otxti_rr20012, "m_otxti_rr20012");
            this.m_otxti_rr20012.Name = "m_otxti_rr20012";
            // 
            // m_olbl_rr20012
            // 
            resources.ApplyResources(this.m_olbl_rr20012, "m_olbl_rr20012");
            this.m_olbl_rr20012.Name = "m_olbl_rr20012";
            // 
            // m_otxti_rr20005
            // 
            resources.ApplyResources(this.m_otxti_rr20005, "m_otxti_rr20005");
            this.m_otxti_rr20005.Name = "m_otxti_rr20005";
            // 
            // m_olbl_rr20005
            // 
            resources.ApplyResources(this.m_olbl_rr20005, "m_olbl_rr20005");
            this.m_olbl_rr20005.Name = "m_olbl_rr20005";
            // 
            // m_ogrp_allowed_administration
            // 
            this.m_ogrp_allowed_administration.Controls.Add(this.m_ochk_rr20079);
            this.m_ogrp_allowed_administration.Controls.Add(this.m_ochk_rr20077);
            resources.ApplyResources(this.m_ogrp_allowed_administration, "m_ogrp_allowed_administration");
            this.m_ogrp_allowed_administration.Name = "m_ogrp_allowed_administration";
            this.m_ogrp_allowed_administration.TabStop = false;
            // 
            // m_ochk_rr20079
            // 
            resources.ApplyResources(this.m_ochk_rr20079, "m_ochk_rr20079");
            this.m_ochk_rr20079.Name = "m_ochk_rr20079";
            // 
            // m_ochk_rr20077
            // 
            resources.ApplyResources(this.m_ochk_rr20077, "m_ochk_rr20077");
            this.m_ochk_rr20077.Name = "m_ochk_rr20077";
            // 
            // m_olbl_SerialNumber
            // 
            resources.ApplyResources(this.m_olbl_SerialNumber, "m_olbl_SerialNumber");
            this.m_olbl_SerialNumber.Name = "m_olbl_SerialNumber";
            // 
            // m_olbl_Serial
            // 
            resources.ApplyResources(this.m_olbl_Serial, "m_olbl_Serial");
            this.m_olbl_Serial.Name = "m_olbl_Serial";
            // 
            // m_ogrp_rr20011
            // 
            this.m_ogrp_rr20011.Controls.Add(this.m_otxti_rr20011);
            resources.ApplyResources(this.m_ogrp_rr20011, "m_ogrp_rr20011");
            this.m_ogrp_rr20011.Name = "m_ogrp_rr20011";
            this.m_ogrp_rr20011.TabStop = false;
            // 
            // m_otxti_rr20011
            // 
            resources.ApplyResources(this.m_otxti_rr20011, "m_otxti_rr20011");
            this.m_otxti_rr20011.Name = "m_otxti_rr20011";
            this.m_otxti_rr20011.TabStop = false;
            // 
            // m_ogrp_rr20075
            // 
            resources.ApplyResources(this.m_ogrp_rr20075, "m_ogrp_rr20075");
            this.m_ogrp_rr20075.Controls.Add(this.m_ocmb_rr20075);
            this.m_ogrp_rr20075.Name = "m_ogrp_rr20075";
            this.m_ogrp_rr20075.TabStop = false;
            // 
            // m_ocmb_rr20075
            // 
            resources.ApplyResources(this.m_ocmb_rr20075, "m_ocmb_rr20075");
            this.m_ocmb_rr20075.Name = "m_ocmb_rr20075";
            // 
            // m_ogrp_rr20031
            // 
            resources.ApplyResources(this.m_ogrp_rr20031, "m_ogrp_rr20031");
            this.m_ogrp_rr20031.Controls.Add(this.m_ocmb_rr20031);
            this.m_ogrp_rr20031.Name = "m_ogrp_rr20031";
            this.m_ogrp_rr20031.TabStop = false;
            // 
            // m_ocmb_rr20031
            // 
            resources.ApplyResources(this.m_ocmb_rr20031, "m_ocmb_rr20031");
            this.m_ocmb_rr20031.Name = "m_ocmb_rr20031";
            // 
            // m_ogrp_rr20076
            // 
            this.m_ogrp_rr20076.Controls.Add(this.m_ocmb_rr20076);
            resources.ApplyResources(this.m_ogrp_rr20076, "m_ogrp_rr20076");
            this.m_ogrp_rr20076.Name = "m_ogrp_rr20076";
            this.m_ogrp_rr20076.TabStop = false;
            // 
            // m_ocmb_rr20076
            // 
            resources.ApplyResources(this.m_ocmb_rr20076, "m_ocmb_rr20076");
            this.m_ocmb_rr20076.Name = "m_ocmb_rr20076";
            // 
            // m_ogrp_rr91615
            // 
            resources.ApplyResources(this.m_ogrp_rr91615, "m_ogrp_rr91615");
            this.m_ogrp_rr91615.Controls.Add(this.m_ocmb_rr91615);
            this.m_ogrp_rr91615.Name = "m_ogrp_rr91615";
            this.m_ogrp_rr91615.TabStop = false;
            // 
            // m_ocmb_rr91615
            // 
            resources.ApplyResources(this.m_ocmb_rr91615, "m_ocmb_rr91615");
            this.m_ocmb_rr91615.Name = "m_ocmb_rr91615";
            // 
            // m_ogrp_rr91614
            // 
            this.m_ogrp_rr91614.Controls.Add(this.m_ocmb_rr91614);
            resources.ApplyResources(this.m_ogrp_rr91614, "m_ogrp_rr91614");
            this.m_ogrp_rr91614.Name = "m_ogrp_rr91614";
            this.m_ogrp_rr91614.TabStop = false;
            // 
            // m_ocmb_rr91614
            // 
            resources.ApplyResources(this.m_ocmb_rr91614, "m_ocmb_rr91614");
            this.m_ocmb_rr91614.Name = "m_ocmb_rr91614";
            // 
            // m_ogrp_rr20003
            // 
            resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
            this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
            this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
            this.m_ogrp_rr20003.TabStop = false;
            // 
            // m_otxt_rr20003
            // 
            resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
            this.m_otxt_rr20003.Name = "m_otxt_rr20003";
            // 
            // m_ogrp_Alarm_verification
            // 
            resources.ApplyResources(this.m_ogrp_Alarm_verification, "m_ogrp_Alarm_verification");
            this.m_ogrp_Alarm_verification.Controls.Add(this.m_olbl_seconds);
            this.m_ogrp_Alarm_verification.Controls.Add(this.m_otxti_rr62461);
            this.m_ogrp_Alarm_verification.Controls.Add(this.m_olbl_rr62461);
            this.m_ogrp_Alarm_verification.Controls.Add(this.m_ochk_rr62460);
            this.m_ogrp_Alarm_verification.Name = "m_ogrp_Alarm_verification";
            this.m_ogrp_Alarm_verification.TabStop = false;
            // 
            // m_olbl_seconds
            // 
            resources.ApplyResources(this.m_olbl_seconds, "m_olbl_seconds");
            this.m_olbl_seconds.Name = "m_olbl_seconds";
            // 
            // m_otxti_rr62461
            // 
            resources.ApplyResources(this.m_otxti_rr62461, "m_otxti_rr62461");
            this.m_otxti_rr62461.Name = "m_otxti_rr62461";
            // 
            // m_olbl_rr62461
            // 
            resources.ApplyResources(this.m_olbl_rr62461, "m_olbl_rr62461");
            this.m_olbl_rr62461.Name = "m_olbl_rr62461";
            this.m_olbl_rr62461.Tag = "";
            // 
            // m_ochk_rr62460
            // 
            resources.ApplyResources(this.m_ochk_rr62460, "m_ochk_rr62460");
            this.m_ochk_rr62460.Name = "m_ochk_rr62460";
            // 
            // m_ochk_rr20090
            // 
            resources.ApplyResources(this.m_ochk_rr20090, "m_ochk_rr20090");
            this.m_ochk_rr20090.Name = "m_ochk_rr20090";
            // 
            // m_obtn_cancel
            // 
            resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            // 
            // m_obtn_ok
            // 
            resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
            this.m_obtn_ok.Name = "m_obtn_ok";
            // 
            // m_obtn_help
            // 
            resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
            this.m_obtn_help.Name = "m_obtn_help";
            // 
            // FAB430RFLDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ochk_rr20090);
            this.Controls.Add(this.m_ogrp_Alarm_verification);
            this.Controls.Add(this.m_ogrp_rr20003);
            this.Controls.Add(this.m_ogrp_rr91615);
            this.Controls.Add(this.m_ogrp_rr91614);
            this.Controls.Add(this.m_ogrp_rr20031);
            this.Controls.Add(this.m_ogrp_rr20076);
            this.Controls.Add(this.m_ogrp_rr20075);
            this.Controls.Add(this.m_ogrp_rr20011);
            this.Controls.Add(this.m_olbl_SerialNumber);
            this.Controls.Add(this.m_olbl_Serial);
            this.Controls.Add(this.m_ogrp_dependencies);
            this.Controls.Add(this.m_ogrp_rr20059);
            this.Controls.Add(this.m_ogrp_Address);
            this.Controls.Add(this.m_ogrp_allowed_administration);
            this.Name = "FAB430RFLDialog";
            this.m_ogrp_dependencies.ResumeLayout(false);
            this.m_ogrp_dependencies.PerformLayout();
            this.m_ogrp_rr20059.ResumeLayout(false);
            this.m_ogrp_Address.ResumeLayout(false);
            this.m_ogrp_Address.PerformLayout();
            this.m_ogrp_allowed_administration.ResumeLayout(false);
            this.m_ogrp_rr20011.ResumeLayout(false);
            this.m_ogrp_rr20011.PerformLayout();
            this.m_ogrp_rr20075.ResumeLayout(false);
            this.m_ogrp_rr20031.ResumeLayout(false);
            this.m_ogrp_rr20076.ResumeLayout(false);
            this.m_ogrp_rr91615.ResumeLayout(false);
            this.m_ogrp_rr91614.ResumeLayout(false);
            this.m_ogrp_rr20003.ResumeLayout(false);
            this.m_ogrp_rr20003.PerformLayout();
            this.m_ogrp_Alarm_verification.ResumeLayout(false);
            this.m_ogrp_Alarm_verification.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
