/*
 * Builds two fixed-border Windows Forms dialogs. Their controls are created in code, but text,
 * size and position come from each form type's embedded resources through
 * ComponentResourceManager. Each constructor runs InitializeComponent, which creates every
 * control, suspends layout, applies resources by control name, nests controls in group boxes and
 * then resumes layout.
 */
using System;
using System.Windows.Forms;

namespace AppResources
{
   public class Transfer_BaseDialog : Form 
   {
      private Button m_obtn_cancel;
      private Button m_obtn_security;
      private Button m_obtn_help;
      private Button m_obtn_ok;
      private GroupBox m_ogrp_Flags;
      private CheckBox m_ochk_rr67055;
      private CheckBox m_ochk_rr67053;
      private CheckBox m_ochk_rr67052;
      private CheckBox m_ochk_rr67054;
      private GroupBox m_ogrp_PacketRelated;
      private Label m_olbl_rr67056;
      private Label m_olbl_rr67057;
      private Label m_olbl_rr67063;
      private Label m_olbl_rr67066;
      private TextBox m_otxti_rr67056;
      private TextBox m_otxti_rr67057;
      private TextBox m_otxti_rr67063;
      private ComboBox m_ocmb_rr67066;
      private GroupBox m_ogrp_Max;
      private Label m_olbl_rr67058;
      private Label m_olbl_rr67059;
      private Label m_olbl_rr67060;
      private Label m_olbl_rr67061;
      private Label m_olbl_rr67062;
      private TextBox m_otxti_rr67058;
      private TextBox m_otxti_rr67059;
      private TextBox m_otxti_rr67060;
      private TextBox m_otxti_rr67062;
      private GroupBox m_ogrp_TimeOuts;
      private Label m_olbl_rr67064;
      private TextBox m_otxti_rr67064;
      private Label m_olbl_rr67065;
      private TextBox m_otxti_rr67065;
      private Label m_olbl_Second1;
      private Label m_olbl_Second2;
      private TextBox m_otxti_rr67061;

      private System.ComponentModel.Container components;
      public Transfer_BaseDialog()
      {
         InitializeComponent();
      }

