/*
 * Builds a dialog whose every control property is read from the class's ResourceManager, using
 * keys formed from the control's field name, or "$this" for the form itself. InitializeComponent
 * suspends layout, creates each control, and fills each property in turn. It nests the numbered
 * label and text box pairs in the configuration group box and the information label in the hint
 * group box. It then adds the buttons and both group boxes to the form and resumes layout once at
 * the end. The Load handler is attached but empty.
 */
#region Using_Directives
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
#endregion Using_Directives

namespace AppResources
{
    /// <summary>
    /// Fixed dialog whose texts, positions, sizes, tab order and visibility all come from the
    /// localized resources for this type. The form adds no behaviour of its own.
    /// </summary>
    public class FATLD_NonNetwork : Form
    {
        /// <summary>
        /// None of these buttons gets a Click handler or a DialogResult in this class. Clicking one
        /// neither closes the form nor returns a result unless handlers are attached from outside.
        /// </summary>
        private Button m_obtn_security;
        private Button m_obtn_cancel;
        private Button m_obtn_ok;
        private Button m_obtn_help;
        /// <summary>
        /// Holds 24 label and text box pairs, numbered 68702 to 68727 with 68720 and 68726 absent.
        /// Its TabStop is false, so focus passes straight to the children in their resource
        /// TabIndex order.
        /// </summary>
        private GroupBox m_ogrp_FATConfiguration;
        /// <summary>
        /// Each text box pairs with the label of the same numeric suffix. Resource keys begin with
        /// the field name, so renaming a control means renaming its resource entries too, or the
        /// value-type casts fail on the missing entry.
        /// </summary>
        private TextBox m_otxti_rr68703;
        private TextBox m_otxti_rr68702;
        private TextBox m_otxti_rr68704;
        private TextBox m_otxti_rr68705;
        private TextBox m_otxti_rr68706;
        private TextBox m_otxti_rr68707;
        private TextBox m_otxti_rr68708;
        private TextBox m_otxti_rr68709;
        private TextBox m_otxti_rr68710;
        private TextBox m_otxti_rr68711;
        private TextBox m_otxti_rr68712;
        private TextBox m_otxti_rr68713;
        private TextBox m_otxti_rr68725;
        private TextBox m_otxti_rr68724;
        private TextBox m_otxti_rr68723;
        private TextBox m_otxti_rr68722;
        private TextBox m_otxti_rr68721;
        private TextBox m_otxti_rr68719;
        private TextBox m_otxti_rr68718;
        private TextBox m_otxti_rr68717;
        private TextBox m_otxti_rr68716;
        private TextBox m_otxti_rr68715;
        private TextBox m_otxti_rr68714;
        private Label m_olbl_rr68702;
        private Label m_olbl_rr68703;
        private Label m_olbl_rr68704;
        private Label m_olbl_rr68705;
        private Label m_olbl_rr68709;
        private Label m_olbl_rr68708;
        private Label m_olbl_rr68707;
        private Label m_olbl_rr68706;
        private Label m_olbl_rr68713;
        private Label m_olbl_rr68712;
        private Label m_olbl_rr68711;
        private Label m_olbl_rr68710;
        private Label m_olbl_rr68724;
        private Label m_olbl_rr68723;
        private Label m_olbl_rr68722;
        private Label m_olbl_rr68721;
        private Label m_olbl_rr68719;
        private Label m_olbl_rr68718;
        private Label m_olbl_rr68717;
        private Label m_olbl_rr68716;
        private Label m_olbl_rr68715;
        private Label m_olbl_rr68714;
        private Label m_olbl_rr68725;
        /// <summary>
        /// Sits inside the hint group box, not the configuration group box, so its resource
        /// Location is measured from the hint box's corner.
        /// </summary>
        private Label m_olbl_Information;
        private GroupBox m_ogrp_Hint;
        private Label m_olbl_rr68727;
        /// <summary>
        /// Declared after the hint fields but added to the configuration group box like the other
        /// numbered pairs.
        /// </summary>
        private TextBox m_otxti_rr68727;
        private Button m_obtn_MPP;

