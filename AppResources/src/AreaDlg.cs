/*
 * A fixed-size Windows Forms dialog whose text, sizes and positions are all read from the resource
 * file, keyed by each control's name. The form holds four buttons and an outer group box, which
 * holds three single-input group boxes and a split container. The left panel of the split
 * container has a list box and a device combo box. The right panel has a second list box and add
 * and remove buttons.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace AppResources
{
   #region class AreaDlg
   /// <summary>
   /// <para>
   /// .NET form for area configuration.
   /// </para>
   /// </summary>
   public class AreaDlg : System.Windows.Forms.Form
   {
      #region members

      #region Designer specific members
      
      private System.ComponentModel.IContainer components;
      private Button               m_obtn_cancel;
      private Button               m_obtn_ok;
      private Button               m_obtn_help;
      private GroupBox             m_ogrp_Groupbox;
      private GroupBox             m_ogrp_rrAddress;
      private GroupBox             m_ogrp_rr20003;
      private GroupBox             m_ogrp_rr20010;
      private ComboBox             m_ocmb_rr20010;
      private TextBox              m_otxti_rr20005;
      private TextBox              m_otxt_rr20003;
      private SplitContainer       m_ospc_MainSplitter;
      private Splitter             m_ospt_SubSplitter;
      private GroupBox             m_ogrp_otherZones;
      private GroupBox             m_ogrp_areaZones;
      private GroupBox             m_ogrp_Device;
      private ComboBox             m_ocmb_Device;
      /// <summary>
      /// The left-panel list, shown without a border.
      /// </summary>
      private ListBox              m_olst_NotAssigned;
      /// <summary>
      /// The right-panel list, shown without a border.
      /// </summary>
      private ListBox              m_olst_Assigned;
      private Button               m_obtn_security;
      private Button m_obtn_Remove;
      private Button m_obtn_Add;

      #endregion
      #endregion

      #region construction and destruction

      public AreaDlg()
      {
         InitializeComponent();
      }

      protected override void Dispose(bool disposing)
      {
         // The component container is released only on explicit disposal, not on the finalizer
         // path.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Layout is suspended on each container until every child is added and the resources are
      /// applied, so it runs once on resume. AutoScaleMode None keeps the resource sizes unscaled.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AreaDlg));
         m_ospc_MainSplitter = new System.Windows.Forms.SplitContainer();
         m_ogrp_otherZones = new System.Windows.Forms.GroupBox();
         m_olst_NotAssigned = new System.Windows.Forms.ListBox();
         m_ogrp_Device = new System.Windows.Forms.GroupBox();
         m_ocmb_Device = new System.Windows.Forms.ComboBox();
         m_obtn_Remove = new System.Windows.Forms.Button();
         m_obtn_Add = new System.Windows.Forms.Button();
         m_ogrp_areaZones = new System.Windows.Forms.GroupBox();
         m_olst_Assigned = new System.Windows.Forms.ListBox();
         m_ospt_SubSplitter = new System.Windows.Forms.Splitter();
         m_obtn_cancel = new System.Windows.Forms.Button();
         m_obtn_ok = new System.Windows.Forms.Button();
         m_obtn_help = new System.Windows.Forms.Button();
         m_ogrp_Groupbox = new System.Windows.Forms.GroupBox();
         m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
         m_otxt_rr20003 = new System.Windows.Forms.TextBox();
         m_ogrp_rr20010 = new System.Windows.Forms.GroupBox();
         m_ocmb_rr20010 = new System.Windows.Forms.ComboBox();
         m_ogrp_rrAddress = new System.Windows.Forms.GroupBox();
         m_otxti_rr20005 = new System.Windows.Forms.TextBox();
         m_obtn_security = new System.Windows.Forms.Button();
         m_ospc_MainSplitter.Panel1.SuspendLayout();
         m_ospc_MainSplitter.Panel2.SuspendLayout();
         m_ospc_MainSplitter.SuspendLayout();
         m_ogrp_otherZones.SuspendLayout();
         m_ogrp_Device.SuspendLayout();
         m_ogrp_areaZones.SuspendLayout();
         m_ogrp_Groupbox.SuspendLayout();
         m_ogrp_rr20003.SuspendLayout();
         m_ogrp_rr20010.SuspendLayout();
         m_ogrp_rrAddress.SuspendLayout();
         this.SuspendLayout();
         // 
         // m_ospc_MainSplitter
         // 
         resources.ApplyResources(m_ospc_MainSplitter, "m_ospc_MainSplitter");
         m_ospc_MainSplitter.Name = "m_ospc_MainSplitter";
         // 
         // m_ospc_MainSplitter.Panel1
         // 
         m_ospc_MainSplitter.Panel1.Controls.Add(m_ogrp_otherZones);
         // 
         // m_ospc_MainSplitter.Panel2
         // 
         m_ospc_MainSplitter.Panel2.Controls.Add(m_obtn_Remove);
         m_ospc_MainSplitter.Panel2.Controls.Add(m_obtn_Add);
         m_ospc_MainSplitter.Panel2.Controls.Add(m_ogrp_areaZones);
         m_ospc_MainSplitter.Panel2.Controls.Add(m_ospt_SubSplitter);
         // 
         // m_ogrp_otherZones
         // 
         m_ogrp_otherZones.Controls.Add(m_olst_NotAssigned);
         m_ogrp_otherZones.Controls.Add(m_ogrp_Device);
         resources.ApplyResources(m_ogrp_otherZones, "m_ogrp_otherZones");
         m_ogrp_otherZones.Name = "m_ogrp_otherZones";
         m_ogrp_otherZones.TabStop = false;
         // 
         // m_olst_NotAssigned
         // 
         m_olst_NotAssigned.BorderStyle = System.Windows.Forms.BorderStyle.None;
         resources.ApplyResources(m_olst_NotAssigned, "m_olst_NotAssigned");
         m_olst_NotAssigned.Name = "m_olst_NotAssigned";
         // 
         // m_ogrp_Device
         // 
         m_ogrp_Device.Controls.Add(m_ocmb_Device);
         resources.ApplyResources(m_ogrp_Device, "m_ogrp_Device");
         m_ogrp_Device.Name = "m_ogrp_Device";
         m_ogrp_Device.TabStop = false;
         // 
         // m_ocmb_Device
         // 
         resources.ApplyResources(m_ocmb_Device, "m_ocmb_Device");
         m_ocmb_Device.Name = "m_ocmb_Device";
         m_ocmb_Device.Sorted = true;
         // 
         // m_obtn_Remove
         // 
         resources.ApplyResources(m_obtn_Remove, "m_obtn_Remove");
         m_obtn_Remove.Name = "m_obtn_Remove";
         m_obtn_Remove.UseVisualStyleBackColor = true;
         // 
         // m_obtn_Add
         // 
         resources.ApplyResources(m_obtn_Add, "m_obtn_Add");
         m_obtn_Add.Name = "m_obtn_Add";
         m_obtn_Add.UseVisualStyleBackColor = true;
         // 
         // m_ogrp_areaZones
         // 
         m_ogrp_areaZones.Controls.Add(m_olst_Assigned);
         resources.ApplyResources(m_ogrp_areaZones, "m_ogrp_areaZones");
         m_ogrp_areaZones.Name = "m_ogrp_areaZones";
         m_ogrp_areaZones.TabStop = false;
         // 
         // m_olst_Assigned
         // 
         m_olst_Assigned.BorderStyle = System.Windows.Forms.BorderStyle.None;
         resources.ApplyResources(m_olst_Assigned, "m_olst_Assigned");
         m_olst_Assigned.Name = "m_olst_Assigned";
         // 
         // m_ospt_SubSplitter
         // 
         resources.ApplyResources(m_ospt_SubSplitter, "m_ospt_SubSplitter");
         m_ospt_SubSplitter.Name = "m_ospt_SubSplitter";
         m_ospt_SubSplitter.TabStop = false;
         // 
         // m_obtn_cancel
         // 
         resources.ApplyResources(m_obtn_cancel, "m_obtn_cancel");
         m_obtn_cancel.Name = "m_obtn_cancel";
         // 
         // m_obtn_ok
         // 
         resources.ApplyResources(m_obtn_ok, "m_obtn_ok");
         m_obtn_ok.Name = "m_obtn_ok";
         // 
         // m_obtn_help
         // 
         resources.ApplyResources(m_obtn_help, "m_obtn_help");
         m_obtn_help.Name = "m_obtn_help";
         // 
         // m_ogrp_Groupbox
         // 
         resources.ApplyResources(m_ogrp_Groupbox, "m_ogrp_Groupbox");
         m_ogrp_Groupbox.Controls.Add(m_ospc_MainSplitter);
         m_ogrp_Groupbox.Controls.Add(m_ogrp_rr20003);
         m_ogrp_Groupbox.Controls.Add(m_ogrp_rr20010);
         m_ogrp_Groupbox.Controls.Add(m_ogrp_rrAddress);
         m_ogrp_Groupbox.Name = "m_ogrp_Groupbox";
         m_ogrp_Groupbox.TabStop = false;
         // 
         // m_ogrp_rr20003
         // 
         m_ogrp_rr20003.Controls.Add(m_otxt_rr20003);
         resources.ApplyResources(m_ogrp_rr20003, "m_ogrp_rr20003");
         m_ogrp_rr20003.Name = "m_ogrp_rr20003";
         m_ogrp_rr20003.TabStop = false;
         // 
         // m_otxt_rr20003
         // 
         resources.ApplyResources(m_otxt_rr20003, "m_otxt_rr20003");
         m_otxt_rr20003.Name = "m_otxt_rr20003";
         // 
         // m_ogrp_rr20010
         // 
         m_ogrp_rr20010.Controls.Add(m_ocmb_rr20010);
         resources.ApplyResources(m_ogrp_rr20010, "m_ogrp_rr20010");
         m_ogrp_rr20010.Name = "m_ogrp_rr20010";
         m_ogrp_rr20010.TabStop = false;
         // 
         // m_ocmb_rr20010
         // 
         resources.ApplyResources(m_ocmb_rr20010, "m_ocmb_rr20010");
         m_ocmb_rr20010.FormattingEnabled = true;
         m_ocmb_rr20010.Name = "m_ocmb_rr20010";
         // 
         // m_ogrp_rrAddress
         // 
         m_ogrp_rrAddress.Controls.Add(m_otxti_rr20005);
         resources.ApplyResources(m_ogrp_rrAddress, "m_ogrp_rrAddress");
         m_ogrp_rrAddress.Name = "m_ogrp_rrAddress";
         m_ogrp_rrAddress.TabStop = false;
         // 
         // m_otxti_rr20005
         // 
         resources.ApplyResources(m_otxti_rr20005, "m_otxti_rr20005");
         m_otxti_rr20005.Name = "m_otxti_rr20005";
         // 
         // m_obtn_security
         // 
         resources.ApplyResources(m_obtn_security, "m_obtn_security");
         m_obtn_security.Name = "m_obtn_security";
         // 
         // AreaDlg
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.Controls.Add(m_obtn_security);
         this.Controls.Add(m_ogrp_Groupbox);
         this.Controls.Add(m_obtn_cancel);
         this.Controls.Add(m_obtn_ok);
         this.Controls.Add(m_obtn_help);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MinimizeBox = false;
         this.Name = "AreaDlg";
         this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
         m_ospc_MainSplitter.Panel1.ResumeLayout(false);
         m_ospc_MainSplitter.Panel2.ResumeLayout(false);
         m_ospc_MainSplitter.ResumeLayout(false);
         m_ogrp_otherZones.ResumeLayout(false);
         m_ogrp_Device.ResumeLayout(false);
         m_ogrp_areaZones.ResumeLayout(false);
         m_ogrp_Groupbox.ResumeLayout(false);
         m_ogrp_rr20003.ResumeLayout(false);
         m_ogrp_rr20003.PerformLayout();
         m_ogrp_rr20010.ResumeLayout(false);
         m_ogrp_rrAddress.ResumeLayout(false);
         m_ogrp_rrAddress.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion
   }
   #endregion
}