      protected override void Dispose( bool disposing )
      {
         if( disposing && (components != null) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Layout is suspended before any resources are applied, so that setting many sizes and
      /// locations does not trigger a relayout each time. ApplyResources looks up keys by the
      /// string given, and "$this" refers to the form itself. A control whose name has no matching
      /// key keeps its default properties.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Transfer_BaseDialog));
         this.m_obtn_cancel = new System.Windows.Forms.Button();
         this.m_obtn_security = new System.Windows.Forms.Button();
         this.m_obtn_help = new System.Windows.Forms.Button();
         this.m_obtn_ok = new System.Windows.Forms.Button();
         this.m_ogrp_Flags = new System.Windows.Forms.GroupBox();
         this.m_ochk_rr67054 = new System.Windows.Forms.CheckBox();
         this.m_ochk_rr67052 = new System.Windows.Forms.CheckBox();
         this.m_ochk_rr67053 = new System.Windows.Forms.CheckBox();
         this.m_ochk_rr67055 = new System.Windows.Forms.CheckBox();
         this.m_ogrp_PacketRelated = new System.Windows.Forms.GroupBox();
         this.m_ocmb_rr67066 = new System.Windows.Forms.ComboBox();
         this.m_otxti_rr67063 = new System.Windows.Forms.TextBox();
         this.m_otxti_rr67057 = new System.Windows.Forms.TextBox();
         this.m_otxti_rr67056 = new System.Windows.Forms.TextBox();
         this.m_olbl_rr67066 = new System.Windows.Forms.Label();
         this.m_olbl_rr67063 = new System.Windows.Forms.Label();
         this.m_olbl_rr67057 = new System.Windows.Forms.Label();
         this.m_olbl_rr67056 = new System.Windows.Forms.Label();
         this.m_ogrp_Max = new System.Windows.Forms.GroupBox();
         this.m_otxti_rr67062 = new System.Windows.Forms.TextBox();
         this.m_otxti_rr67061 = new System.Windows.Forms.TextBox();
         this.m_otxti_rr67060 = new System.Windows.Forms.TextBox();
         this.m_otxti_rr67059 = new System.Windows.Forms.TextBox();
         this.m_otxti_rr67058 = new System.Windows.Forms.TextBox();
         this.m_olbl_rr67062 = new System.Windows.Forms.Label();
         this.m_olbl_rr67061 = new System.Windows.Forms.Label();
         this.m_olbl_rr67060 = new System.Windows.Forms.Label();
         this.m_olbl_rr67059 = new System.Windows.Forms.Label();
         this.m_olbl_rr67058 = new System.Windows.Forms.Label();
         this.m_ogrp_TimeOuts = new System.Windows.Forms.GroupBox();
         this.m_olbl_Second2 = new System.Windows.Forms.Label();
         this.m_olbl_Second1 = new System.Windows.Forms.Label();
         this.m_otxti_rr67065 = new System.Windows.Forms.TextBox();
         this.m_olbl_rr67065 = new System.Windows.Forms.Label();
         this.m_otxti_rr67064 = new System.Windows.Forms.TextBox();
         this.m_olbl_rr67064 = new System.Windows.Forms.Label();
         this.m_ogrp_Flags.SuspendLayout();
         this.m_ogrp_PacketRelated.SuspendLayout();
         this.m_ogrp_Max.SuspendLayout();
         this.m_ogrp_TimeOuts.SuspendLayout();
         this.SuspendLayout();
         // 
         // m_obtn_cancel
         // 
         resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
         this.m_obtn_cancel.Name = "m_obtn_cancel";
         this.m_obtn_cancel.Click += new System.EventHandler(this.m_obtn_cancel_Click);
         // 
         // m_obtn_security
         // 
         resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
         this.m_obtn_security.Name = "m_obtn_security";
         // 
         // m_obtn_help
         // 
         resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
         this.m_obtn_help.Name = "m_obtn_help";
         this.m_obtn_help.Click += new System.EventHandler(this.m_obtn_help_Click);
         // 
         // m_obtn_ok
         // 
         resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
         this.m_obtn_ok.Name = "m_obtn_ok";
         this.m_obtn_ok.Click += new System.EventHandler(this.m_obtn_ok_Click);
         // 
         // m_ogrp_Flags
         // 
         this.m_ogrp_Flags.Controls.Add(this.m_ochk_rr67054);
         this.m_ogrp_Flags.Controls.Add(this.m_ochk_rr67052);
         this.m_ogrp_Flags.Controls.Add(this.m_ochk_rr67053);
         this.m_ogrp_Flags.Controls.Add(this.m_ochk_rr67055);
         resources.ApplyResources(this.m_ogrp_Flags, "m_ogrp_Flags");
         this.m_ogrp_Flags.Name = "m_ogrp_Flags";
         this.m_ogrp_Flags.TabStop = false;
         this.m_ogrp_Flags.Enter += new System.EventHandler(this.m_ogrp_Flags_Enter);
         // 
         // m_ochk_rr67054
         // 
         resources.ApplyResources(this.m_ochk_rr67054, "m_ochk_rr67054");
         this.m_ochk_rr67054.Name = "m_ochk_rr67054";
         // 
         // m_ochk_rr67052
         // 
         resources.ApplyResources(this.m_ochk_rr67052, "m_ochk_rr67052");
         this.m_ochk_rr67052.Name = "m_ochk_rr67052";
         // 
         // m_ochk_rr67053
         // 
         resources.ApplyResources(this.m_ochk_rr67053, "m_ochk_rr67053");
         this.m_ochk_rr67053.Name = "m_ochk_rr67053";
         // 
         // m_ochk_rr67055
         // 
         resources.ApplyResources(this.m_ochk_rr67055, "m_ochk_rr67055");
         this.m_ochk_rr67055.Name = "m_ochk_rr67055";
         // 
         // m_ogrp_PacketRelated
         // 
         this.m_ogrp_PacketRelated.Controls.Add(this.m_ocmb_rr67066);
         this.m_ogrp_PacketRelated.Controls.Add(this.m_otxti_rr67063);
         this.m_ogrp_PacketRelated.Controls.Add(this.m_otxti_rr67057);
         this.m_ogrp_PacketRelated.Controls.Add(this.m_otxti_rr67056);
         this.m_ogrp_PacketRelated.Controls.Add(this.m_olbl_rr67066);
         this.m_ogrp_PacketRelated.Controls.Add(this.m_olbl_rr67063);
         this.m_ogrp_PacketRelated.Controls.Add(this.m_olbl_rr67057);
         this.m_ogrp_PacketRelated.Controls.Add(this.m_olbl_rr67056);
         resources.ApplyResources(this.m_ogrp_PacketRelated, "m_ogrp_PacketRelated");
         this.m_ogrp_PacketRelated.Name = "m_ogrp_PacketRelated";
         this.m_ogrp_PacketRelated.TabStop = false;
         // 
         // m_ocmb_rr67066
         // 
         resources.ApplyResources(this.m_ocmb_rr67066, "m_ocmb_rr67066");
         this.m_ocmb_rr67066.Name = "m_ocmb_rr67066";
         // 
         // m_otxti_rr67063
         // 
         resources.ApplyResources(this.m_otxti_rr67063, "m_otxti_rr67063");
         this.m_otxti_rr67063.Name = "m_otxti_rr67063";
         // 
         // m_otxti_rr67057
         // 
         resources.ApplyResources(this.m_otxti_rr67057, "m_otxti_rr67057");
         this.m_otxti_rr67057.Name = "m_otxti_rr67057";
         // 
         // m_otxti_rr67056
         // 
         resources.ApplyResources(this.m_otxti_rr67056, "m_otxti_rr67056");
         this.m_otxti_rr67056.Name = "m_otxti_rr67056";
         // 
         // m_olbl_rr67066
         // 
         resources.ApplyResources(this.m_olbl_rr67066, "m_olbl_rr67066");
         this.m_olbl_rr67066.Name = "m_olbl_rr67066";
         // 
         // m_olbl_rr67063
         // 
         resources.ApplyResources(this.m_olbl_rr67063, "m_olbl_rr67063");
         this.m_olbl_rr67063.Name = "m_olbl_rr67063";
         this.m_olbl_rr67063.Tag = "";
         // 
         // m_olbl_rr67057
         // 
         resources.ApplyResources(this.m_olbl_rr67057, "m_olbl_rr67057");
         this.m_olbl_rr67057.Name = "m_olbl_rr67057";
         // 
         // m_olbl_rr67056
         // 
         resources.ApplyResources(this.m_olbl_rr67056, "m_olbl_rr67056");
         this.m_olbl_rr67056.Name = "m_olbl_rr67056";
         // 
         // m_ogrp_Max
         // 
         this.m_ogrp_Max.Controls.Add(this.m_otxti_rr67062);
         this.m_ogrp_Max.Controls.Add(this.m_otxti_rr67061);
         this.m_ogrp_Max.Controls.Add(this.m_otxti_rr67060);
         this.m_ogrp_Max.Controls.Add(this.m_otxti_rr67059);
         this.m_ogrp_Max.Controls.Add(this.m_otxti_rr67058);
         this.m_ogrp_Max.Controls.Add(this.m_olbl_rr67062);
         this.m_ogrp_Max.Controls.Add(this.m_olbl_rr67061);
         this.m_ogrp_Max.Controls.Add(this.m_olbl_rr67060);
         this.m_ogrp_Max.Controls.Add(this.m_olbl_rr67059);
         this.m_ogrp_Max.Controls.Add(this.m_olbl_rr67058);
         resources.ApplyResources(this.m_ogrp_Max, "m_ogrp_Max");
         this.m_ogrp_Max.Name = "m_ogrp_Max";
         this.m_ogrp_Max.TabStop = false;
         // 
         // m_otxti_rr67062
         // 
         resources.ApplyResources(this.m_otxti_rr67062, "m_otxti_rr67062");
         this.m_otxti_rr67062.Name = "m_otxti_rr67062";
         // 
         // m_otxti_rr67061
         // 
         resources.ApplyResources(this.m_otxti_rr67061, "m_otxti_rr67061");
         this.m_otxti_rr67061.Name = "m_otxti_rr67061";
         // 
         // m_otxti_rr67060
         // 
         resources.ApplyResources(this.m_otxti_rr67060, "m_otxti_rr67060");
         this.m_otxti_rr67060.Name = "m_otxti_rr67060";
         // 
         // m_otxti_rr67059
         // 
         resources.ApplyResources(this.m_otxti_rr67059, "m_otxti_rr67059");
         this.m_otxti_rr67059.Name = "m_otxti_rr67059";
         // 
         // m_otxti_rr67058
         // 
         resources.ApplyResources(this.m_otxti_rr67058, "m_otxti_rr67058");
         this.m_otxti_rr67058.Name = "m_otxti_rr67058";
         // 
         // m_olbl_rr67062
         // 
         resources.ApplyResources(this.m_olbl_rr67062, "m_olbl_rr67062");
         this.m_olbl_rr67062.Name = "m_olbl_rr67062";
         // 
         // m_olbl_rr67061
         // 
         resources.ApplyResources(this.m_olbl_rr67061, "m_olbl_rr67061");
         this.m_olbl_rr67061.Name = "m_olbl_rr67061";
         // 
         // m_olbl_rr67060
         // 
         resources.ApplyResources(this.m_olbl_rr67060, "m_olbl_rr67060");
         this.m_olbl_rr67060.Name = "m_olbl_rr67060";
         // 
         // m_olbl_rr67059
         // 
         resources.ApplyResources(this.m_olbl_rr67059, "m_olbl_rr67059");
         this.m_olbl_rr67059.Name = "m_olbl_rr67059";
         this.m_olbl_rr67059.Tag = "";
         // 
         // m_olbl_rr67058
         // 
         resources.ApplyResources(this.m_olbl_rr67058, "m_olbl_rr67058");
         this.m_olbl_rr67058.Name = "m_olbl_rr67058";
         // 
         // m_ogrp_TimeOuts
         // 
         this.m_ogrp_TimeOuts.Controls.Add(this.m_olbl_Second2);
         this.m_ogrp_TimeOuts.Controls.Add(this.m_olbl_Second1);
         this.m_ogrp_TimeOuts.Controls.Add(this.m_otxti_rr67065);
         this.m_ogrp_TimeOuts.Controls.Add(this.m_olbl_rr67065);
         this.m_ogrp_TimeOuts.Controls.Add(this.m_otxti_rr67064);
         this.m_ogrp_TimeOuts.Controls.Add(this.m_olbl_rr67064);
         resources.ApplyResources(this.m_ogrp_TimeOuts, "m_ogrp_TimeOuts");
         this.m_ogrp_TimeOuts.Name = "m_ogrp_TimeOuts";
         this.m_ogrp_TimeOuts.TabStop = false;
         // 
         // m_olbl_Second2
         // 
         resources.ApplyResources(this.m_olbl_Second2, "m_olbl_Second2");
         this.m_olbl_Second2.Name = "m_olbl_Second2";
         // 
         // m_olbl_Second1
         // 
         resources.ApplyResources(this.m_olbl_Second1, "m_olbl_Second1");
         this.m_olbl_Second1.Name = "m_olbl_Second1";
         // 
         // m_otxti_rr67065
         // 
         resources.ApplyResources(this.m_otxti_rr67065, "m_otxti_rr67065");
         this.m_otxti_rr67065.Name = "m_otxti_rr67065";
         // 
         // m_olbl_rr67065
         // 
         resources.ApplyResources(this.m_olbl_rr67065, "m_olbl_rr67065");
         this.m_olbl_rr67065.Name = "m_olbl_rr67065";
         // 
         // m_otxti_rr67064
         // 
         resources.ApplyResources(this.m_otxti_rr67064, "m_otxti_rr67064");
         this.m_otxti_rr67064.Name = "m_otxti_rr67064";
         // 
         // m_olbl_rr67064
         // 
         resources.ApplyResources(this.m_olbl_rr67064, "m_olbl_rr67064");
         this.m_olbl_rr67064.Name = "m_olbl_rr67064";
         // 
         // Transfer_BaseDialog
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.m_obtn_ok);
         this.Controls.Add(this.m_ogrp_TimeOuts);
         this.Controls.Add(this.m_ogrp_Max);
         this.Controls.Add(this.m_ogrp_PacketRelated);
         this.Controls.Add(this.m_ogrp_Flags);
         this.Controls.Add(this.m_obtn_cancel);
         this.Controls.Add(this.m_obtn_security);
         this.Controls.Add(this.m_obtn_help);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "Transfer_BaseDialog";
         this.Load += new System.EventHandler(this.Transfer_BaseDialog_Load);
         this.m_ogrp_Flags.ResumeLayout(false);
         this.m_ogrp_PacketRelated.ResumeLayout(false);
         this.m_ogrp_PacketRelated.PerformLayout();
         this.m_ogrp_Max.ResumeLayout(false);
         this.m_ogrp_Max.PerformLayout();
         this.m_ogrp_TimeOuts.ResumeLayout(false);
         this.m_ogrp_TimeOuts.PerformLayout();
         this.ResumeLayout(false);

      }

