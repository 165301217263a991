namespace AppResources
{
    partial class GlobalOffsetTable_2_5
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalOffsetTable_2_5));
            this.m_ogrp_FATConfiguration = new System.Windows.Forms.GroupBox();
            this.m_olbl_rr68717 = new System.Windows.Forms.Label();
            this.m_olbl_rr68716 = new System.Windows.Forms.Label();
            this.m_olbl_rr68715 = new System.Windows.Forms.Label();
            this.m_olbl_rr68714 = new System.Windows.Forms.Label();
            this.m_olbl_rr68713 = new System.Windows.Forms.Label();
            this.m_olbl_rr68711 = new System.Windows.Forms.Label();
            this.m_olbl_rr68710 = new System.Windows.Forms.Label();
            this.m_olbl_rr68709 = new System.Windows.Forms.Label();
            this.m_olbl_rr68708 = new System.Windows.Forms.Label();
            this.m_olbl_rr68707 = new System.Windows.Forms.Label();
            this.m_olbl_rr68706 = new System.Windows.Forms.Label();
            this.m_olbl_rr68705 = new System.Windows.Forms.Label();
            this.m_olbl_rr68704 = new System.Windows.Forms.Label();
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
            this.m_olbl_rr68712 = new System.Windows.Forms.Label();
            this.m_ogrp_ShiftOffsets = new System.Windows.Forms.GroupBox();
            this.m_obtnIncrement = new System.Windows.Forms.Button();
            this.m_onupdownShift = new System.Windows.Forms.NumericUpDown();
            this.m_obtnDecrement = new System.Windows.Forms.Button();
            this.m_obtnReset = new System.Windows.Forms.Button();
            this.m_obtn_security = new System.Windows.Forms.Button();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_obtn_help = new System.Windows.Forms.Button();
            this.m_ogrp_FATConfiguration2 = new System.Windows.Forms.GroupBox();
            this.m_otxti_rr90922 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68718 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68729 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68721 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68723 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68722 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr68722 = new System.Windows.Forms.Label();
            this.m_otxti_rr68725 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68730 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr68723 = new System.Windows.Forms.Label();
            this.m_olbl_rr68734 = new System.Windows.Forms.Label();
            this.m_olbl_rr68731 = new System.Windows.Forms.Label();
            this.m_otxti_rr68728 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr68732 = new System.Windows.Forms.Label();
            this.m_otxti_rr68734 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr68733 = new System.Windows.Forms.Label();
            this.m_otxti_rr68727 = new System.Windows.Forms.TextBox();
            this.m_otxti_rr68724 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr68725 = new System.Windows.Forms.Label();
            this.m_olbl_rr68718 = new System.Windows.Forms.Label();
            this.m_otxti_rr68731 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr68727 = new System.Windows.Forms.Label();
            this.m_olbl_rr68730 = new System.Windows.Forms.Label();
            this.m_olbl_rr68728 = new System.Windows.Forms.Label();
            this.m_olbl_rr68724 = new System.Windows.Forms.Label();
            this.m_otxti_rr68733 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr68729 = new System.Windows.Forms.Label();
            this.m_olbl_rr68721 = new System.Windows.Forms.Label();
            this.m_otxti_rr68732 = new System.Windows.Forms.TextBox();
            this.m_olbl_rr90922 = new System.Windows.Forms.Label();
            this.m_ogrp_FATConfiguration.SuspendLayout();
            this.m_ogrp_ShiftOffsets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_onupdownShift)).BeginInit();
            this.m_ogrp_FATConfiguration2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_FATConfiguration
            // 
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68717);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68716);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68715);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68714);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68713);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68711);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68710);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68709);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68708);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68707);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68706);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68705);
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68704);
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
            this.m_ogrp_FATConfiguration.Controls.Add(this.m_olbl_rr68712);
            resources.ApplyResources(this.m_ogrp_FATConfiguration, "m_ogrp_FATConfiguration");
            this.m_ogrp_FATConfiguration.Name = "m_ogrp_FATConfiguration";
            this.m_ogrp_FATConfiguration.TabStop = false;
            // 
            // m_olbl_rr68717
            // 
            resources.ApplyResources(this.m_olbl_rr68717, "m_olbl_rr68717");
            this.m_olbl_rr68717.Name = "m_olbl_rr68717";
            // 
            // m_olbl_rr68716
            // 
            resources.ApplyResources(this.m_olbl_rr68716, "m_olbl_rr68716");
            this.m_olbl_rr68716.Name = "m_olbl_rr68716";
            // 
            // m_olbl_rr68715
            // 
            resources.ApplyResources(this.m_olbl_rr68715, "m_olbl_rr68715");
            this.m_olbl_rr68715.Name = "m_olbl_rr68715";
            // 
            // m_olbl_rr68714
            // 
            resources.ApplyResources(this.m_olbl_rr68714, "m_olbl_rr68714");
            this.m_olbl_rr68714.Name = "m_olbl_rr68714";
            // 
            // m_olbl_rr68713
            // 
            resources.ApplyResources(this.m_olbl_rr68713, "m_olbl_rr68713");
            this.m_olbl_rr68713.Name = "m_olbl_rr68713";
            this.m_olbl_rr68713.Tag = "";
            // 
            // m_olbl_rr68711
            // 
            resources.ApplyResources(this.m_olbl_rr68711, "m_olbl_rr68711");
            this.m_olbl_rr68711.Name = "m_olbl_rr68711";
            // 
            // m_olbl_rr68710
            // 
            resources.ApplyResources(this.m_olbl_rr68710, "m_olbl_rr68710");
            this.m_olbl_rr68710.Name = "m_olbl_rr68710";
            this.m_olbl_rr68710.Tag = "";
            // 
            // m_olbl_rr68709
            // 
            resources.ApplyResources(this.m_olbl_rr68709, "m_olbl_rr68709");
            this.m_olbl_rr68709.Name = "m_olbl_rr68709";
            this.m_olbl_rr68709.Tag = "";
            // 
            // m_olbl_rr68708
            // 
            resources.ApplyResources(this.m_olbl_rr68708, "m_olbl_rr68708");
            this.m_olbl_rr68708.Name = "m_olbl_rr68708";
            // 
            // m_olbl_rr68707
            // 
            resources.ApplyResources(this.m_olbl_rr68707, "m_olbl_rr68707");
            this.m_olbl_rr68707.Name = "m_olbl_rr68707";
            // 
            // m_olbl_rr68706
            // 
            resources.ApplyResources(this.m_olbl_rr68706, "m_olbl_rr68706");
            this.m_olbl_rr68706.Name = "m_olbl_rr68706";
            // 
            // m_olbl_rr68705
            // 
            resources.ApplyResources(this.m_olbl_rr68705, "m_olbl_rr68705");
            this.m_olbl_rr68705.Name = "m_olbl_rr68705";
            // 
            // m_olbl_rr68704
            // 
            resources.ApplyResources(this.m_olbl_rr68704, "m_olbl_rr68704");
            this.m_olbl_rr68704.Name = "m_olbl_rr68704";
            // 
            // m_otxti_rr68717
            // 
            resources.ApplyResources(this.m_otxti_rr68717, "m_otxti_rr68717");
            this.m_otxti_rr68717.Name = "m_otxti_rr68717";
            // 
            // m_otxti_rr68716
            // 
            resources.ApplyResources(this.m_otxti_rr68716, "m_otxti_rr68716");
            this.m_otxti_rr68716.Name = "m_otxti_rr68716";
            // 
            // m_otxti_rr68715
            // 
            resources.ApplyResources(this.m_otxti_rr68715, "m_otxti_rr68715");
            this.m_otxti_rr68715.Name = "m_otxti_rr68715";
            // 
            // m_otxti_rr68714
            // 
            resources.ApplyResources(this.m_otxti_rr68714, "m_otxti_rr68714");
            this.m_otxti_rr68714.Name = "m_otxti_rr68714";
            // 
            // m_otxti_rr68713
            // 
            resources.ApplyResources(this.m_otxti_rr68713, "m_otxti_rr68713");
            this.m_otxti_rr68713.Name = "m_otxti_rr68713";
            // 
            // m_otxti_rr68712
            // 
            resources.ApplyResources(this.m_otxti_rr68712, "m_otxti_rr68712");
            this.m_otxti_rr68712.Name = "m_otxti_rr68712";
            // 
            // m_otxti_rr68711
            // 
            resources.ApplyResources(this.m_otxti_rr68711, "m_otxti_rr68711");
            this.m_otxti_rr68711.Name = "m_otxti_rr68711";
            // 
            // m_otxti_rr68710
            // 
            resources.ApplyResources(this.m_otxti_rr68710, "m_otxti_rr68710");
            this.m_otxti_rr68710.Name = "m_otxti_rr68710";
            // 
            // m_otxti_rr68709
            // 
            resources.ApplyResources(this.m_otxti_rr68709, "m_otxti_rr68709");
            this.m_otxti_rr68709.Name = "m_otxti_rr68709";
            // 
            // m_otxti_rr68708
            // 
            resources.ApplyResources(this.m_otxti_rr68708, "m_otxti_rr68708");
            this.m_otxti_rr68708.Name = "m_otxti_rr68708";
            // 
            // m_otxti_rr68707
            // 
            resources.ApplyResources(this.m_otxti_rr68707, "m_otxti_rr68707");
            this.m_otxti_rr68707.Name = "m_otxti_rr68707";
            // 
            // m_otxti_rr68706
            // 
            resources.ApplyResources(this.m_otxti_rr68706, "m_otxti_rr68706");
            this.m_otxti_rr68706.Name = "m_otxti_rr68706";
            // 
            // m_otxti_rr68705
            // 
            resources.ApplyResources(this.m_otxti_rr68705, "m_otxti_rr68705");
            this.m_otxti_rr68705.Name = "m_otxti_rr68705";
            // 
            // m_otxti_rr68704
            // 
            resources.ApplyResources(this.m_otxti_rr68704, "m_otxti_rr68704");
            this.m_otxti_rr68704.Name = "m_otxti_rr68704";
            // 
            // m_otxti_rr68703
            // 
            resources.ApplyResources(this.m_otxti_rr68703, "m_otxti_rr68703");
            this.m_otxti_rr68703.Name = "m_otxti_rr68703";
            // 
            // m_olbl_rr68703
            // 
            resources.ApplyResources(this.m_olbl_rr68703, "m_olbl_rr68703");
            this.m_olbl_rr68703.Name = "m_olbl_rr68703";
            // 
            // m_otxti_rr68702
            // 
            resources.ApplyResources(this.m_otxti_rr68702, "m_otxti_rr68702");
            this.m_otxti_rr68702.Name = "m_otxti_rr68702";
            // 
            // m_olbl_rr68702
            // 
            resources.ApplyResources(this.m_olbl_rr68702, "m_olbl_rr68702");
            this.m_olbl_rr68702.Name = "m_olbl_rr68702";
            // 
            // m_olbl_rr68712
            // 
            resources.ApplyResources(this.m_olbl_rr68712, "m_olbl_rr68712");
            this.m_olbl_rr68712.Name = "m_olbl_rr68712";
            // 
            // m_ogrp_ShiftOffsets
            // 
            this.m_ogrp_ShiftOffsets.Controls.Add(this.m_obtnIncrement);
            this.m_ogrp_ShiftOffsets.Controls.Add(this.m_onupdownShift);
            this.m_ogrp_ShiftOffsets.Controls.Add(this.m_obtnDecrement);
            resources.ApplyResources(this.m_ogrp_ShiftOffsets, "m_ogrp_ShiftOffsets");
            this.m_ogrp_ShiftOffsets.Name = "m_ogrp_ShiftOffsets";
            this.m_ogrp_ShiftOffsets.TabStop = false;
            this.m_ogrp_ShiftOffsets.Enter += new System.EventHandler(this.m_ogrp_ShiftOffsets_Enter);
            // 
            // m_obtnIncrement
            // 
            resources.ApplyResources(this.m_obtnIncrement, "m_obtnIncrement");
            this.m_obtnIncrement.Name = "m_obtnIncrement";
            // 
            // m_onupdownShift
            // 
            this.m_onupdownShift.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_onupdownShift.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this.m_onupdownShift, "m_onupdownShift");
            this.m_onupdownShift.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.m_onupdownShift.Name = "m_onupdownShift";
            // 
            // m_obtnDecrement
            // 
            resources.ApplyResources(this.m_obtnDecrement, "m_obtnDecrement");
            this.m_obtnDecrement.Name = "m_obtnDecrement";
            // 
            // m_obtnReset
            // 
            resources.ApplyResources(this.m_obtnReset, "m_obtnReset");
            this.m_obtnReset.Name = "m_obtnReset";
            this.m_obtnReset.Click += new System.EventHandler(this.m_obtnReset_Click);
            // 
            // m_obtn_security
            // 
            resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
            this.m_obtn_security.Name = "m_obtn_security";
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
            this.m_obtn_ok.Click += new System.EventHandler(this.m_obtn_ok_Click);
            // 
            // m_obtn_help
            // 
            resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
            this.m_obtn_help.Name = "m_obtn_help";
            // 
            // m_ogrp_FATConfiguration2
            // 
            resources.ApplyResources(this.m_ogrp_FATConfiguration2, "m_ogrp_FATConfiguration2");
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxti_rr90922);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxti_rr68718);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxti_rr68729);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxti_rr68721);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxti_rr68723);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxti_rr68722);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_olbl_rr68722);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxti_rr68725);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxti_rr68730);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_olbl_rr68723);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_olbl_rr68734);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_olbl_rr68731);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxti_rr68728);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_olbl_rr68732);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxti_rr68734);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_olbl_rr68733);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxti_rr68727);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxti_rr68724);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_olbl_rr68725);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_olbl_rr68718);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxti_rr68731);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_olbl_rr68727);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_olbl_rr68730);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_olbl_rr68728);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_olbl_rr68724);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxti_rr68733);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_olbl_rr68729);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_olbl_rr68721);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_otxti_rr68732);
            this.m_ogrp_FATConfiguration2.Controls.Add(this.m_olbl_rr90922);
            this.m_ogrp_FATConfiguration2.Name = "m_ogrp_FATConfiguration2";
            this.m_ogrp_FATConfiguration2.TabStop = false;
            // 
            // m_otxti_rr90922
            // 
            resources.ApplyResources(this.m_otxti_rr90922, "m_otxti_rr90922");
            this.m_otxti_rr90922.Name = "m_otxti_rr90922";
            // 
            // m_otxti_rr68718
            // 
            resources.ApplyResources(this.m_otxti_rr68718, "m_otxti_rr68718");
            this.m_otxti_rr68718.Name = "m_otxti_rr68718";
            // 
            // m_otxti_rr68729
            // 
            resources.ApplyResources(this.m_otxti_rr68729, "m_otxti_rr68729");
            this.m_otxti_rr68729.Name = "m_otxti_rr68729";
            this.m_otxti_rr68729.TabStop = false;
            // 
            // m_otxti_rr68721
            // 
            resources.ApplyResources(this.m_otxti_rr68721, "m_otxti_rr68721");
            this.m_otxti_rr68721.Name = "m_otxti_rr68721";
            // 
            // m_otxti_rr68723
            // 
            resources.ApplyResources(this.m_otxti_rr68723, "m_otxti_rr68723");
            this.m_otxti_rr68723.Name = "m_otxti_rr68723";
            // 
            // m_otxti_rr68722
            // 
            resources.ApplyResources(this.m_otxti_rr68722, "m_otxti_rr68722");
            this.m_otxti_rr68722.Name = "m_otxti_rr68722";
            // 
            // m_olbl_rr68722
            // 
            resources.ApplyResources(this.m_olbl_rr68722, "m_olbl_rr68722");
            this.m_olbl_rr68722.Name = "m_olbl_rr68722";
            // 
            // m_otxti_rr68725
            // 
            resources.ApplyResources(this.m_otxti_rr68725, "m_otxti_rr68725");
            this.m_otxti_rr68725.Name = "m_otxti_rr68725";
            // 
            // m_otxti_rr68730
            // 
            resources.ApplyResources(this.m_otxti_rr68730, "m_otxti_rr68730");
            this.m_otxti_rr68730.Name = "m_otxti_rr68730";
            // 
            // m_olbl_rr68723
            // 
            resources.ApplyResources(this.m_olbl_rr68723, "m_olbl_rr68723");
            this.m_olbl_rr68723.Name = "m_olbl_rr68723";
            // 
            // m_olbl_rr68734
            // 
            resources.ApplyResources(this.m_olbl_rr68734, "m_olbl_rr68734");
            this.m_olbl_rr68734.Name = "m_olbl_rr68734";
            this.m_olbl_rr68734.Tag = "";
            // 
            // m_olbl_rr68731
            // 
            resources.ApplyResources(this.m_olbl_rr68731, "m_olbl_rr68731");
            this.m_olbl_rr68731.Name = "m_olbl_rr68731";
            // 
            // m_otxti_rr68728
            // 
            resources.ApplyResources(this.m_otxti_rr68728, "m_otxti_rr68728");
            this.m_otxti_rr68728.Name = "m_otxti_rr68728";
            // 
            // m_olbl_rr68732
            // 
            resources.ApplyResources(this.m_olbl_rr68732, "m_olbl_rr68732");
            this.m_olbl_rr68732.Name = "m_olbl_rr68732";
            // 
            // m_otxti_rr68734
            // 
            resources.ApplyResources(this.m_otxti_rr68734, "m_otxti_rr68734");
            this.m_otxti_rr68734.Name = "m_otxti_rr68734";
            // 
            // m_olbl_rr68733
            // 
            resources.ApplyResources(this.m_olbl_rr68733, "m_olbl_rr68733");
            this.m_olbl_rr68733.Name = "m_olbl_rr68733";
            // 
            // m_otxti_rr68727
            // 
            resources.ApplyResources(this.m_otxti_rr68727, "m_otxti_rr68727");
            this.m_otxti_rr68727.Name = "m_otxti_rr68727";
            // 
            // m_otxti_rr68724
            // 
            resources.ApplyResources(this.m_otxti_rr68724, "m_otxti_rr68724");
            this.m_otxti_rr68724.Name = "m_otxti_rr68724";
            // 
            // m_olbl_rr68725
            // 
            resources.ApplyResources(this.m_olbl_rr68725, "m_olbl_rr68725");
            this.m_olbl_rr68725.Name = "m_olbl_rr68725";
            this.m_olbl_rr68725.Tag = "";
            // 
            // m_olbl_rr68718
            // 
            resources.ApplyResources(this.m_olbl_rr68718, "m_olbl_rr68718");
            this.m_olbl_rr68718.Name = "m_olbl_rr68718";
            // 
            // m_otxti_rr68731
            // 
            resources.ApplyResources(this.m_otxti_rr68731, "m_otxti_rr68731");
            this.m_otxti_rr68731.Name = "m_otxti_rr68731";
            // 
            // m_olbl_rr68727
            // 
            resources.ApplyResources(this.m_olbl_rr68727, "m_olbl_rr68727");
            this.m_olbl_rr68727.Name = "m_olbl_rr68727";
            // 
            // m_olbl_rr68730
            // 
            resources.ApplyResources(this.m_olbl_rr68730, "m_olbl_rr68730");
            this.m_olbl_rr68730.Name = "m_olbl_rr68730";
            // 
            // m_olbl_rr68728
            // 
            resources.ApplyResources(this.m_olbl_rr68728, "m_olbl_rr68728");
            this.m_olbl_rr68728.Name = "m_olbl_rr68728";
            // 
            // m_olbl_rr68724
            // 
            resources.ApplyResources(this.m_olbl_rr68724, "m_olbl_rr68724");
            this.m_olbl_rr68724.Name = "m_olbl_rr68724";
            this.m_olbl_rr68724.Tag = "";
            // 
            // m_otxti_rr68733
            // 
            resources.ApplyResources(this.m_otxti_rr68733, "m_otxti_rr68733");
            this.m_otxti_rr68733.Name = "m_otxti_rr68733";
            // 
            // m_olbl_rr68729
            // 
            resources.ApplyResources(this.m_olbl_rr68729, "m_olbl_rr68729");
            this.m_olbl_rr68729.Name = "m_olbl_rr68729";
            // 
            // m_olbl_rr68721
            // 
            resources.ApplyResources(this.m_olbl_rr68721, "m_olbl_rr68721");
            this.m_olbl_rr68721.Name = "m_olbl_rr68721";
            // 
            // m_otxti_rr68732
            // 
            resources.ApplyResources(this.m_otxti_rr68732, "m_otxti_rr68732");
            this.m_otxti_rr68732.Name = "m_otxti_rr68732";
            // 
            // m_olbl_rr90922
            // 
            resources.ApplyResources(this.m_olbl_rr90922, "m_olbl_rr90922");
            this.m_olbl_rr90922.Name = "m_olbl_rr90922";
            // 
            // GlobalOffsetTable_2_5
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_ogrp_FATConfiguration2);
            this.Controls.Add(this.m_ogrp_ShiftOffsets);
            this.Controls.Add(this.m_obtnReset);
            this.Controls.Add(this.m_obtn_security);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Controls.Add(this.m_obtn_help);
            this.Controls.Add(this.m_ogrp_FATConfiguration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GlobalOffsetTable_2_5";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.GlobalOffsetTable_2_5_Load);
            this.m_ogrp_FATConfiguration.ResumeLayout(false);
            this.m_ogrp_FATConfiguration.PerformLayout();
            this.m_ogrp_ShiftOffsets.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_onupdownShift)).EndInit();
            this.m_ogrp_FATConfiguration2.ResumeLayout(false);
            this.m_ogrp_FATConfiguration2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox m_ogrp_FATConfiguration;
        private System.Windows.Forms.TextBox m_otxti_rr68717;
        private System.Windows.Forms.Label m_olbl_rr68717;
        private System.Windows.Forms.TextBox m_otxti_rr68716;
        private System.Windows.Forms.Label m_olbl_rr68716;
        private System.Windows.Forms.TextBox m_otxti_rr68715;
        private System.Windows.Forms.Label m_olbl_rr68715;
        private System.Windows.Forms.TextBox m_otxti_rr68714;
        private System.Windows.Forms.Label m_olbl_rr68714;
        private System.Windows.Forms.TextBox m_otxti_rr68713;
        private System.Windows.Forms.Label m_olbl_rr68713;
        private System.Windows.Forms.TextBox m_otxti_rr68712;
        private System.Windows.Forms.Label m_olbl_rr68712;
        private System.Windows.Forms.TextBox m_otxti_rr68711;
        private System.Windows.Forms.Label m_olbl_rr68711;
        private System.Windows.Forms.TextBox m_otxti_rr68710;
        private System.Windows.Forms.Label m_olbl_rr68710;
        private System.Windows.Forms.TextBox m_otxti_rr68709;
        private System.Windows.Forms.Label m_olbl_rr68709;
        private System.Windows.Forms.TextBox m_otxti_rr68708;
        private System.Windows.Forms.Label m_olbl_rr68708;
        private System.Windows.Forms.TextBox m_otxti_rr68707;
        private System.Windows.Forms.Label m_olbl_rr68707;
        private System.Windows.Forms.TextBox m_otxti_rr68706;
        private System.Windows.Forms.Label m_olbl_rr68706;
        private System.Windows.Forms.TextBox m_otxti_rr68705;
        private System.Windows.Forms.Label m_olbl_rr68705;
        private System.Windows.Forms.TextBox m_otxti_rr68704;
        private System.Windows.Forms.Label m_olbl_rr68704;
        private System.Windows.Forms.TextBox m_otxti_rr68703;
        private System.Windows.Forms.Label m_olbl_rr68703;
        private System.Windows.Forms.TextBox m_otxti_rr68702;
        private System.Windows.Forms.Label m_olbl_rr68702;
        private System.Windows.Forms.GroupBox m_ogrp_ShiftOffsets;
        private System.Windows.Forms.Button m_obtnIncrement;
        private System.Windows.Forms.NumericUpDown m_onupdownShift;
        private System.Windows.Forms.Button m_obtnDecrement;
        private System.Windows.Forms.Button m_obtnReset;
        private System.Windows.Forms.Button m_obtn_security;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.GroupBox m_ogrp_FATConfiguration2;
        private System.Windows.Forms.TextBox m_otxti_rr90922;
        private System.Windows.Forms.Label m_olbl_rr90922;
        private System.Windows.Forms.TextBox m_otxti_rr68718;
        private System.Windows.Forms.Label m_olbl_rr68718;
        private System.Windows.Forms.TextBox m_otxti_rr68729;
        private System.Windows.Forms.Label m_olbl_rr68729;
        private System.Windows.Forms.TextBox m_otxti_rr68721;
        private System.Windows.Forms.Label m_olbl_rr68721;
        private System.Windows.Forms.TextBox m_otxti_rr68723;
        private System.Windows.Forms.Label m_olbl_rr68723;
        private System.Windows.Forms.TextBox m_otxti_rr68722;
        private System.Windows.Forms.Label m_olbl_rr68722;
        private System.Windows.Forms.TextBox m_otxti_rr68725;
        private System.Windows.Forms.Label m_olbl_rr68725;
        private System.Windows.Forms.TextBox m_otxti_rr68730;
        private System.Windows.Forms.Label m_olbl_rr68730;
        private System.Windows.Forms.TextBox m_otxti_rr68734;
        private System.Windows.Forms.Label m_olbl_rr68734;
        private System.Windows.Forms.TextBox m_otxti_rr68731;
        private System.Windows.Forms.Label m_olbl_rr68731;
        private System.Windows.Forms.TextBox m_otxti_rr68728;
        private System.Windows.Forms.Label m_olbl_rr68728;
        private System.Windows.Forms.TextBox m_otxti_rr68727;
        private System.Windows.Forms.Label m_olbl_rr68727;
        private System.Windows.Forms.TextBox m_otxti_rr68732;
        private System.Windows.Forms.Label m_olbl_rr68732;
        private System.Windows.Forms.TextBox m_otxti_rr68733;
        private System.Windows.Forms.Label m_olbl_rr68733;
        private System.Windows.Forms.Label m_olbl_rr68724;
        private System.Windows.Forms.TextBox m_otxti_rr68724;
    }
}