        /// Required designer variable.
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Control fields stay null until InitializeComponent has run, so nothing may use them
        /// before this call.
        /// </summary>
        public FATLD_NonNetwork()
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
            // Managed members are released only on explicit disposal, because the finalizer path
            // must not touch other objects.
            if( disposing )
            {
                // Nothing in this class assigns components, so it stays null and this check keeps
                // the branch from throwing.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // Runs on both paths. The base form disposes the child controls and releases the
            // window handle.
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        ///<summay>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summay>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FATLD_NonNetwork));
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_FATConfiguration = new System.Windows.Forms.GroupBox();
            this.m_olbl_rr68725 = new System.Windows.Forms.Label();
            this.m_olbl_rr68724 = new System.Windows.Forms.Label();
            this.m_olbl_rr68723 = new System.Windows.Forms.Label();
            this.m_olbl_rr68722 = new System.Windows.Forms.Label();
            this.m_olbl_rr68721 = new System.Windows.Forms.Label();
            this.m_olbl_rr68727 = new System.Windows.Forms.Label();
            this.m_olbl_rr68719 = new System.Windows.Forms.Label();
            this.m_olbl_rr68718 = new System.Windows.Forms.Label();
            this.m_olbl_rr68717 = new System.Windows.Forms.Label();
            this.m_olbl_rr68716 = new System.Windows.Forms.Label();
            this.m_olbl_rr68715 = new System.Windows.Forms.Label();
            this.m_olbl_rr68714 = new System.Windows.Forms.Label();
            this.m_olbl_rr68713 = new System.Windows.Forms.Label();
            this.m_olbl_rr68712 = new System.Windows.Forms.Label();
            this.m_olbl_rr68711 = new System.Windows.Forms.Label();
            this.m_olbl_rr68710 = new System.Windows.Forms.Label();
            this.m_olbl_rr68709 = new System.Windows.Forms.Label();
            this.m_olbl_rr68708 = new System.Windows.Forms.Label();
            this.m_olbl_rr68707 = new System.Windows.Forms.Label();
            this.m_olbl_rr68706 = new System.Windows.Forms.Label();
            this.m_olbl_rr68705 = new System.Windows.Forms.Label();
            this.m_olbl_rr68704 = new System.Windows.Forms.Label();
            this.m_otxti_rr68725 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68724 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68723 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68722 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68721 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68727 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68719 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68718 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68717 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68716 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68715 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68714 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68713 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68712 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68711 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68710 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68709 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68708 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68707 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68706 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68705 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68704 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68703 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr68703 = new System.Windows.Forms.Label();
            this.m_otxti_rr68702 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr68702 = new System.Windows.Forms.Label();
            this.m_olbl_Information = new System.Windows.Forms.Label();
            this.m_ogrp_Hint = new System.Windows.Forms.GroupBox();
            this.m_obtn_MPP = new System.Windows.Forms.Button();
            this.m_ogrp_FATConfiguration.SuspendLayout();
            this.m_ogrp_Hint.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_obtn_security
            // 
            this.m_obtn_security.AccessibleDescription = ((string)(resources.GetObject("m_obtn_security.AccessibleDescription")));
            this.m_obtn_security.AccessibleName = ((string)(resources.GetObject("m_obtn_security.AccessibleName")));
            this.m_obtn_security.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_security.Anchor")));
            this.m_obtn_security.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_security.BackgroundImage")));
            this.m_obtn_security.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_security.Dock")));
            this.m_obtn_security.Enabled = ((bool)(resources.GetObject("m_obtn_security.Enabled")));
            this.m_obtn_security.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_security.FlatStyle")));
            this.m_obtn_security.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_security.Font")));
            this.m_obtn_security.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_security.Image")));
            this.m_obtn_security.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_security.ImageAlign")));
            this.m_obtn_security.ImageIndex = ((int)(resources.GetObject("m_obtn_security.ImageIndex")));
            this.m_obtn_security.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_security.ImeMode")));
            this.m_obtn_security.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_security.Location")));
            this.m_obtn_security.Name = "m_obtn_security";
            this.m_obtn_security.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_security.RightToLeft")));
            this.m_obtn_security.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_security.Size")));
            this.m_obtn_security.TabIndex = ((int)(resources.GetObject("m_obtn_security.TabIndex")));
            this.m_obtn_security.Text = resources.GetString("m_obtn_security.Text");
            this.m_obtn_security.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_security.TextAlign")));
            this.m_obtn_security.Visible = ((bool)(resources.GetObject("m_obtn_security.Visible")));
            // 
            // m_obtn_cancel
            // 
            this.m_obtn_cancel.AccessibleDescription = ((string)(resources.GetObject("m_obtn_cancel.AccessibleDescription")));
            this.m_obtn_cancel.AccessibleName = ((string)(resources.GetObject("m_obtn_cancel.AccessibleName")));
            this.m_obtn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_cancel.Anchor")));
            this.m_obtn_cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_cancel.BackgroundImage")));
            this.m_obtn_cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_cancel.Dock")));
            this.m_obtn_cancel.Enabled = ((bool)(resources.GetObject("m_obtn_cancel.Enabled")));
            this.m_obtn_cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_cancel.FlatStyle")));
            this.m_obtn_cancel.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_cancel.Font")));
            this.m_obtn_cancel.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_cancel.Image")));
            this.m_obtn_cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_cancel.ImageAlign")));
            this.m_obtn_cancel.ImageIndex = ((int)(resources.GetObject("m_obtn_cancel.ImageIndex")));
            this.m_obtn_cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_cancel.ImeMode")));
            this.m_obtn_cancel.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_cancel.Location")));
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            this.m_obtn_cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_cancel.RightToLeft")));
            this.m_obtn_cancel.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_cancel.Size")));
            this.m_obtn_cancel.TabIndex = ((int)(resources.GetObject("m_obtn_cancel.TabIndex")));
            this.m_obtn_cancel.Text = resources.GetString("m_obtn_cancel.Text");
            this.m_obtn_cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_cancel.TextAlign")));
            this.m_obtn_cancel.Visible = ((bool)(resources.GetObject("m_obtn_cancel.Visible")));
            // 
            // m_obtn_ok
            // 
            this.m_obtn_ok.AccessibleDescription = ((string)(resources.GetObject("m_obtn_ok.AccessibleDescription")));
            this.m_obtn_ok.AccessibleName = ((string)(resources.GetObject("m_obtn_ok.AccessibleName")));
            this.m_obtn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_ok.Anchor")));
            this.m_obtn_ok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_ok.BackgroundImage")));
            this.m_obtn_ok.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_ok.Dock")));
            this.m_obtn_ok.Enabled = ((bool)(resources.GetObject("m_obtn_ok.Enabled")));
            this.m_obtn_ok.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_ok.FlatStyle")));
            this.m_obtn_ok.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_ok.Font")));
            this.m_obtn_ok.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_ok.Image")));
            this.m_obtn_ok.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_ok.ImageAlign")));
            this.m_obtn_ok.ImageIndex = ((int)(resources.GetObject("m_obtn_ok.ImageIndex")));
            this.m_obtn_ok.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_ok.ImeMode")));
            this.m_obtn_ok.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_ok.Location")));
            this.m_obtn_ok.Name = "m_obtn_ok";
            this.m_obtn_ok.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_ok.RightToLeft")));
            this.m_obtn_ok.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_ok.Size")));
            this.m_obtn_ok.TabIndex = ((int)(resources.GetObject("m_obtn_ok.TabIndex")));
            this.m_obtn_ok.Text = resources.GetString("m_obtn_ok.Text");
            this.m_obtn_ok.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_ok.TextAlign")));
            this.m_obtn_ok.Visible = ((bool)(resources.GetObject("m_obtn_ok.Visible")));
            // 
            // m_obtn_help
            // 
            this.m_obtn_help.AccessibleDescription = ((string)(resources.GetObject("m_obtn_help.AccessibleDescription")));
            this.m_obtn_help.AccessibleName = ((string)(resources.GetObject("m_obtn_help.AccessibleName")));
            this.m_obtn_help.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_help.Anchor")));
            this.m_obtn_help.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_help.BackgroundImage")));
            this.m_obtn_help.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_help.Dock")));
            this.m_obtn_help.Enabled = ((bool)(resources.GetObject("m_obtn_help.Enabled")));
            this.m_obtn_help.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_help.FlatStyle")));
            this.m_obtn_help.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_help.Font")));
            this.m_obtn_help.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_help.Image")));
            this.m_obtn_help.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_help.ImageAlign")));
            this.m_obtn_help.ImageIndex = ((int)(resources.GetObject("m_obtn_help.ImageIndex")));
            this.m_obtn_help.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_help.ImeMode")));
            this.m_obtn_help.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_help.Location")));
            this.m_obtn_help.Name = "m_obtn_help";
            this.m_obtn_help.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_help.RightToLeft")));
            this.m_obtn_help.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_help.Size")));
            this.m_obtn_help.TabIndex = ((int)(resources.GetObject("m_obtn_help.TabIndex")));
            this.m_obtn_help.Text = resources.GetString("m_obtn_help.Text");
            this.m_obtn_help.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_help.TextAlign")));
            this.m_obtn_help.Visible = ((bool)(resources.GetObject("m_obtn_help.Visible")));
            // 
            // m_ogrp_FATConfiguration
            // 
            this.m_ogrp_FATConfiguration.AccessibleDescription = ((string)(resources.GetObject("m_ogrp_FATConfiguration.AccessibleDescription")));
            this.m_ogrp_FATConfiguration.AccessibleName = ((string)(resources.GetObject("m_ogrp_FATConfiguration.AccessibleName")));
            this.m_ogrp_FATConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_FATConfiguration.Anchor")));
            this.m_ogrp_FATConfiguration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_FATConfiguration.BackgroundImage")));
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68725);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68724);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68723);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68722);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68721);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68727);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68719);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68718);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68717);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68716);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68715);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68714);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68713);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68712);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68711);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68710);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68709);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68708);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68707);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68706);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68705);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68704);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68725);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68724);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68723);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68722);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68721);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68727);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68719);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68718);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68717);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68716);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68715);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68714);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68713);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68712);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68711);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68710);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68709);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68708);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68707);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68706);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68705);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68704);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68703);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68703);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_otxti_rr68702);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68702);
            this.m_ogrp_FATConfiguration.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_FATConfiguration.Dock")));
            this.m_ogrp_FATConfiguration.Enabled = ((bool)(resources.GetObject("m_ogrp_FATConfiguration.Enabled")));
            this.m_ogrp_FATConfiguration.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_FATConfiguration.Font")));
            this.m_ogrp_FATConfiguration.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_FATConfiguration.ImeMode")));
            this.m_ogrp_FATConfiguration.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_FATConfiguration.Location")));
            this.m_ogrp_FATConfiguration.Name = "m_ogrp_FATConfiguration";
            this.m_ogrp_FATConfiguration.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_FATConfiguration.RightToLeft")));
            this.m_ogrp_FATConfiguration.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_FATConfiguration.Size")));
            this.m_ogrp_FATConfiguration.TabIndex = ((int)(resources.GetObject("m_ogrp_FATConfiguration.TabIndex")));
            this.m_ogrp_FATConfiguration.TabStop = false;
            this.m_ogrp_FATConfiguration.Text = resources.GetString("m_ogrp_FATConfiguration.Text");
            this.m_ogrp_FATConfiguration.Visible = ((bool)(resources.GetObject("m_ogrp_FATConfiguration.Visible")));
            // 
            // m_olbl_rr68725
            // 
            this.m_olbl_rr68725.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68725.AccessibleDescription")));
            this.m_olbl_rr68725.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68725.AccessibleName")));
            this.m_olbl_rr68725.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68725.Anchor")));
            this.m_olbl_rr68725.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68725.AutoSize")));
            this.m_olbl_rr68725.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68725.Dock")));
            this.m_olbl_rr68725.Enabled = ((bool)(resources.GetObject("m_olbl_rr68725.Enabled")));
            this.m_olbl_rr68725.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68725.Font")));
            this.m_olbl_rr68725.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68725.Image")));
            this.m_olbl_rr68725.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68725.ImageAlign")));
            this.m_olbl_rr68725.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68725.ImageIndex")));
            this.m_olbl_rr68725.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68725.ImeMode")));
            this.m_olbl_rr68725.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68725.Location")));
            this.m_olbl_rr68725.Name = "m_olbl_rr68725";
            this.m_olbl_rr68725.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68725.RightToLeft")));
            this.m_olbl_rr68725.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68725.Size")));
            this.m_olbl_rr68725.TabIndex = ((int)(resources.GetObject("m_olbl_rr68725.TabIndex")));
            this.m_olbl_rr68725.Tag = "";
            this.m_olbl_rr68725.Text = resources.GetString("m_olbl_rr68725.Text");
            this.m_olbl_rr68725.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68725.TextAlign")));
            this.m_olbl_rr68725.Visible = ((bool)(resources.GetObject("m_olbl_rr68725.Visible")));
            // 
            // m_olbl_rr68724
            // 
            this.m_olbl_rr68724.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68724.AccessibleDescription")));
            this.m_olbl_rr68724.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68724.AccessibleName")));
            this.m_olbl_rr68724.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68724.Anchor")));
            this.m_olbl_rr68724.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68724.AutoSize")));
            this.m_olbl_rr68724.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68724.Dock")));
            this.m_olbl_rr68724.Enabled = ((bool)(resources.GetObject("m_olbl_rr68724.Enabled")));
            this.m_olbl_rr68724.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68724.Font")));
            this.m_olbl_rr68724.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68724.Image")));
            this.m_olbl_rr68724.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68724.ImageAlign")));
            this.m_olbl_rr68724.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68724.ImageIndex")));
            this.m_olbl_rr68724.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68724.ImeMode")));
            this.m_olbl_rr68724.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68724.Location")));
            this.m_olbl_rr68724.Name = "m_olbl_rr68724";
            this.m_olbl_rr68724.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68724.RightToLeft")));
            this.m_olbl_rr68724.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68724.Size")));
            this.m_olbl_rr68724.TabIndex = ((int)(resources.GetObject("m_olbl_rr68724.TabIndex")));
            this.m_olbl_rr68724.Tag = "";
            this.m_olbl_rr68724.Text = resources.GetString("m_olbl_rr68724.Text");
            this.m_olbl_rr68724.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68724.TextAlign")));
            this.m_olbl_rr68724.Visible = ((bool)(resources.GetObject("m_olbl_rr68724.Visible")));
            // 
            // m_olbl_rr68723
            // 
            this.m_olbl_rr68723.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68723.AccessibleDescription")));
            this.m_olbl_rr68723.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68723.AccessibleName")));
            this.m_olbl_rr68723.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68723.Anchor")));
            this.m_olbl_rr68723.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68723.AutoSize")));
            this.m_olbl_rr68723.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68723.Dock")));
            this.m_olbl_rr68723.Enabled = ((bool)(resources.GetObject("m_olbl_rr68723.Enabled")));
            this.m_olbl_rr68723.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68723.Font")));
            this.m_olbl_rr68723.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68723.Image")));
            this.m_olbl_rr68723.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68723.ImageAlign")));
            this.m_olbl_rr68723.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68723.ImageIndex")));
            this.m_olbl_rr68723.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68723.ImeMode")));
            this.m_olbl_rr68723.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68723.Location")));
            this.m_olbl_rr68723.Name = "m_olbl_rr68723";
            this.m_olbl_rr68723.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68723.RightToLeft")));
            this.m_olbl_rr68723.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68723.Size")));
            this.m_olbl_rr68723.TabIndex = ((int)(resources.GetObject("m_olbl_rr68723.TabIndex")));
            this.m_olbl_rr68723.Text = resources.GetString("m_olbl_rr68723.Text");
            this.m_olbl_rr68723.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68723.TextAlign")));
            this.m_olbl_rr68723.Visible = ((bool)(resources.GetObject("m_olbl_rr68723.Visible")));
            // 
            // m_olbl_rr68722
            // 
            this.m_olbl_rr68722.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68722.AccessibleDescription")));
            this.m_olbl_rr68722.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68722.AccessibleName")));
            this.m_olbl_rr68722.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68722.Anchor")));
            this.m_olbl_rr68722.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68722.AutoSize")));
            this.m_olbl_rr68722.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68722.Dock")));
            this.m_olbl_rr68722.Enabled = ((bool)(resources.GetObject("m_olbl_rr68722.Enabled")));
            this.m_olbl_rr68722.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68722.Font")));
            this.m_olbl_rr68722.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68722.Image")));
            this.m_olbl_rr68722.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68722.ImageAlign")));
            this.m_olbl_rr68722.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68722.ImageIndex")));
            this.m_olbl_rr68722.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68722.ImeMode")));
            this.m_olbl_rr68722.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68722.Location")));
            this.m_olbl_rr68722.Name = "m_olbl_rr68722";
            this.m_olbl_rr68722.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68722.RightToLeft")));
            this.m_olbl_rr68722.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68722.Size")));
            this.m_olbl_rr68722.TabIndex = ((int)(resources.GetObject("m_olbl_rr68722.TabIndex")));
            this.m_olbl_rr68722.Text = resources.GetString("m_olbl_rr68722.Text");
            this.m_olbl_rr68722.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68722.TextAlign")));
            this.m_olbl_rr68722.Visible = ((bool)(resources.GetObject("m_olbl_rr68722.Visible")));
            // 
            // m_olbl_rr68721
            // 
            this.m_olbl_rr68721.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68721.AccessibleDescription")));
            this.m_olbl_rr68721.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68721.AccessibleName")));
            this.m_olbl_rr68721.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68721.Anchor")));
            this.m_olbl_rr68721.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68721.AutoSize")));
            this.m_olbl_rr68721.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68721.Dock")));
            this.m_olbl_rr68721.Enabled = ((bool)(resources.GetObject("m_olbl_rr68721.Enabled")));
            this.m_olbl_rr68721.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68721.Font")));
            this.m_olbl_rr68721.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68721.Image")));
            this.m_olbl_rr68721.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68721.ImageAlign")));
            this.m_olbl_rr68721.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68721.ImageIndex")));
            this.m_olbl_rr68721.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68721.ImeMode")));
            this.m_olbl_rr68721.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68721.Location")));
            this.m_olbl_rr68721.Name = "m_olbl_rr68721";
            this.m_olbl_rr68721.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68721.RightToLeft")));
            this.m_olbl_rr68721.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68721.Size")));
            this.m_olbl_rr68721.TabIndex = ((int)(resources.GetObject("m_olbl_rr68721.TabIndex")));
            this.m_olbl_rr68721.Text = resources.GetString("m_olbl_rr68721.Text");
            this.m_olbl_rr68721.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68721.TextAlign")));
            this.m_olbl_rr68721.Visible = ((bool)(resources.GetObject("m_olbl_rr68721.Visible")));
            // 
            // m_olbl_rr68727
            // 
            this.m_olbl_rr68727.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68727.AccessibleDescription")));
            this.m_olbl_rr68727.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68727.AccessibleName")));
            this.m_olbl_rr68727.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68727.Anchor")));
            this.m_olbl_rr68727.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68727.AutoSize")));
            this.m_olbl_rr68727.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68727.Dock")));
            this.m_olbl_rr68727.Enabled = ((bool)(resources.GetObject("m_olbl_rr68727.Enabled")));
            this.m_olbl_rr68727.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68727.Font")));
            this.m_olbl_rr68727.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68727.Image")));
            this.m_olbl_rr68727.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68727.ImageAlign")));
            this.m_olbl_rr68727.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68727.ImageIndex")));
            this.m_olbl_rr68727.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68727.ImeMode")));
            this.m_olbl_rr68727.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68727.Location")));
            this.m_olbl_rr68727.Name = "m_olbl_rr68727";
            this.m_olbl_rr68727.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68727.RightToLeft")));
            this.m_olbl_rr68727.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68727.Size")));
            this.m_olbl_rr68727.TabIndex = ((int)(resources.GetObject("m_olbl_rr68727.TabIndex")));
            this.m_olbl_rr68727.Text = resources.GetString("m_olbl_rr68727.Text");
            this.m_olbl_rr68727.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68727.TextAlign")));
            this.m_olbl_rr68727.Visible = ((bool)(resources.GetObject("m_olbl_rr68727.Visible")));
            // 
            // m_olbl_rr68719
            // 
            this.m_olbl_rr68719.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68719.AccessibleDescription")));
            this.m_olbl_rr68719.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68719.AccessibleName")));
            this.m_olbl_rr68719.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68719.Anchor")));
            this.m_olbl_rr68719.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68719.AutoSize")));
            this.m_olbl_rr68719.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68719.Dock")));
            this.m_olbl_rr68719.Enabled = ((bool)(resources.GetObject("m_olbl_rr68719.Enabled")));
            this.m_olbl_rr68719.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68719.Font")));
            this.m_olbl_rr68719.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68719.Image")));
            this.m_olbl_rr68719.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68719.ImageAlign")));
            this.m_olbl_rr68719.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68719.ImageIndex")));
            this.m_olbl_rr68719.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68719.ImeMode")));
            this.m_olbl_rr68719.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68719.Location")));
            this.m_olbl_rr68719.Name = "m_olbl_rr68719";
            this.m_olbl_rr68719.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68719.RightToLeft")));
            this.m_olbl_rr68719.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68719.Size")));
            this.m_olbl_rr68719.TabIndex = ((int)(resources.GetObject("m_olbl_rr68719.TabIndex")));
            this.m_olbl_rr68719.Text = resources.GetString("m_olbl_rr68719.Text");
            this.m_olbl_rr68719.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68719.TextAlign")));
            this.m_olbl_rr68719.Visible = ((bool)(resources.GetObject("m_olbl_rr68719.Visible")));
            // 
            // m_olbl_rr68718
            // 
            this.m_olbl_rr68718.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68718.AccessibleDescription")));
            this.m_olbl_rr68718.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68718.AccessibleName")));
            this.m_olbl_rr68718.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68718.Anchor")));
            this.m_olbl_rr68718.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68718.AutoSize")));
            this.m_olbl_rr68718.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68718.Dock")));
            this.m_olbl_rr68718.Enabled = ((bool)(resources.GetObject("m_olbl_rr68718.Enabled")));
            this.m_olbl_rr68718.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68718.Font")));
            this.m_olbl_rr68718.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68718.Image")));
            this.m_olbl_rr68718.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68718.ImageAlign")));
            this.m_olbl_rr68718.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68718.ImageIndex")));
            this.m_olbl_rr68718.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68718.ImeMode")));
            this.m_olbl_rr68718.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68718.Location")));
            this.m_olbl_rr68718.Name = "m_olbl_rr68718";
            this.m_olbl_rr68718.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68718.RightToLeft")));
            this.m_olbl_rr68718.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68718.Size")));
            this.m_olbl_rr68718.TabIndex = ((int)(resources.GetObject("m_olbl_rr68718.TabIndex")));
            this.m_olbl_rr68718.Text = resources.GetString("m_olbl_rr68718.Text");
            this.m_olbl_rr68718.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68718.TextAlign")));
            this.m_olbl_rr68718.Visible = ((bool)(resources.GetObject("m_olbl_rr68718.Visible")));
            // 
            // m_olbl_rr68717
            // 
            this.m_olbl_rr68717.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68717.AccessibleDescription")));
            this.m_olbl_rr68717.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68717.AccessibleName")));
            this.m_olbl_rr68717.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68717.Anchor")));
            this.m_olbl_rr68717.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68717.AutoSize")));
            this.m_olbl_rr68717.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68717.Dock")));
            this.m_olbl_rr68717.Enabled = ((bool)(resources.GetObject("m_olbl_rr68717.Enabled")));
            this.m_olbl_rr68717.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68717.Font")));
            this.m_olbl_rr68717.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68717.Image")));
            this.m_olbl_rr68717.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68717.ImageAlign")));
            this.m_olbl_rr68717.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68717.ImageIndex")));
            this.m_olbl_rr68717.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68717.ImeMode")));
            this.m_olbl_rr68717.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68717.Location")));
            this.m_olbl_rr68717.Name = "m_olbl_rr68717";
            this.m_olbl_rr68717.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68717.RightToLeft")));
            this.m_olbl_rr68717.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68717.Size")));
            this.m_olbl_rr68717.TabIndex = ((int)(resources.GetObject("m_olbl_rr68717.TabIndex")));
            this.m_olbl_rr68717.Text = resources.GetString("m_olbl_rr68717.Text");
            this.m_olbl_rr68717.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68717.TextAlign")));
            this.m_olbl_rr68717.Visible = ((bool)(resources.GetObject("m_olbl_rr68717.Visible")));
            // 
            // m_olbl_rr68716
            // 
            this.m_olbl_rr68716.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68716.AccessibleDescription")));
            this.m_olbl_rr68716.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68716.AccessibleName")));
            this.m_olbl_rr68716.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68716.Anchor")));
            this.m_olbl_rr68716.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68716.AutoSize")));
            this.m_olbl_rr68716.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68716.Dock")));
            this.m_olbl_rr68716.Enabled = ((bool)(resources.GetObject("m_olbl_rr68716.Enabled")));
            this.m_olbl_rr68716.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68716.Font")));
            this.m_olbl_rr68716.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68716.Image")));
            this.m_olbl_rr68716.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68716.ImageAlign")));
            this.m_olbl_rr68716.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68716.ImageIndex")));
            this.m_olbl_rr68716.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68716.ImeMode")));
            this.m_olbl_rr68716.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68716.Location")));
            this.m_olbl_rr68716.Name = "m_olbl_rr68716";
            this.m_olbl_rr68716.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68716.RightToLeft")));
            this.m_olbl_rr68716.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68716.Size")));
            this.m_olbl_rr68716.TabIndex = ((int)(resources.GetObject("m_olbl_rr68716.TabIndex")));
            this.m_olbl_rr68716.Text = resources.GetString("m_olbl_rr68716.Text");
            this.m_olbl_rr68716.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68716.TextAlign")));
            this.m_olbl_rr68716.Visible = ((bool)(resources.GetObject("m_olbl_rr68716.Visible")));
            // 
            // m_olbl_rr68715
            // 
            this.m_olbl_rr68715.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68715.AccessibleDescription")));
            this.m_olbl_rr68715.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68715.AccessibleName")));
            this.m_olbl_rr68715.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68715.Anchor")));
            this.m_olbl_rr68715.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68715.AutoSize")));
            this.m_olbl_rr68715.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68715.Dock")));
            this.m_olbl_rr68715.Enabled = ((bool)(resources.GetObject("m_olbl_rr68715.Enabled")));
            this.m_olbl_rr68715.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68715.Font")));
            this.m_olbl_rr68715.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68715.Image")));
            this.m_olbl_rr68715.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68715.ImageAlign")));
            this.m_olbl_rr68715.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68715.ImageIndex")));
            this.m_olbl_rr68715.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68715.ImeMode")));
            this.m_olbl_rr68715.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68715.Location")));
            this.m_olbl_rr68715.Name = "m_olbl_rr68715";
            this.m_olbl_rr68715.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68715.RightToLeft")));
            this.m_olbl_rr68715.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68715.Size")));
            this.m_olbl_rr68715.TabIndex = ((int)(resources.GetObject("m_olbl_rr68715.TabIndex")));
            this.m_olbl_rr68715.Text = resources.GetString("m_olbl_rr68715.Text");
            this.m_olbl_rr68715.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68715.TextAlign")));
            this.m_olbl_rr68715.Visible = ((bool)(resources.GetObject("m_olbl_rr68715.Visible")));
            // 
            // m_olbl_rr68714
            // 
            this.m_olbl_rr68714.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68714.AccessibleDescription")));
            this.m_olbl_rr68714.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68714.AccessibleName")));
            this.m_olbl_rr68714.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68714.Anchor")));
            this.m_olbl_rr68714.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68714.AutoSize")));
            this.m_olbl_rr68714.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68714.Dock")));
            this.m_olbl_rr68714.Enabled = ((bool)(resources.GetObject("m_olbl_rr68714.Enabled")));
            this.m_olbl_rr68714.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68714.Font")));
            this.m_olbl_rr68714.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68714.Image")));
            this.m_olbl_rr68714.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68714.ImageAlign")));
            this.m_olbl_rr68714.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68714.ImageIndex")));
            this.m_olbl_rr68714.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68714.ImeMode")));
            this.m_olbl_rr68714.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68714.Location")));
            this.m_olbl_rr68714.Name = "m_olbl_rr68714";
            this.m_olbl_rr68714.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68714.RightToLeft")));
            this.m_olbl_rr68714.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68714.Size")));
            this.m_olbl_rr68714.TabIndex = ((int)(resources.GetObject("m_olbl_rr68714.TabIndex")));
            this.m_olbl_rr68714.Text = resources.GetString("m_olbl_rr68714.Text");
            this.m_olbl_rr68714.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68714.TextAlign")));
            this.m_olbl_rr68714.Visible = ((bool)(resources.GetObject("m_olbl_rr68714.Visible")));
            // 
            // m_olbl_rr68713
            // 
            this.m_olbl_rr68713.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68713.AccessibleDescription")));
            this.m_olbl_rr68713.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68713.AccessibleName")));
            this.m_olbl_rr68713.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68713.Anchor")));
            this.m_olbl_rr68713.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68713.AutoSize")));
            this.m_olbl_rr68713.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68713.Dock")));
            this.m_olbl_rr68713.Enabled = ((bool)(resources.GetObject("m_olbl_rr68713.Enabled")));
            this.m_olbl_rr68713.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68713.Font")));
            this.m_olbl_rr68713.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68713.Image")));
            this.m_olbl_rr68713.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68713.ImageAlign")));
            this.m_olbl_rr68713.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68713.ImageIndex")));
            this.m_olbl_rr68713.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68713.ImeMode")));
            this.m_olbl_rr68713.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68713.Location")));
            this.m_olbl_rr68713.Name = "m_olbl_rr68713";
            this.m_olbl_rr68713.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68713.RightToLeft")));
            this.m_olbl_rr68713.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68713.Size")));
            this.m_olbl_rr68713.TabIndex = ((int)(resources.GetObject("m_olbl_rr68713.TabIndex")));
            this.m_olbl_rr68713.Tag = "";
            this.m_olbl_rr68713.Text = resources.GetString("m_olbl_rr68713.Text");
            this.m_olbl_rr68713.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68713.TextAlign")));
            this.m_olbl_rr68713.Visible = ((bool)(resources.GetObject("m_olbl_rr68713.Visible")));
            // 
            // m_olbl_rr68712
            // 
            this.m_olbl_rr68712.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68712.AccessibleDescription")));
            this.m_olbl_rr68712.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68712.AccessibleName")));
            this.m_olbl_rr68712.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68712.Anchor")));
            this.m_olbl_rr68712.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68712.AutoSize")));
            this.m_olbl_rr68712.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68712.Dock")));
            this.m_olbl_rr68712.Enabled = ((bool)(resources.GetObject("m_olbl_rr68712.Enabled")));
            this.m_olbl_rr68712.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68712.Font")));
            this.m_olbl_rr68712.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68712.Image")));
            this.m_olbl_rr68712.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68712.ImageAlign")));
            this.m_olbl_rr68712.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68712.ImageIndex")));
            this.m_olbl_rr68712.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68712.ImeMode")));
            this.m_olbl_rr68712.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68712.Location")));
            this.m_olbl_rr68712.Name = "m_olbl_rr68712";
            this.m_olbl_rr68712.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68712.RightToLeft")));
            this.m_olbl_rr68712.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68712.Size")));
            this.m_olbl_rr68712.TabIndex = ((int)(resources.GetObject("m_olbl_rr68712.TabIndex")));
            this.m_olbl_rr68712.Text = resources.GetString("m_olbl_rr68712.Text");
            this.m_olbl_rr68712.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68712.TextAlign")));
            this.m_olbl_rr68712.Visible = ((bool)(resources.GetObject("m_olbl_rr68712.Visible")));
            // 
            // m_olbl_rr68711
            // 
            this.m_olbl_rr68711.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68711.AccessibleDescription")));
            this.m_olbl_rr68711.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68711.AccessibleName")));
            this.m_olbl_rr68711.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68711.Anchor")));
            this.m_olbl_rr68711.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68711.AutoSize")));
            this.m_olbl_rr68711.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68711.Dock")));
            this.m_olbl_rr68711.Enabled = ((bool)(resources.GetObject("m_olbl_rr68711.Enabled")));
            this.m_olbl_rr68711.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68711.Font")));
            this.m_olbl_rr68711.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68711.Image")));
            this.m_olbl_rr68711.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68711.ImageAlign")));
            this.m_olbl_rr68711.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68711.ImageIndex")));
            this.m_olbl_rr68711.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68711.ImeMode")));
            this.m_olbl_rr68711.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68711.Location")));
            this.m_olbl_rr68711.Name = "m_olbl_rr68711";
            this.m_olbl_rr68711.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68711.RightToLeft")));
            this.m_olbl_rr68711.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68711.Size")));
            this.m_olbl_rr68711.TabIndex = ((int)(resources.GetObject("m_olbl_rr68711.TabIndex")));
            this.m_olbl_rr68711.Text = resources.GetString("m_olbl_rr68711.Text");
            this.m_olbl_rr68711.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68711.TextAlign")));
            this.m_olbl_rr68711.Visible = ((bool)(resources.GetObject("m_olbl_rr68711.Visible")));
            // 
            // m_olbl_rr68710
            // 
            this.m_olbl_rr68710.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68710.AccessibleDescription")));
            this.m_olbl_rr68710.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68710.AccessibleName")));
            this.m_olbl_rr68710.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68710.Anchor")));
            this.m_olbl_rr68710.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68710.AutoSize")));
            this.m_olbl_rr68710.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68710.Dock")));
            this.m_olbl_rr68710.Enabled = ((bool)(resources.GetObject("m_olbl_rr68710.Enabled")));
            this.m_olbl_rr68710.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68710.Font")));
            this.m_olbl_rr68710.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68710.Image")));
            this.m_olbl_rr68710.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68710.ImageAlign")));
            this.m_olbl_rr68710.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68710.ImageIndex")));
            this.m_olbl_rr68710.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68710.ImeMode")));
            this.m_olbl_rr68710.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68710.Location")));
            this.m_olbl_rr68710.Name = "m_olbl_rr68710";
            this.m_olbl_rr68710.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68710.RightToLeft")));
            this.m_olbl_rr68710.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68710.Size")));
            this.m_olbl_rr68710.TabIndex = ((int)(resources.GetObject("m_olbl_rr68710.TabIndex")));
            this.m_olbl_rr68710.Tag = "";
            this.m_olbl_rr68710.Text = resources.GetString("m_olbl_rr68710.Text");
            this.m_olbl_rr68710.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68710.TextAlign")));
            this.m_olbl_rr68710.Visible = ((bool)(resources.GetObject("m_olbl_rr68710.Visible")));
            // 
            // m_olbl_rr68709
            // 
            this.m_olbl_rr68709.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68709.AccessibleDescription")));
            this.m_olbl_rr68709.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68709.AccessibleName")));
            this.m_olbl_rr68709.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68709.Anchor")));
            this.m_olbl_rr68709.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68709.AutoSize")));
            this.m_olbl_rr68709.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68709.Dock")));
            this.m_olbl_rr68709.Enabled = ((bool)(resources.GetObject("m_olbl_rr68709.Enabled")));
            this.m_olbl_rr68709.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68709.Font")));
            this.m_olbl_rr68709.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68709.Image")));
            this.m_olbl_rr68709.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68709.ImageAlign")));
            this.m_olbl_rr68709.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68709.ImageIndex")));
            this.m_olbl_rr68709.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68709.ImeMode")));
            this.m_olbl_rr68709.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68709.Location")));
            this.m_olbl_rr68709.Name = "m_olbl_rr68709";
            this.m_olbl_rr68709.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68709.RightToLeft")));
            this.m_olbl_rr68709.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68709.Size")));
            this.m_olbl_rr68709.TabIndex = ((int)(resources.GetObject("m_olbl_rr68709.TabIndex")));
            this.m_olbl_rr68709.Tag = "";
            this.m_olbl_rr68709.Text = resources.GetString("m_olbl_rr68709.Text");
            this.m_olbl_rr68709.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68709.TextAlign")));
            this.m_olbl_rr68709.Visible = ((bool)(resources.GetObject("m_olbl_rr68709.Visible")));
            // 
            // m_olbl_rr68708
            // 
            this.m_olbl_rr68708.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68708.AccessibleDescription")));
            this.m_olbl_rr68708.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68708.AccessibleName")));
            this.m_olbl_rr68708.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68708.Anchor")));
            this.m_olbl_rr68708.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68708.AutoSize")));
            this.m_olbl_rr68708.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68708.Dock")));
            this.m_olbl_rr68708.Enabled = ((bool)(resources.GetObject("m_olbl_rr68708.Enabled")));
            this.m_olbl_rr68708.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68708.Font")));
            this.m_olbl_rr68708.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68708.Image")));
            this.m_olbl_rr68708.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68708.ImageAlign")));
            this.m_olbl_rr68708.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68708.ImageIndex")));
            this.m_olbl_rr68708.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68708.ImeMode")));
            this.m_olbl_rr68708.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68708.Location")));
            this.m_olbl_rr68708.Name = "m_olbl_rr68708";
            this.m_olbl_rr68708.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68708.RightToLeft")));
            this.m_olbl_rr68708.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68708.Size")));
            this.m_olbl_rr68708.TabIndex = ((int)(resources.GetObject("m_olbl_rr68708.TabIndex")));
            this.m_olbl_rr68708.Text = resources.GetString("m_olbl_rr68708.Text");
            this.m_olbl_rr68708.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68708.TextAlign")));
            this.m_olbl_rr68708.Visible = ((bool)(resources.GetObject("m_olbl_rr68708.Visible")));
            // 
            // m_olbl_rr68707
            // 
            this.m_olbl_rr68707.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68707.AccessibleDescription")));
            this.m_olbl_rr68707.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68707.AccessibleName")));
            this.m_olbl_rr68707.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68707.Anchor")));
            this.m_olbl_rr68707.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68707.AutoSize")));
            this.m_olbl_rr68707.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68707.Dock")));
            this.m_olbl_rr68707.Enabled = ((bool)(resources.GetObject("m_olbl_rr68707.Enabled")));
            this.m_olbl_rr68707.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68707.Font")));
            this.m_olbl_rr68707.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68707.Image")));
            this.m_olbl_rr68707.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68707.ImageAlign")));
            this.m_olbl_rr68707.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68707.ImageIndex")));
            this.m_olbl_rr68707.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68707.ImeMode")));
            this.m_olbl_rr68707.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68707.Location")));
            this.m_olbl_rr68707.Name = "m_olbl_rr68707";
            this.m_olbl_rr68707.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68707.RightToLeft")));
            this.m_olbl_rr68707.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68707.Size")));
            this.m_olbl_rr68707.TabIndex = ((int)(resources.GetObject("m_olbl_rr68707.TabIndex")));
            this.m_olbl_rr68707.Text = resources.GetString("m_olbl_rr68707.Text");
            this.m_olbl_rr68707.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68707.TextAlign")));
            this.m_olbl_rr68707.Visible = ((bool)(resources.GetObject("m_olbl_rr68707.Visible")));
            // 
            // m_olbl_rr68706
            // 
            this.m_olbl_rr68706.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68706.AccessibleDescription")));
            this.m_olbl_rr68706.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68706.AccessibleName")));
            this.m_olbl_rr68706.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68706.Anchor")));
            this.m_olbl_rr68706.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68706.AutoSize")));
            this.m_olbl_rr68706.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68706.Dock")));
            this.m_olbl_rr68706.Enabled = ((bool)(resources.GetObject("m_olbl_rr68706.Enabled")));
            this.m_olbl_rr68706.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68706.Font")));
            this.m_olbl_rr68706.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68706.Image")));
            this.m_olbl_rr68706.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68706.ImageAlign")));
            this.m_olbl_rr68706.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68706.ImageIndex")));
            this.m_olbl_rr68706.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68706.ImeMode")));
            this.m_olbl_rr68706.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68706.Location")));
            this.m_olbl_rr68706.Name = "m_olbl_rr68706";
            this.m_olbl_rr68706.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68706.RightToLeft")));
            this.m_olbl_rr68706.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68706.Size")));
            this.m_olbl_rr68706.TabIndex = ((int)(resources.GetObject("m_olbl_rr68706.TabIndex")));
            this.m_olbl_rr68706.Text = resources.GetString("m_olbl_rr68706.Text");
            this.m_olbl_rr68706.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68706.TextAlign")));
            this.m_olbl_rr68706.Visible = ((bool)(resources.GetObject("m_olbl_rr68706.Visible")));
            // 
            // m_olbl_rr68705
            // 
            this.m_olbl_rr68705.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68705.AccessibleDescription")));
            this.m_olbl_rr68705.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68705.AccessibleName")));
            this.m_olbl_rr68705.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68705.Anchor")));
            this.m_olbl_rr68705.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68705.AutoSize")));
            this.m_olbl_rr68705.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68705.Dock")));
            this.m_olbl_rr68705.Enabled = ((bool)(resources.GetObject("m_olbl_rr68705.Enabled")));
            this.m_olbl_rr68705.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68705.Font")));
            this.m_olbl_rr68705.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68705.Image")));
            this.m_olbl_rr68705.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68705.ImageAlign")));
            this.m_olbl_rr68705.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68705.ImageIndex")));
            this.m_olbl_rr68705.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68705.ImeMode")));
            this.m_olbl_rr68705.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68705.Location")));
            this.m_olbl_rr68705.Name = "m_olbl_rr68705";
            this.m_olbl_rr68705.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68705.RightToLeft")));
            this.m_olbl_rr68705.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68705.Size")));
            this.m_olbl_rr68705.TabIndex = ((int)(resources.GetObject("m_olbl_rr68705.TabIndex")));
            this.m_olbl_rr68705.Text = resources.GetString("m_olbl_rr68705.Text");
            this.m_olbl_rr68705.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68705.TextAlign")));
            this.m_olbl_rr68705.Visible = ((bool)(resources.GetObject("m_olbl_rr68705.Visible")));
            // 
            // m_olbl_rr68704
            // 
            this.m_olbl_rr68704.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68704.AccessibleDescription")));
            this.m_olbl_rr68704.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68704.AccessibleName")));
            this.m_olbl_rr68704.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68704.Anchor")));
            this.m_olbl_rr68704.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68704.AutoSize")));
            this.m_olbl_rr68704.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68704.Dock")));
            this.m_olbl_rr68704.Enabled = ((bool)(resources.GetObject("m_olbl_rr68704.Enabled")));
            this.m_olbl_rr68704.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68704.Font")));
            this.m_olbl_rr68704.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68704.Image")));
            this.m_olbl_rr68704.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68704.ImageAlign")));
            this.m_olbl_rr68704.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68704.ImageIndex")));
            this.m_olbl_rr68704.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68704.ImeMode")));
            this.m_olbl_rr68704.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68704.Location")));
            this.m_olbl_rr68704.Name = "m_olbl_rr68704";
            this.m_olbl_rr68704.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68704.RightToLeft")));
            this.m_olbl_rr68704.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68704.Size")));
            this.m_olbl_rr68704.TabIndex = ((int)(resources.GetObject("m_olbl_rr68704.TabIndex")));
            this.m_olbl_rr68704.Text = resources.GetString("m_olbl_rr68704.Text");
            this.m_olbl_rr68704.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68704.TextAlign")));
            this.m_olbl_rr68704.Visible = ((bool)(resources.GetObject("m_olbl_rr68704.Visible")));
            // 
            // m_otxti_rr68725
            // 
            this.m_otxti_rr68725.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68725.AccessibleDescription")));
            this.m_otxti_rr68725.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68725.AccessibleName")));
            this.m_otxti_rr68725.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68725.Anchor")));
            this.m_otxti_rr68725.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68725.AutoSize")));
            this.m_otxti_rr68725.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68725.BackgroundImage")));
            this.m_otxti_rr68725.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68725.Dock")));
            this.m_otxti_rr68725.Enabled = ((bool)(resources.GetObject("m_otxti_rr68725.Enabled")));
            this.m_otxti_rr68725.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68725.Font")));
            this.m_otxti_rr68725.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68725.ImeMode")));
            this.m_otxti_rr68725.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68725.Location")));
            this.m_otxti_rr68725.MaxLength = ((int)(resources.GetObject("m_otxti_rr68725.MaxLength")));
            this.m_otxti_rr68725.Multiline = ((bool)(resources.GetObject("m_otxti_rr68725.Multiline")));
            this.m_otxti_rr68725.Name = "m_otxti_rr68725";
            this.m_otxti_rr68725.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68725.PasswordChar")));
            this.m_otxti_rr68725.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68725.RightToLeft")));
            this.m_otxti_rr68725.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68725.ScrollBars")));
            this.m_otxti_rr68725.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68725.Size")));
            this.m_otxti_rr68725.TabIndex = ((int)(resources.GetObject("m_otxti_rr68725.TabIndex")));
            this.m_otxti_rr68725.Text = resources.GetString("m_otxti_rr68725.Text");
            this.m_otxti_rr68725.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68725.TextAlign")));
            this.m_otxti_rr68725.Visible = ((bool)(resources.GetObject("m_otxti_rr68725.Visible")));
            this.m_otxti_rr68725.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68725.WordWrap")));
            // 
            // m_otxti_rr68724
            // 
            this.m_otxti_rr68724.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68724.AccessibleDescription")));
            this.m_otxti_rr68724.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68724.AccessibleName")));
            this.m_otxti_rr68724.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68724.Anchor")));
            this.m_otxti_rr68724.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68724.AutoSize")));
            this.m_otxti_rr68724.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68724.BackgroundImage")));
            this.m_otxti_rr68724.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68724.Dock")));
            this.m_otxti_rr68724.Enabled = ((bool)(resources.GetObject("m_otxti_rr68724.Enabled")));
            this.m_otxti_rr68724.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68724.Font")));
            this.m_otxti_rr68724.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68724.ImeMode")));
            this.m_otxti_rr68724.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68724.Location")));
            this.m_otxti_rr68724.MaxLength = ((int)(resources.GetObject("m_otxti_rr68724.MaxLength")));
            this.m_otxti_rr68724.Multiline = ((bool)(resources.GetObject("m_otxti_rr68724.Multiline")));
            this.m_otxti_rr68724.Name = "m_otxti_rr68724";
            this.m_otxti_rr68724.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68724.PasswordChar")));
            this.m_otxti_rr68724.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68724.RightToLeft")));
            this.m_otxti_rr68724.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68724.ScrollBars")));
            this.m_otxti_rr68724.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68724.Size")));
            this.m_otxti_rr68724.TabIndex = ((int)(resources.GetObject("m_otxti_rr68724.TabIndex")));
            this.m_otxti_rr68724.Text = resources.GetString("m_otxti_rr68724.Text");
            this.m_otxti_rr68724.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68724.TextAlign")));
            this.m_otxti_rr68724.Visible = ((bool)(resources.GetObject("m_otxti_rr68724.Visible")));
            this.m_otxti_rr68724.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68724.WordWrap")));
            // 
            // m_otxti_rr68723
            // 
            this.m_otxti_rr68723.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68723.AccessibleDescription")));
            this.m_otxti_rr68723.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68723.AccessibleName")));
            this.m_otxti_rr68723.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68723.Anchor")));
            this.m_otxti_rr68723.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68723.AutoSize")));
            this.m_otxti_rr68723.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68723.BackgroundImage")));
            this.m_otxti_rr68723.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68723.Dock")));
            this.m_otxti_rr68723.Enabled = ((bool)(resources.GetObject("m_otxti_rr68723.Enabled")));
            this.m_otxti_rr68723.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68723.Font")));
            this.m_otxti_rr68723.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68723.ImeMode")));
            this.m_otxti_rr68723.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68723.Location")));
            this.m_otxti_rr68723.MaxLength = ((int)(resources.GetObject("m_otxti_rr68723.MaxLength")));
            this.m_otxti_rr68723.Multiline = ((bool)(resources.GetObject("m_otxti_rr68723.Multiline")));
            this.m_otxti_rr68723.Name = "m_otxti_rr68723";
            this.m_otxti_rr68723.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68723.PasswordChar")));
            this.m_otxti_rr68723.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68723.RightToLeft")));
            this.m_otxti_rr68723.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68723.ScrollBars")));
            this.m_otxti_rr68723.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68723.Size")));
            this.m_otxti_rr68723.TabIndex = ((int)(resources.GetObject("m_otxti_rr68723.TabIndex")));
            this.m_otxti_rr68723.Text = resources.GetString("m_otxti_rr68723.Text");
            this.m_otxti_rr68723.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68723.TextAlign")));
            this.m_otxti_rr68723.Visible = ((bool)(resources.GetObject("m_otxti_rr68723.Visible")));
            this.m_otxti_rr68723.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68723.WordWrap")));
            // 
            // m_otxti_rr68722
            // 
            this.m_otxti_rr68722.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68722.AccessibleDescription")));
            this.m_otxti_rr68722.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68722.AccessibleName")));
            this.m_otxti_rr68722.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68722.Anchor")));
            this.m_otxti_rr68722.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68722.AutoSize")));
            this.m_otxti_rr68722.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68722.BackgroundImage")));
            this.m_otxti_rr68722.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68722.Dock")));
            this.m_otxti_rr68722.Enabled = ((bool)(resources.GetObject("m_otxti_rr68722.Enabled")));
            this.m_otxti_rr68722.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68722.Font")));
            this.m_otxti_rr68722.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68722.ImeMode")));
            this.m_otxti_rr68722.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68722.Location")));
            this.m_otxti_rr68722.MaxLength = ((int)(resources.GetObject("m_otxti_rr68722.MaxLength")));
            this.m_otxti_rr68722.Multiline = ((bool)(resources.GetObject("m_otxti_rr68722.Multiline")));
            this.m_otxti_rr68722.Name = "m_otxti_rr68722";
            this.m_otxti_rr68722.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68722.PasswordChar")));
            this.m_otxti_rr68722.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68722.RightToLeft")));
            this.m_otxti_rr68722.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68722.ScrollBars")));
            this.m_otxti_rr68722.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68722.Size")));
            this.m_otxti_rr68722.TabIndex = ((int)(resources.GetObject("m_otxti_rr68722.TabIndex")));
            this.m_otxti_rr68722.Text = resources.GetString("m_otxti_rr68722.Text");
            this.m_otxti_rr68722.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68722.TextAlign")));
            this.m_otxti_rr68722.Visible = ((bool)(resources.GetObject("m_otxti_rr68722.Visible")));
            this.m_otxti_rr68722.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68722.WordWrap")));
            // 
            // m_otxti_rr68721
            // 
            this.m_otxti_rr68721.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68721.AccessibleDescription")));
            this.m_otxti_rr68721.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68721.AccessibleName")));
            this.m_otxti_rr68721.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68721.Anchor")));
            this.m_otxti_rr68721.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68721.AutoSize")));
            this.m_otxti_rr68721.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68721.BackgroundImage")));
            this.m_otxti_rr68721.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68721.Dock")));
            this.m_otxti_rr68721.Enabled = ((bool)(resources.GetObject("m_otxti_rr68721.Enabled")));
            this.m_otxti_rr68721.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68721.Font")));
            this.m_otxti_rr68721.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68721.ImeMode")));
            this.m_otxti_rr68721.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68721.Location")));
            this.m_otxti_rr68721.MaxLength = ((int)(resources.GetObject("m_otxti_rr68721.MaxLength")));
            this.m_otxti_rr68721.Multiline = ((bool)(resources.GetObject("m_otxti_rr68721.Multiline")));
            this.m_otxti_rr68721.Name = "m_otxti_rr68721";
            this.m_otxti_rr68721.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68721.PasswordChar")));
            this.m_otxti_rr68721.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68721.RightToLeft")));
            this.m_otxti_rr68721.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68721.ScrollBars")));
            this.m_otxti_rr68721.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68721.Size")));
            this.m_otxti_rr68721.TabIndex = ((int)(resources.GetObject("m_otxti_rr68721.TabIndex")));
            this.m_otxti_rr68721.Text = resources.GetString("m_otxti_rr68721.Text");
            this.m_otxti_rr68721.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68721.TextAlign")));
            this.m_otxti_rr68721.Visible = ((bool)(resources.GetObject("m_otxti_rr68721.Visible")));
            this.m_otxti_rr68721.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68721.WordWrap")));
            // 
            // m_otxti_rr68727
            // 
            this.m_otxti_rr68727.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68727.AccessibleDescription")));
            this.m_otxti_rr68727.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68727.AccessibleName")));
            this.m_otxti_rr68727.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68727.Anchor")));
            this.m_otxti_rr68727.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68727.AutoSize")));
            this.m_otxti_rr68727.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68727.BackgroundImage")));
            this.m_otxti_rr68727.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68727.Dock")));
            this.m_otxti_rr68727.Enabled = ((bool)(resources.GetObject("m_otxti_rr68727.Enabled")));
            this.m_otxti_rr68727.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68727.Font")));
            this.m_otxti_rr68727.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68727.ImeMode")));
            this.m_otxti_rr68727.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68727.Location")));
            this.m_otxti_rr68727.MaxLength = ((int)(resources.GetObject("m_otxti_rr68727.MaxLength")));
            this.m_otxti_rr68727.Multiline = ((bool)(resources.GetObject("m_otxti_rr68727.Multiline")));
            this.m_otxti_rr68727.Name = "m_otxti_rr68727";
            this.m_otxti_rr68727.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68727.PasswordChar")));
            this.m_otxti_rr68727.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68727.RightToLeft")));
            this.m_otxti_rr68727.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68727.ScrollBars")));
            this.m_otxti_rr68727.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68727.Size")));
            this.m_otxti_rr68727.TabIndex = ((int)(resources.GetObject("m_otxti_rr68727.TabIndex")));
            this.m_otxti_rr68727.Text = resources.GetString("m_otxti_rr68727.Text");
            this.m_otxti_rr68727.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68727.TextAlign")));
            this.m_otxti_rr68727.Visible = ((bool)(resources.GetObject("m_otxti_rr68727.Visible")));
            this.m_otxti_rr68727.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68727.WordWrap")));
            // 
            // m_otxti_rr68719
            // 
            this.m_otxti_rr68719.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68719.AccessibleDescription")));
            this.m_otxti_rr68719.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68719.AccessibleName")));
            this.m_otxti_rr68719.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68719.Anchor")));
            this.m_otxti_rr68719.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68719.AutoSize")));
            this.m_otxti_rr68719.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68719.BackgroundImage")));
            this.m_otxti_rr68719.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68719.Dock")));
            this.m_otxti_rr68719.Enabled = ((bool)(resources.GetObject("m_otxti_rr68719.Enabled")));
            this.m_otxti_rr68719.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68719.Font")));
            this.m_otxti_rr68719.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68719.ImeMode")));
            this.m_otxti_rr68719.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68719.Location")));
            this.m_otxti_rr68719.MaxLength = ((int)(resources.GetObject("m_otxti_rr68719.MaxLength")));
            this.m_otxti_rr68719.Multiline = ((bool)(resources.GetObject("m_otxti_rr68719.Multiline")));
            this.m_otxti_rr68719.Name = "m_otxti_rr68719";
            this.m_otxti_rr68719.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68719.PasswordChar")));
            this.m_otxti_rr68719.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68719.RightToLeft")));
            this.m_otxti_rr68719.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68719.ScrollBars")));
            this.m_otxti_rr68719.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68719.Size")));
            this.m_otxti_rr68719.TabIndex = ((int)(resources.GetObject("m_otxti_rr68719.TabIndex")));
            this.m_otxti_rr68719.Text = resources.GetString("m_otxti_rr68719.Text");
            this.m_otxti_rr68719.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68719.TextAlign")));
            this.m_otxti_rr68719.Visible = ((bool)(resources.GetObject("m_otxti_rr68719.Visible")));
            this.m_otxti_rr68719.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68719.WordWrap")));
            // 
            // m_otxti_rr68718
            // 
            this.m_otxti_rr68718.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68718.AccessibleDescription")));
            this.m_otxti_rr68718.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68718.AccessibleName")));
            this.m_otxti_rr68718.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68718.Anchor")));
            this.m_otxti_rr68718.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68718.AutoSize")));
            this.m_otxti_rr68718.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68718.BackgroundImage")));
            this.m_otxti_rr68718.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68718.Dock")));
            this.m_otxti_rr68718.Enabled = ((bool)(resources.GetObject("m_otxti_rr68718.Enabled")));
            this.m_otxti_rr68718.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68718.Font")));
            this.m_otxti_rr68718.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68718.ImeMode")));
            this.m_otxti_rr68718.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68718.Location")));
            this.m_otxti_rr68718.MaxLength = ((int)(resources.GetObject("m_otxti_rr68718.MaxLength")));
            this.m_otxti_rr68718.Multiline = ((bool)(resources.GetObject("m_otxti_rr68718.Multiline")));
            this.m_otxti_rr68718.Name = "m_otxti_rr68718";
            this.m_otxti_rr68718.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68718.PasswordChar")));
            this.m_otxti_rr68718.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68718.RightToLeft")));
            this.m_otxti_rr68718.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68718.ScrollBars")));
            this.m_otxti_rr68718.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68718.Size")));
            this.m_otxti_rr68718.TabIndex = ((int)(resources.GetObject("m_otxti_rr68718.TabIndex")));
            this.m_otxti_rr68718.Text = resources.GetString("m_otxti_rr68718.Text");
            this.m_otxti_rr68718.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68718.TextAlign")));
            this.m_otxti_rr68718.Visible = ((bool)(resources.GetObject("m_otxti_rr68718.Visible")));
            this.m_otxti_rr68718.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68718.WordWrap")));
            // 
            // m_otxti_rr68717
            // 
            this.m_otxti_rr68717.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68717.AccessibleDescription")));
            this.m_otxti_rr68717.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68717.AccessibleName")));
            this.m_otxti_rr68717.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68717.Anchor")));
            this.m_otxti_rr68717.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68717.AutoSize")));
            this.m_otxti_rr68717.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68717.BackgroundImage")));
            this.m_otxti_rr68717.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68717.Dock")));
            this.m_otxti_rr68717.Enabled = ((bool)(resources.GetObject("m_otxti_rr68717.Enabled")));
            this.m_otxti_rr68717.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68717.Font")));
            this.m_otxti_rr68717.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68717.ImeMode")));
            this.m_otxti_rr68717.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68717.Location")));
            this.m_otxti_rr68717.MaxLength = ((int)(resources.GetObject("m_otxti_rr68717.MaxLength")));
            this.m_otxti_rr68717.Multiline = ((bool)(resources.GetObject("m_otxti_rr68717.Multiline")));
            this.m_otxti_rr68717.Name = "m_otxti_rr68717";
            this.m_otxti_rr68717.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68717.PasswordChar")));
            this.m_otxti_rr68717.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68717.RightToLeft")));
            this.m_otxti_rr68717.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68717.ScrollBars")));
            this.m_otxti_rr68717.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68717.Size")));
            this.m_otxti_rr68717.TabIndex = ((int)(resources.GetObject("m_otxti_rr68717.TabIndex")));
            this.m_otxti_rr68717.Text = resources.GetString("m_otxti_rr68717.Text");
            this.m_otxti_rr68717.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68717.TextAlign")));
            this.m_otxti_rr68717.Visible = ((bool)(resources.GetObject("m_otxti_rr68717.Visible")));
            this.m_otxti_rr68717.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68717.WordWrap")));
            // 
            // m_otxti_rr68716
            // 
            this.m_otxti_rr68716.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68716.AccessibleDescription")));
            this.m_otxti_rr68716.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68716.AccessibleName")));
            this.m_otxti_rr68716.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68716.Anchor")));
            this.m_otxti_rr68716.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68716.AutoSize")));
            this.m_otxti_rr68716.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68716.BackgroundImage")));
            this.m_otxti_rr68716.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68716.Dock")));
            this.m_otxti_rr68716.Enabled = ((bool)(resources.GetObject("m_otxti_rr68716.Enabled")));
            this.m_otxti_rr68716.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68716.Font")));
            this.m_otxti_rr68716.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68716.ImeMode")));
            this.m_otxti_rr68716.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68716.Location")));
            this.m_otxti_rr68716.MaxLength = ((int)(resources.GetObject("m_otxti_rr68716.MaxLength")));
            this.m_otxti_rr68716.Multiline = ((bool)(resources.GetObject("m_otxti_rr68716.Multiline")));
            this.m_otxti_rr68716.Name = "m_otxti_rr68716";
            this.m_otxti_rr68716.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68716.PasswordChar")));
            this.m_otxti_rr68716.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68716.RightToLeft")));
            this.m_otxti_rr68716.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68716.ScrollBars")));
            this.m_otxti_rr68716.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68716.Size")));
            this.m_otxti_rr68716.TabIndex = ((int)(resources.GetObject("m_otxti_rr68716.TabIndex")));
            this.m_otxti_rr68716.Text = resources.GetString("m_otxti_rr68716.Text");
            this.m_otxti_rr68716.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68716.TextAlign")));
            this.m_otxti_rr68716.Visible = ((bool)(resources.GetObject("m_otxti_rr68716.Visible")));
            this.m_otxti_rr68716.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68716.WordWrap")));
            // 
            // m_otxti_rr68715
            // 
            this.m_otxti_rr68715.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68715.AccessibleDescription")));
            this.m_otxti_rr68715.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68715.AccessibleName")));
            this.m_otxti_rr68715.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68715.Anchor")));
            this.m_otxti_rr68715.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68715.AutoSize")));
            this.m_otxti_rr68715.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68715.BackgroundImage")));
            this.m_otxti_rr68715.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68715.Dock")));
            this.m_otxti_rr68715.Enabled = ((bool)(resources.GetObject("m_otxti_rr68715.Enabled")));
            this.m_otxti_rr68715.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68715.Font")));
            this.m_otxti_rr68715.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68715.ImeMode")));
            this.m_otxti_rr68715.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68715.Location")));
            this.m_otxti_rr68715.MaxLength = ((int)(resources.GetObject("m_otxti_rr68715.MaxLength")));
            this.m_otxti_rr68715.Multiline = ((bool)(resources.GetObject("m_otxti_rr68715.Multiline")));
            this.m_otxti_rr68715.Name = "m_otxti_rr68715";
            this.m_otxti_rr68715.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68715.PasswordChar")));
            this.m_otxti_rr68715.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68715.RightToLeft")));
            this.m_otxti_rr68715.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68715.ScrollBars")));
            this.m_otxti_rr68715.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68715.Size")));
            this.m_otxti_rr68715.TabIndex = ((int)(resources.GetObject("m_otxti_rr68715.TabIndex")));
            this.m_otxti_rr68715.Text = resources.GetString("m_otxti_rr68715.Text");
            this.m_otxti_rr68715.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68715.TextAlign")));
            this.m_otxti_rr68715.Visible = ((bool)(resources.GetObject("m_otxti_rr68715.Visible")));
            this.m_otxti_rr68715.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68715.WordWrap")));
            // 
            // m_otxti_rr68714
            // 
            this.m_otxti_rr68714.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68714.AccessibleDescription")));
            this.m_otxti_rr68714.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68714.AccessibleName")));
            this.m_otxti_rr68714.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68714.Anchor")));
            this.m_otxti_rr68714.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68714.AutoSize")));
            this.m_otxti_rr68714.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68714.BackgroundImage")));
            this.m_otxti_rr68714.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68714.Dock")));
            this.m_otxti_rr68714.Enabled = ((bool)(resources.GetObject("m_otxti_rr68714.Enabled")));
            this.m_otxti_rr68714.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68714.Font")));
            this.m_otxti_rr68714.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68714.ImeMode")));
            this.m_otxti_rr68714.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68714.Location")));
            this.m_otxti_rr68714.MaxLength = ((int)(resources.GetObject("m_otxti_rr68714.MaxLength")));
            this.m_otxti_rr68714.Multiline = ((bool)(resources.GetObject("m_otxti_rr68714.Multiline")));
            this.m_otxti_rr68714.Name = "m_otxti_rr68714";
            this.m_otxti_rr68714.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68714.PasswordChar")));
            this.m_otxti_rr68714.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68714.RightToLeft")));
            this.m_otxti_rr68714.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68714.ScrollBars")));
            this.m_otxti_rr68714.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68714.Size")));
            this.m_otxti_rr68714.TabIndex = ((int)(resources.GetObject("m_otxti_rr68714.TabIndex")));
            this.m_otxti_rr68714.Text = resources.GetString("m_otxti_rr68714.Text");
            this.m_otxti_rr68714.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68714.TextAlign")));
            this.m_otxti_rr68714.Visible = ((bool)(resources.GetObject("m_otxti_rr68714.Visible")));
            this.m_otxti_rr68714.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68714.WordWrap")));
            // 
            // m_otxti_rr68713
            // 
            this.m_otxti_rr68713.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68713.AccessibleDescription")));
            this.m_otxti_rr68713.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68713.AccessibleName")));
            this.m_otxti_rr68713.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68713.Anchor")));
            this.m_otxti_rr68713.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68713.AutoSize")));
            this.m_otxti_rr68713.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68713.BackgroundImage")));
            this.m_otxti_rr68713.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68713.Dock")));
            this.m_otxti_rr68713.Enabled = ((bool)(resources.GetObject("m_otxti_rr68713.Enabled")));
            this.m_otxti_rr68713.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68713.Font")));
            this.m_otxti_rr68713.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68713.ImeMode")));
            this.m_otxti_rr68713.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68713.Location")));
            this.m_otxti_rr68713.MaxLength = ((int)(resources.GetObject("m_otxti_rr68713.MaxLength")));
            this.m_otxti_rr68713.Multiline = ((bool)(resources.GetObject("m_otxti_rr68713.Multiline")));
            this.m_otxti_rr68713.Name = "m_otxti_rr68713";
            this.m_otxti_rr68713.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68713.PasswordChar")));
            this.m_otxti_rr68713.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68713.RightToLeft")));
            this.m_otxti_rr68713.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68713.ScrollBars")));
            this.m_otxti_rr68713.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68713.Size")));
            this.m_otxti_rr68713.TabIndex = ((int)(resources.GetObject("m_otxti_rr68713.TabIndex")));
            this.m_otxti_rr68713.Text = resources.GetString("m_otxti_rr68713.Text");
            this.m_otxti_rr68713.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68713.TextAlign")));
            this.m_otxti_rr68713.Visible = ((bool)(resources.GetObject("m_otxti_rr68713.Visible")));
            this.m_otxti_rr68713.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68713.WordWrap")));
            // 
            // m_otxti_rr68712
            // 
            this.m_otxti_rr68712.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68712.AccessibleDescription")));
            this.m_otxti_rr68712.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68712.AccessibleName")));
            this.m_otxti_rr68712.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68712.Anchor")));
            this.m_otxti_rr68712.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68712.AutoSize")));
            this.m_otxti_rr68712.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68712.BackgroundImage")));
            this.m_otxti_rr68712.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68712.Dock")));
            this.m_otxti_rr68712.Enabled = ((bool)(resources.GetObject("m_otxti_rr68712.Enabled")));
            this.m_otxti_rr68712.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68712.Font")));
            this.m_otxti_rr68712.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68712.ImeMode")));
            this.m_otxti_rr68712.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68712.Location")));
            this.m_otxti_rr68712.MaxLength = ((int)(resources.GetObject("m_otxti_rr68712.MaxLength")));
            this.m_otxti_rr68712.Multiline = ((bool)(resources.GetObject("m_otxti_rr68712.Multiline")));
            this.m_otxti_rr68712.Name = "m_otxti_rr68712";
            this.m_otxti_rr68712.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68712.PasswordChar")));
            this.m_otxti_rr68712.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68712.RightToLeft")));
            this.m_otxti_rr68712.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68712.ScrollBars")));
            this.m_otxti_rr68712.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68712.Size")));
            this.m_otxti_rr68712.TabIndex = ((int)(resources.GetObject("m_otxti_rr68712.TabIndex")));
            this.m_otxti_rr68712.Text = resources.GetString("m_otxti_rr68712.Text");
            this.m_otxti_rr68712.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68712.TextAlign")));
            this.m_otxti_rr68712.Visible = ((bool)(resources.GetObject("m_otxti_rr68712.Visible")));
            this.m_otxti_rr68712.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68712.WordWrap")));
            // 
            // m_otxti_rr68711
            // 
            this.m_otxti_rr68711.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68711.AccessibleDescription")));
            this.m_otxti_rr68711.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68711.AccessibleName")));
            this.m_otxti_rr68711.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68711.Anchor")));
            this.m_otxti_rr68711.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68711.AutoSize")));
            this.m_otxti_rr68711.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68711.BackgroundImage")));
            this.m_otxti_rr68711.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68711.Dock")));
            this.m_otxti_rr68711.Enabled = ((bool)(resources.GetObject("m_otxti_rr68711.Enabled")));
            this.m_otxti_rr68711.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68711.Font")));
            this.m_otxti_rr68711.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68711.ImeMode")));
            this.m_otxti_rr68711.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68711.Location")));
            this.m_otxti_rr68711.MaxLength = ((int)(resources.GetObject("m_otxti_rr68711.MaxLength")));
            this.m_otxti_rr68711.Multiline = ((bool)(resources.GetObject("m_otxti_rr68711.Multiline")));
            this.m_otxti_rr68711.Name = "m_otxti_rr68711";
            this.m_otxti_rr68711.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68711.PasswordChar")));
            this.m_otxti_rr68711.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68711.RightToLeft")));
            this.m_otxti_rr68711.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68711.ScrollBars")));
            this.m_otxti_rr68711.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68711.Size")));
            this.m_otxti_rr68711.TabIndex = ((int)(resources.GetObject("m_otxti_rr68711.TabIndex")));
            this.m_otxti_rr68711.Text = resources.GetString("m_otxti_rr68711.Text");
            this.m_otxti_rr68711.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68711.TextAlign")));
            this.m_otxti_rr68711.Visible = ((bool)(resources.GetObject("m_otxti_rr68711.Visible")));
            this.m_otxti_rr68711.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68711.WordWrap")));
            // 
            // m_otxti_rr68710
            // 
            this.m_otxti_rr68710.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68710.AccessibleDescription")));
            this.m_otxti_rr68710.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68710.AccessibleName")));
            this.m_otxti_rr68710.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68710.Anchor")));
            this.m_otxti_rr68710.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68710.AutoSize")));
            this.m_otxti_rr68710.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68710.BackgroundImage")));
            this.m_otxti_rr68710.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68710.Dock")));
            this.m_otxti_rr68710.Enabled = ((bool)(resources.GetObject("m_otxti_rr68710.Enabled")));
            this.m_otxti_rr68710.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68710.Font")));
            this.m_otxti_rr68710.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68710.ImeMode")));
            this.m_otxti_rr68710.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68710.Location")));
            this.m_otxti_rr68710.MaxLength = ((int)(resources.GetObject("m_otxti_rr68710.MaxLength")));
            this.m_otxti_rr68710.Multiline = ((bool)(resources.GetObject("m_otxti_rr68710.Multiline")));
            this.m_otxti_rr68710.Name = "m_otxti_rr68710";
            this.m_otxti_rr68710.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68710.PasswordChar")));
            this.m_otxti_rr68710.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68710.RightToLeft")));
            this.m_otxti_rr68710.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68710.ScrollBars")));
            this.m_otxti_rr68710.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68710.Size")));
            this.m_otxti_rr68710.TabIndex = ((int)(resources.GetObject("m_otxti_rr68710.TabIndex")));
            this.m_otxti_rr68710.Text = resources.GetString("m_otxti_rr68710.Text");
            this.m_otxti_rr68710.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68710.TextAlign")));
            this.m_otxti_rr68710.Visible = ((bool)(resources.GetObject("m_otxti_rr68710.Visible")));
            this.m_otxti_rr68710.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68710.WordWrap")));
            // 
            // m_otxti_rr68709
            // 
            this.m_otxti_rr68709.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68709.AccessibleDescription")));
            this.m_otxti_rr68709.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68709.AccessibleName")));
            this.m_otxti_rr68709.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68709.Anchor")));
            this.m_otxti_rr68709.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68709.AutoSize")));
            this.m_otxti_rr68709.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68709.BackgroundImage")));
            this.m_otxti_rr68709.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68709.Dock")));
            this.m_otxti_rr68709.Enabled = ((bool)(resources.GetObject("m_otxti_rr68709.Enabled")));
            this.m_otxti_rr68709.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68709.Font")));
            this.m_otxti_rr68709.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68709.ImeMode")));
            this.m_otxti_rr68709.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68709.Location")));
            this.m_otxti_rr68709.MaxLength = ((int)(resources.GetObject("m_otxti_rr68709.MaxLength")));
            this.m_otxti_rr68709.Multiline = ((bool)(resources.GetObject("m_otxti_rr68709.Multiline")));
            this.m_otxti_rr68709.Name = "m_otxti_rr68709";
            this.m_otxti_rr68709.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68709.PasswordChar")));
            this.m_otxti_rr68709.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68709.RightToLeft")));
            this.m_otxti_rr68709.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68709.ScrollBars")));
            this.m_otxti_rr68709.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68709.Size")));
            this.m_otxti_rr68709.TabIndex = ((int)(resources.GetObject("m_otxti_rr68709.TabIndex")));
            this.m_otxti_rr68709.Text = resources.GetString("m_otxti_rr68709.Text");
            this.m_otxti_rr68709.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68709.TextAlign")));
            this.m_otxti_rr68709.Visible = ((bool)(resources.GetObject("m_otxti_rr68709.Visible")));
            this.m_otxti_rr68709.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68709.WordWrap")));
            // 
            // m_otxti_rr68708
            // 
            this.m_otxti_rr68708.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68708.AccessibleDescription")));
            this.m_otxti_rr68708.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68708.AccessibleName")));
            this.m_otxti_rr68708.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68708.Anchor")));
            this.m_otxti_rr68708.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68708.AutoSize")));
            this.m_otxti_rr68708.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68708.BackgroundImage")));
            this.m_otxti_rr68708.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68708.Dock")));
            this.m_otxti_rr68708.Enabled = ((bool)(resources.GetObject("m_otxti_rr68708.Enabled")));
            this.m_otxti_rr68708.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68708.Font")));
            this.m_otxti_rr68708.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68708.ImeMode")));
            this.m_otxti_rr68708.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68708.Location")));
            this.m_otxti_rr68708.MaxLength = ((int)(resources.GetObject("m_otxti_rr68708.MaxLength")));
            this.m_otxti_rr68708.Multiline = ((bool)(resources.GetObject("m_otxti_rr68708.Multiline")));
            this.m_otxti_rr68708.Name = "m_otxti_rr68708";
            this.m_otxti_rr68708.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68708.PasswordChar")));
            this.m_otxti_rr68708.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68708.RightToLeft")));
            this.m_otxti_rr68708.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68708.ScrollBars")));
            this.m_otxti_rr68708.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68708.Size")));
            this.m_otxti_rr68708.TabIndex = ((int)(resources.GetObject("m_otxti_rr68708.TabIndex")));
            this.m_otxti_rr68708.Text = resources.GetString("m_otxti_rr68708.Text");
            this.m_otxti_rr68708.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68708.TextAlign")));
            this.m_otxti_rr68708.Visible = ((bool)(resources.GetObject("m_otxti_rr68708.Visible")));
            this.m_otxti_rr68708.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68708.WordWrap")));
            // 
            // m_otxti_rr68707
            // 
            this.m_otxti_rr68707.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68707.AccessibleDescription")));
            this.m_otxti_rr68707.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68707.AccessibleName")));
            this.m_otxti_rr68707.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68707.Anchor")));
            this.m_otxti_rr68707.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68707.AutoSize")));
            this.m_otxti_rr68707.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68707.BackgroundImage")));
            this.m_otxti_rr68707.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68707.Dock")));
            this.m_otxti_rr68707.Enabled = ((bool)(resources.GetObject("m_otxti_rr68707.Enabled")));
            this.m_otxti_rr68707.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68707.Font")));
            this.m_otxti_rr68707.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68707.ImeMode")));
            this.m_otxti_rr68707.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68707.Location")));
            this.m_otxti_rr68707.MaxLength = ((int)(resources.GetObject("m_otxti_rr68707.MaxLength")));
            this.m_otxti_rr68707.Multiline = ((bool)(resources.GetObject("m_otxti_rr68707.Multiline")));
            this.m_otxti_rr68707.Name = "m_otxti_rr68707";
            this.m_otxti_rr68707.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68707.PasswordChar")));
            this.m_otxti_rr68707.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68707.RightToLeft")));
            this.m_otxti_rr68707.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68707.ScrollBars")));
            this.m_otxti_rr68707.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68707.Size")));
            this.m_otxti_rr68707.TabIndex = ((int)(resources.GetObject("m_otxti_rr68707.TabIndex")));
            this.m_otxti_rr68707.Text = resources.GetString("m_otxti_rr68707.Text");
            this.m_otxti_rr68707.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68707.TextAlign")));
            this.m_otxti_rr68707.Visible = ((bool)(resources.GetObject("m_otxti_rr68707.Visible")));
            this.m_otxti_rr68707.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68707.WordWrap")));
            // 
            // m_otxti_rr68706
            // 
            this.m_otxti_rr68706.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68706.AccessibleDescription")));
            this.m_otxti_rr68706.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68706.AccessibleName")));
            this.m_otxti_rr68706.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68706.Anchor")));
            this.m_otxti_rr68706.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68706.AutoSize")));
            this.m_otxti_rr68706.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68706.BackgroundImage")));
            this.m_otxti_rr68706.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68706.Dock")));
            this.m_otxti_rr68706.Enabled = ((bool)(resources.GetObject("m_otxti_rr68706.Enabled")));
            this.m_otxti_rr68706.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68706.Font")));
            this.m_otxti_rr68706.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68706.ImeMode")));
            this.m_otxti_rr68706.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68706.Location")));
            this.m_otxti_rr68706.MaxLength = ((int)(resources.GetObject("m_otxti_rr68706.MaxLength")));
            this.m_otxti_rr68706.Multiline = ((bool)(resources.GetObject("m_otxti_rr68706.Multiline")));
            this.m_otxti_rr68706.Name = "m_otxti_rr68706";
            this.m_otxti_rr68706.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68706.PasswordChar")));
            this.m_otxti_rr68706.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68706.RightToLeft")));
            this.m_otxti_rr68706.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68706.ScrollBars")));
            this.m_otxti_rr68706.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68706.Size")));
            this.m_otxti_rr68706.TabIndex = ((int)(resources.GetObject("m_otxti_rr68706.TabIndex")));
            this.m_otxti_rr68706.Text = resources.GetString("m_otxti_rr68706.Text");
            this.m_otxti_rr68706.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68706.TextAlign")));
            this.m_otxti_rr68706.Visible = ((bool)(resources.GetObject("m_otxti_rr68706.Visible")));
            this.m_otxti_rr68706.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68706.WordWrap")));
            // 
            // m_otxti_rr68705
            // 
            this.m_otxti_rr68705.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68705.AccessibleDescription")));
            this.m_otxti_rr68705.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68705.AccessibleName")));
            this.m_otxti_rr68705.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68705.Anchor")));
            this.m_otxti_rr68705.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68705.AutoSize")));
            this.m_otxti_rr68705.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68705.BackgroundImage")));
            this.m_otxti_rr68705.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68705.Dock")));
            this.m_otxti_rr68705.Enabled = ((bool)(resources.GetObject("m_otxti_rr68705.Enabled")));
            this.m_otxti_rr68705.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68705.Font")));
            this.m_otxti_rr68705.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68705.ImeMode")));
            this.m_otxti_rr68705.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68705.Location")));
            this.m_otxti_rr68705.MaxLength = ((int)(resources.GetObject("m_otxti_rr68705.MaxLength")));
            this.m_otxti_rr68705.Multiline = ((bool)(resources.GetObject("m_otxti_rr68705.Multiline")));
            this.m_otxti_rr68705.Name = "m_otxti_rr68705";
            this.m_otxti_rr68705.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68705.PasswordChar")));
            this.m_otxti_rr68705.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68705.RightToLeft")));
            this.m_otxti_rr68705.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68705.ScrollBars")));
            this.m_otxti_rr68705.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68705.Size")));
            this.m_otxti_rr68705.TabIndex = ((int)(resources.GetObject("m_otxti_rr68705.TabIndex")));
            this.m_otxti_rr68705.Text = resources.GetString("m_otxti_rr68705.Text");
            this.m_otxti_rr68705.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68705.TextAlign")));
            this.m_otxti_rr68705.Visible = ((bool)(resources.GetObject("m_otxti_rr68705.Visible")));
            this.m_otxti_rr68705.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68705.WordWrap")));
            // 
            // m_otxti_rr68704
            // 
            this.m_otxti_rr68704.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68704.AccessibleDescription")));
            this.m_otxti_rr68704.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68704.AccessibleName")));
            this.m_otxti_rr68704.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68704.Anchor")));
            this.m_otxti_rr68704.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68704.AutoSize")));
            this.m_otxti_rr68704.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68704.BackgroundImage")));
            this.m_otxti_rr68704.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68704.Dock")));
            this.m_otxti_rr68704.Enabled = ((bool)(resources.GetObject("m_otxti_rr68704.Enabled")));
            this.m_otxti_rr68704.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68704.Font")));
            this.m_otxti_rr68704.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68704.ImeMode")));
            this.m_otxti_rr68704.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68704.Location")));
            this.m_otxti_rr68704.MaxLength = ((int)(resources.GetObject("m_otxti_rr68704.MaxLength")));
            this.m_otxti_rr68704.Multiline = ((bool)(resources.GetObject("m_otxti_rr68704.Multiline")));
            this.m_otxti_rr68704.Name = "m_otxti_rr68704";
            this.m_otxti_rr68704.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68704.PasswordChar")));
            this.m_otxti_rr68704.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68704.RightToLeft")));
            this.m_otxti_rr68704.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68704.ScrollBars")));
            this.m_otxti_rr68704.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68704.Size")));
            this.m_otxti_rr68704.TabIndex = ((int)(resources.GetObject("m_otxti_rr68704.TabIndex")));
            this.m_otxti_rr68704.Text = resources.GetString("m_otxti_rr68704.Text");
            this.m_otxti_rr68704.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68704.TextAlign")));
            this.m_otxti_rr68704.Visible = ((bool)(resources.GetObject("m_otxti_rr68704.Visible")));
            this.m_otxti_rr68704.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68704.WordWrap")));
            // 
            // m_otxti_rr68703
            // 
            this.m_otxti_rr68703.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68703.AccessibleDescription")));
            this.m_otxti_rr68703.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68703.AccessibleName")));
            this.m_otxti_rr68703.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68703.Anchor")));
            this.m_otxti_rr68703.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68703.AutoSize")));
            this.m_otxti_rr68703.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68703.BackgroundImage")));
            this.m_otxti_rr68703.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68703.Dock")));
            this.m_otxti_rr68703.Enabled = ((bool)(resources.GetObject("m_otxti_rr68703.Enabled")));
            this.m_otxti_rr68703.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68703.Font")));
            this.m_otxti_rr68703.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68703.ImeMode")));
            this.m_otxti_rr68703.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68703.Location")));
            this.m_otxti_rr68703.MaxLength = ((int)(resources.GetObject("m_otxti_rr68703.MaxLength")));
            this.m_otxti_rr68703.Multiline = ((bool)(resources.GetObject("m_otxti_rr68703.Multiline")));
            this.m_otxti_rr68703.Name = "m_otxti_rr68703";
            this.m_otxti_rr68703.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68703.PasswordChar")));
            this.m_otxti_rr68703.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68703.RightToLeft")));
            this.m_otxti_rr68703.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68703.ScrollBars")));
            this.m_otxti_rr68703.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68703.Size")));
            this.m_otxti_rr68703.TabIndex = ((int)(resources.GetObject("m_otxti_rr68703.TabIndex")));
            this.m_otxti_rr68703.Text = resources.GetString("m_otxti_rr68703.Text");
            this.m_otxti_rr68703.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68703.TextAlign")));
            this.m_otxti_rr68703.Visible = ((bool)(resources.GetObject("m_otxti_rr68703.Visible")));
            this.m_otxti_rr68703.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68703.WordWrap")));
            // 
            // m_olbl_rr68703
            // 
            this.m_olbl_rr68703.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68703.AccessibleDescription")));
            this.m_olbl_rr68703.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68703.AccessibleName")));
            this.m_olbl_rr68703.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68703.Anchor")));
            this.m_olbl_rr68703.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68703.AutoSize")));
            this.m_olbl_rr68703.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68703.Dock")));
            this.m_olbl_rr68703.Enabled = ((bool)(resources.GetObject("m_olbl_rr68703.Enabled")));
            this.m_olbl_rr68703.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68703.Font")));
            this.m_olbl_rr68703.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68703.Image")));
            this.m_olbl_rr68703.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68703.ImageAlign")));
            this.m_olbl_rr68703.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68703.ImageIndex")));
            this.m_olbl_rr68703.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68703.ImeMode")));
            this.m_olbl_rr68703.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68703.Location")));
            this.m_olbl_rr68703.Name = "m_olbl_rr68703";
            this.m_olbl_rr68703.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68703.RightToLeft")));
            this.m_olbl_rr68703.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68703.Size")));
            this.m_olbl_rr68703.TabIndex = ((int)(resources.GetObject("m_olbl_rr68703.TabIndex")));
            this.m_olbl_rr68703.Text = resources.GetString("m_olbl_rr68703.Text");
            this.m_olbl_rr68703.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68703.TextAlign")));
            this.m_olbl_rr68703.Visible = ((bool)(resources.GetObject("m_olbl_rr68703.Visible")));
            // 
            // m_otxti_rr68702
            // 
            this.m_otxti_rr68702.AccessibleDescription = ((string)(resources.GetObject("m_otxti_rr68702.AccessibleDescription")));
            this.m_otxti_rr68702.AccessibleName = ((string)(resources.GetObject("m_otxti_rr68702.AccessibleName")));
            this.m_otxti_rr68702.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxti_rr68702.Anchor")));
            this.m_otxti_rr68702.AutoSize = ((bool)(resources.GetObject("m_otxti_rr68702.AutoSize")));
            this.m_otxti_rr68702.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxti_rr68702.BackgroundImage")));
            this.m_otxti_rr68702.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxti_rr68702.Dock")));
            this.m_otxti_rr68702.Enabled = ((bool)(resources.GetObject("m_otxti_rr68702.Enabled")));
            this.m_otxti_rr68702.Font = ((System.Drawing.Font)(resources.GetObject("m_otxti_rr68702.Font")));
            this.m_otxti_rr68702.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxti_rr68702.ImeMode")));
            this.m_otxti_rr68702.Location = ((System.Drawing.Point)(resources.GetObject("m_otxti_rr68702.Location")));
            this.m_otxti_rr68702.MaxLength = ((int)(resources.GetObject("m_otxti_rr68702.MaxLength")));
            this.m_otxti_rr68702.Multiline = ((bool)(resources.GetObject("m_otxti_rr68702.Multiline")));
            this.m_otxti_rr68702.Name = "m_otxti_rr68702";
            this.m_otxti_rr68702.PasswordChar = ((char)(resources.GetObject("m_otxti_rr68702.PasswordChar")));
            this.m_otxti_rr68702.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxti_rr68702.RightToLeft")));
            this.m_otxti_rr68702.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxti_rr68702.ScrollBars")));
            this.m_otxti_rr68702.Size = ((System.Drawing.Size)(resources.GetObject("m_otxti_rr68702.Size")));
            this.m_otxti_rr68702.TabIndex = ((int)(resources.GetObject("m_otxti_rr68702.TabIndex")));
            this.m_otxti_rr68702.Text = resources.GetString("m_otxti_rr68702.Text");
            this.m_otxti_rr68702.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxti_rr68702.TextAlign")));
            this.m_otxti_rr68702.Visible = ((bool)(resources.GetObject("m_otxti_rr68702.Visible")));
            this.m_otxti_rr68702.WordWrap = ((bool)(resources.GetObject("m_otxti_rr68702.WordWrap")));
            // 
            // m_olbl_rr68702
            // 
            this.m_olbl_rr68702.AccessibleDescription = ((string)(resources.GetObject("m_olbl_rr68702.AccessibleDescription")));
            this.m_olbl_rr68702.AccessibleName = ((string)(resources.GetObject("m_olbl_rr68702.AccessibleName")));
            this.m_olbl_rr68702.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_rr68702.Anchor")));
            this.m_olbl_rr68702.AutoSize = ((bool)(resources.GetObject("m_olbl_rr68702.AutoSize")));
            this.m_olbl_rr68702.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_rr68702.Dock")));
            this.m_olbl_rr68702.Enabled = ((bool)(resources.GetObject("m_olbl_rr68702.Enabled")));
            this.m_olbl_rr68702.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_rr68702.Font")));
            this.m_olbl_rr68702.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_rr68702.Image")));
            this.m_olbl_rr68702.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68702.ImageAlign")));
            this.m_olbl_rr68702.ImageIndex = ((int)(resources.GetObject("m_olbl_rr68702.ImageIndex")));
            this.m_olbl_rr68702.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_rr68702.ImeMode")));
            this.m_olbl_rr68702.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_rr68702.Location")));
            this.m_olbl_rr68702.Name = "m_olbl_rr68702";
            this.m_olbl_rr68702.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_rr68702.RightToLeft")));
            this.m_olbl_rr68702.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_rr68702.Size")));
            this.m_olbl_rr68702.TabIndex = ((int)(resources.GetObject("m_olbl_rr68702.TabIndex")));
            this.m_olbl_rr68702.Text = resources.GetString("m_olbl_rr68702.Text");
            this.m_olbl_rr68702.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_rr68702.TextAlign")));
            this.m_olbl_rr68702.Visible = ((bool)(resources.GetObject("m_olbl_rr68702.Visible")));
            // 
            // m_olbl_Information
            // 
            this.m_olbl_Information.AccessibleDescription = ((string)(resources.GetObject("m_olbl_Information.AccessibleDescription")));
            this.m_olbl_Information.AccessibleName = ((string)(resources.GetObject("m_olbl_Information.AccessibleName")));
            this.m_olbl_Information.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Information.Anchor")));
            this.m_olbl_Information.AutoSize = ((bool)(resources.GetObject("m_olbl_Information.AutoSize")));
            this.m_olbl_Information.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Information.Dock")));
            this.m_olbl_Information.Enabled = ((bool)(resources.GetObject("m_olbl_Information.Enabled")));
            this.m_olbl_Information.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Information.Font")));
            this.m_olbl_Information.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Information.Image")));
            this.m_olbl_Information.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Information.ImageAlign")));
            this.m_olbl_Information.ImageIndex = ((int)(resources.GetObject("m_olbl_Information.ImageIndex")));
            this.m_olbl_Information.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Information.ImeMode")));
            this.m_olbl_Information.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Information.Location")));
            this.m_olbl_Information.Name = "m_olbl_Information";
            this.m_olbl_Information.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Information.RightToLeft")));
            this.m_olbl_Information.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Information.Size")));
            this.m_olbl_Information.TabIndex = ((int)(resources.GetObject("m_olbl_Information.TabIndex")));
            this.m_olbl_Information.Text = resources.GetString("m_olbl_Information.Text");
            this.m_olbl_Information.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Information.TextAlign")));
            this.m_olbl_Information.Visible = ((bool)(resources.GetObject("m_olbl_Information.Visible")));
            // 
            // m_ogrp_Hint
            // 
            this.m_ogrp_Hint.AccessibleDescription = ((string)(resources.GetObject("m_ogrp_Hint.AccessibleDescription")));
            this.m_ogrp_Hint.AccessibleName = ((string)(resources.GetObject("m_ogrp_Hint.AccessibleName")));
            this.m_ogrp_Hint.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_Hint.Anchor")));
            this.m_ogrp_Hint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_Hint.BackgroundImage")));
            this.m_ogrp_Hint.Controls.Add(this.m_olbl_Information);
            this.m_ogrp_Hint.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_Hint.Dock")));
            this.m_ogrp_Hint.Enabled = ((bool)(resources.GetObject("m_ogrp_Hint.Enabled")));
            this.m_ogrp_Hint.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_Hint.Font")));
            this.m_ogrp_Hint.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_Hint.ImeMode")));
            this.m_ogrp_Hint.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_Hint.Location")));
            this.m_ogrp_Hint.Name = "m_ogrp_Hint";
            this.m_ogrp_Hint.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_Hint.RightToLeft")));
            this.m_ogrp_Hint.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_Hint.Size")));
            this.m_ogrp_Hint.TabIndex = ((int)(resources.GetObject("m_ogrp_Hint.TabIndex")));
            this.m_ogrp_Hint.TabStop = false;
            this.m_ogrp_Hint.Text = resources.GetString("m_ogrp_Hint.Text");
            this.m_ogrp_Hint.Visible = ((bool)(resources.GetObject("m_ogrp_Hint.Visible")));
            // 
            // m_obtn_MPP
            // 
            this.m_obtn_MPP.AccessibleDescription = ((string)(resources.GetObject("m_obtn_MPP.AccessibleDescription")));
            this.m_obtn_MPP.AccessibleName = ((string)(resources.GetObject("m_obtn_MPP.AccessibleName")));
            this.m_obtn_MPP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_MPP.Anchor")));
            this.m_obtn_MPP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_MPP.BackgroundImage")));
            this.m_obtn_MPP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_MPP.Dock")));
            this.m_obtn_MPP.Enabled = ((bool)(resources.GetObject("m_obtn_MPP.Enabled")));
            this.m_obtn_MPP.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_MPP.FlatStyle")));
            this.m_obtn_MPP.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_MPP.Font")));
            this.m_obtn_MPP.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_MPP.Image")));
            this.m_obtn_MPP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_MPP.ImageAlign")));
            this.m_obtn_MPP.ImageIndex = ((int)(resources.GetObject("m_obtn_MPP.ImageIndex")));
            this.m_obtn_MPP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_MPP.ImeMode")));
            this.m_obtn_MPP.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_MPP.Location")));
            this.m_obtn_MPP.Name = "m_obtn_MPP";
            this.m_obtn_MPP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_MPP.RightToLeft")));
            this.m_obtn_MPP.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_MPP.Size")));
            this.m_obtn_MPP.TabIndex = ((int)(resources.GetObject("m_obtn_MPP.TabIndex")));
            this.m_obtn_MPP.Text = resources.GetString("m_obtn_MPP.Text");
            this.m_obtn_MPP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_MPP.TextAlign")));
            this.m_obtn_MPP.Visible = ((bool)(resources.GetObject("m_obtn_MPP.Visible")));
            // 
            // FATLD_NonNetwork
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_MPP);
            this.Controls.Add(this.m_ogrp_Hint);
            this.Controls.Add(this.m_ogrp_FATConfiguration);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "FATLD_NonNetwork";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Load += new System.EventHandler(this.FATLD_NonNetwork_Load);
            this.m_ogrp_FATConfiguration.ResumeLayout(false);
            this.m_ogrp_Hint.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// On Load of the Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FATLD_NonNetwork_Load(object sender, System.EventArgs e)
        {

        }
    }
}