      /// <summary>
      /// Runs when focus moves into the flags group. The handler body is empty, as are those of
      /// Load, Cancel, OK and Help below.
      /// </summary>
      private void m_ogrp_Flags_Enter(object sender, System.EventArgs e)
      {
      }

      private void Transfer_BaseDialog_Load(object sender, System.EventArgs e)
      {
      }

      private void m_obtn_cancel_Click(object sender, System.EventArgs e)
      {
      }

      private void m_obtn_ok_Click(object sender, System.EventArgs e)
      {
      }

      private void m_obtn_help_Click(object sender, System.EventArgs e)
      {
      }
   }

   /// <summary>
   /// Uses the same resource-driven setup as the first dialog, but attaches no event handlers to
   /// its buttons.
   /// </summary>
   public class Transfer_DirectConnection : Form 
   {
      private Button m_obtn_cancel;
      private Button m_obtn_security;
      private Button m_obtn_help;
      private Button m_obtn_ok;
      private GroupBox m_ogrp_rr20012;
      private TextBox m_otxti_rr20012;
      private GroupBox m_ogrp_rr20003;
      private TextBox m_otxt_rr20003;
      private Button m_obtn_Advanced;

      private System.ComponentModel.Container components;
      public Transfer_DirectConnection()
      {
         InitializeComponent();
      }

      protected override void Dispose( bool disposing )
      {
         if( disposing && (components != null) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Each group box calls PerformLayout after ResumeLayout(false), so its single text box is
      /// laid out once, after all properties are set.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Transfer_DirectConnection));
         this.m_obtn_cancel = new System.Windows.Forms.Button();
         this.m_obtn_security = new System.Windows.Forms.Button();
         this.m_obtn_help = new System.Windows.Forms.Button();
         this.m_obtn_ok = new System.Windows.Forms.Button();
         this.m_ogrp_rr20012 = new System.Windows.Forms.GroupBox();
         this.m_otxti_rr20012 = new System.Windows.Forms.TextBox();
         this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
         this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
         this.m_obtn_Advanced = new System.Windows.Forms.Button();
         this.m_ogrp_rr20012.SuspendLayout();
         this.m_ogrp_rr20003.SuspendLayout();
         this.SuspendLayout();
         // 
         // m_obtn_cancel
         // 
         resources.ApplyResources(this.m_obtn_cancel, "m_obtn_cancel");
         this.m_obtn_cancel.Name = "m_obtn_cancel";
         // 
         // m_obtn_security
         // 
         resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
         this.m_obtn_security.Name = "m_obtn_security";
         // 
         // m_obtn_help
         // 
         resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
         this.m_obtn_help.Name = "m_obtn_help";
         // 
         // m_obtn_ok
         // 
         resources.ApplyResources(this.m_obtn_ok, "m_obtn_ok");
         this.m_obtn_ok.Name = "m_obtn_ok";
         // 
         // m_ogrp_rr20012
         // 
         this.m_ogrp_rr20012.Controls.Add(this.m_otxti_rr20012);
         resources.ApplyResources(this.m_ogrp_rr20012, "m_ogrp_rr20012");
         this.m_ogrp_rr20012.Name = "m_ogrp_rr20012";
         this.m_ogrp_rr20012.TabStop = false;
         // 
         // m_otxti_rr20012
         // 
         resources.ApplyResources(this.m_otxti_rr20012, "m_otxti_rr20012");
         this.m_otxti_rr20012.Name = "m_otxti_rr20012";
         // 
         // m_ogrp_rr20003
         // 
         this.m_ogrp_rr20003.Controls.Add(this.m_otxt_rr20003);
         resources.ApplyResources(this.m_ogrp_rr20003, "m_ogrp_rr20003");
         this.m_ogrp_rr20003.Name = "m_ogrp_rr20003";
         this.m_ogrp_rr20003.TabStop = false;
         // 
         // m_otxt_rr20003
         // 
         resources.ApplyResources(this.m_otxt_rr20003, "m_otxt_rr20003");
         this.m_otxt_rr20003.Name = "m_otxt_rr20003";
         // 
         // m_obtn_Advanced
         // 
         resources.ApplyResources(this.m_obtn_Advanced, "m_obtn_Advanced");
         this.m_obtn_Advanced.Name = "m_obtn_Advanced";
         // 
         // Transfer_DirectConnection
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.m_obtn_Advanced);
         this.Controls.Add(this.m_ogrp_rr20003);
         this.Controls.Add(this.m_ogrp_rr20012);
         this.Controls.Add(this.m_obtn_cancel);
         this.Controls.Add(this.m_obtn_security);
         this.Controls.Add(this.m_obtn_help);
         this.Controls.Add(this.m_obtn_ok);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "Transfer_DirectConnection";
         this.m_ogrp_rr20012.ResumeLayout(false);
         this.m_ogrp_rr20012.PerformLayout();
         this.m_ogrp_rr20003.ResumeLayout(false);
         this.m_ogrp_rr20003.PerformLayout();
         this.ResumeLayout(false);

      }
   }
}
