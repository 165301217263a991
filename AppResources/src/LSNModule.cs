/*
 * Builds a fixed-size dialog of text boxes, combo boxes and check boxes, mostly each inside its
 * own group box, all created and wired in InitializeComponent. Groups are populated and resource
 * values applied while layout is suspended, then layout resumes inner groups first and the form
 * last. Unlike the other dialogs, it leaves ShowInTaskbar at its default.
 */
using System.ComponentModel;
using System.Windows.Forms;
using AppResources;
namespace AppResources
{
	/// <summary>
	/// LSNModule の概要の説明です。
	/// </summary>
	public class LSNModule : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each control takes its text, position and size from the form's resources under its field
		/// name, so renaming a field without its resource keys leaves that control at default
		/// values.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxti_rr20008;
		private System.Windows.Forms.GroupBox m_ogrp_rr20003;
		/// <summary>
		/// Its prefix differs from m_otxti_rr20008's, and the field name string is the resource
		/// key, so the prefix has to match the resource entries exactly.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxt_rr20003;
		private System.Windows.Forms.GroupBox m_ogrp_rr20080;
		private System.Windows.Forms.ComboBox m_ocmb_rr20080;
		private System.Windows.Forms.GroupBox m_ogrp_rr20045;
		private System.Windows.Forms.ComboBox m_ocmb_rr20045;
		private System.Windows.Forms.GroupBox m_ogrp_rr20081;
		private System.Windows.Forms.Label m_olbl_slot;
		/// <summary>
		/// Shares m_ogrp_rr20081 with the m_olbl_slot label, so both move and hide together.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxti_rr20081;
		private System.Windows.Forms.TextBox m_otxtr_rr20046;
		/// <summary>
		/// Shares the m_ogrp_Ert group with m_ochk_rr91244, so disabling or hiding that group
		/// affects both boxes.
		/// </summary>
		private System.Windows.Forms.CheckBox m_ochk_rr20083;
		private System.Windows.Forms.Button m_obtn_security;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_help;
		private System.Windows.Forms.GroupBox m_ogrp_rr20046;
		private System.Windows.Forms.GroupBox m_ogrp_rr20085;
		private System.Windows.Forms.TextBox m_otxtr_rr20085;
		private System.Windows.Forms.GroupBox m_ogrp_rr20026;
		private System.Windows.Forms.TextBox m_otxtr_rr20026;
		/// <summary>
		/// Holds the groups m_ogrp_rr20082 and m_ogrp_rr20084 rather than controls, so disabling it
		/// reaches both nested text boxes and labels.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_Current;		
		private System.Windows.Forms.Label m_olbl_mAmp;
		private System.Windows.Forms.Label m_olbl_unit;
		private System.Windows.Forms.GroupBox m_ogrp_rr20082;
		private System.Windows.Forms.GroupBox m_ogrp_rr20084;
		private System.Windows.Forms.TextBox m_otxti_rr20084;
		private System.Windows.Forms.TextBox m_otxtr_rr20082;
		/// <summary>
		/// Holds only m_ochk_rr60552.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_Creep;
		/// <summary>
		/// Sits directly on the form, not inside m_ogrp_Creep, so it stays enabled and visible when
		/// that group is not.
		/// </summary>
		private System.Windows.Forms.CheckBox m_ochk_rr90919;
		private System.Windows.Forms.GroupBox m_ogrp_rr20008;
		/// <summary>
		/// Added last to the form's Controls, after every other top-level group and button.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_Ert;
		private System.Windows.Forms.CheckBox m_ochk_rr91244;
		private System.Windows.Forms.CheckBox m_ochk_rr60552;
	
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Every control field is null until InitializeComponent returns.
		/// </summary>
		public LSNModule()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child controls are disposed by the base form through its Controls collection.
			if( disposing )
			{
				// Nothing in InitializeComponent assigns components, so it stays null and this
				// check keeps an explicit Dispose from throwing.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs on both the explicit and finalizer paths, and last, so components are released
			// before the form itself.
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LSNModule));
			this.m_otxti_rr20008 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20003 = new System.Windows.Forms.GroupBox();
			this.m_otxt_rr20003 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20080 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20080 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_rr20045 = new System.Windows.Forms.GroupBox();
			this.m_ocmb_rr20045 = new System.Windows.Forms.ComboBox();
			this.m_ogrp_rr20081 = new System.Windows.Forms.GroupBox();
			this.m_otxti_rr20081 = new System.Windows.Forms.TextBox();
			this.m_olbl_slot = new System.Windows.Forms.Label();
			this.m_ogrp_Current = new System.Windows.Forms.GroupBox();
			this.m_ogrp_rr20082 = new System.Windows.Forms.GroupBox();
			this.m_olbl_mAmp = new System.Windows.Forms.Label();
			this.m_otxtr_rr20082 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20084 = new System.Windows.Forms.GroupBox();
			this.m_olbl_unit = new System.Windows.Forms.Label();
			this.m_otxti_rr20084 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20046 = new System.Windows.Forms.GroupBox();
			this.m_otxtr_rr20046 = new System.Windows.Forms.TextBox();
			this.m_ochk_rr20083 = new System.Windows.Forms.CheckBox();
			this.m_obtn_security = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_ogrp_rr20085 = new System.Windows.Forms.GroupBox();
			this.m_otxtr_rr20085 = new System.Windows.Forms.TextBox();
			this.m_ogrp_rr20026 = new System.Windows.Forms.GroupBox();
			this.m_otxtr_rr20026 = new System.Windows.Forms.TextBox();
			this.m_ogrp_Creep = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr60552 = new System.Windows.Forms.CheckBox();
			this.m_ochk_rr90919 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_rr20008 = new System.Windows.Forms.GroupBox();
			this.m_ochk_rr91244 = new System.Windows.Forms.CheckBox();
			this.m_ogrp_Ert = new System.Windows.Forms.GroupBox();
			this.m_ogrp_rr20003.SuspendLayout();
			this.m_ogrp_rr20080.SuspendLayout();
			this.m_ogrp_rr20045.SuspendLayout();
			this.m_ogrp_rr20081.SuspendLayout();
			this.m_ogrp_Current.SuspendLayout();
			this.m_ogrp_rr20082.SuspendLayout();
			this.m_ogrp_rr20084.SuspendLayout();
			this.m_ogrp_rr20046.SuspendLayout();
			this.m_ogrp_rr20085.SuspendLayout();
			this.m_ogrp_rr20026.SuspendLayout();
			this.m_ogrp_Creep.SuspendLayout();
			this.m_ogrp_rr20008.SuspendLayout();
			this.m_ogrp_Ert.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_otxti_rr20008
			// 
			resources.ApplyResources(this.m_otxti_rr20008, "m_otxti_rr20008");
			this.m_otxti_rr20008.Name = "m_otxti_rr20008";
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
			// m_ogrp_rr20080
			// 
			this.m_ogrp_rr20080.Controls.Add(this.m_ocmb_rr20080);
			resources.ApplyResources(this.m_ogrp_rr20080, "m_ogrp_rr20080");
			this.m_ogrp_rr20080.Name = "m_ogrp_rr20080";
			this.m_ogrp_rr20080.TabStop = false;
			// 
			// m_ocmb_rr20080
			// 
			resources.ApplyResources(this.m_ocmb_rr20080, "m_ocmb_rr20080");
			this.m_ocmb_rr20080.Name = "m_ocmb_rr20080";
			// 
			// m_ogrp_rr20045
			// 
			this.m_ogrp_rr20045.Controls.Add(this.m_ocmb_rr20045);
			resources.ApplyResources(this.m_ogrp_rr20045, "m_ogrp_rr20045");
			this.m_ogrp_rr20045.Name = "m_ogrp_rr20045";
			this.m_ogrp_rr20045.TabStop = false;
			// 
			// m_ocmb_rr20045
			// 
			resources.ApplyResources(this.m_ocmb_rr20045, "m_ocmb_rr20045");
			this.m_ocmb_rr20045.Name = "m_ocmb_rr20045";
			// 
			// m_ogrp_rr20081
			// 
			resources.ApplyResources(this.m_ogrp_rr20081, "m_ogrp_rr20081");
			this.m_ogrp_rr20081.Controls.Add(this.m_otxti_rr20081);
			this.m_ogrp_rr20081.Controls.Add(this.m_olbl_slot);
			this.m_ogrp_rr20081.Name = "m_ogrp_rr20081";
			this.m_ogrp_rr20081.TabStop = false;
			// 
			// m_otxti_rr20081
			// 
			resources.ApplyResources(this.m_otxti_rr20081, "m_otxti_rr20081");
			this.m_otxti_rr20081.Name = "m_otxti_rr20081";
			// 
			// m_olbl_slot
			// 
			resources.ApplyResources(this.m_olbl_slot, "m_olbl_slot");
			this.m_olbl_slot.Name = "m_olbl_slot";
			// 
			// m_ogrp_Current
			// 
			this.m_ogrp_Current.Controls.Add(this.m_ogrp_rr20082);
			this.m_ogrp_Current.Controls.Add(this.m_ogrp_rr20084);
			resources.ApplyResources(this.m_ogrp_Current, "m_ogrp_Current");
			this.m_ogrp_Current.Name = "m_ogrp_Current";
			this.m_ogrp_Current.TabStop = false;
			// 
			// m_ogrp_rr20082
			// 
			this.m_ogrp_rr20082.Controls.Add(this.m_olbl_mAmp);
			this.m_ogrp_rr20082.Controls.Add(this.m_otxtr_rr20082);
			resources.ApplyResources(this.m_ogrp_rr20082, "m_ogrp_rr20082");
			this.m_ogrp_rr20082.Name = "m_ogrp_rr20082";
			this.m_ogrp_rr20082.TabStop = false;
			// 
			// m_olbl_mAmp
			// 
			resources.ApplyResources(this.m_olbl_mAmp, "m_olbl_mAmp");
			this.m_olbl_mAmp.Name = "m_olbl_mAmp";
			// 
			// m_otxtr_rr20082
			// 
			resources.ApplyResources(this.m_otxtr_rr20082, "m_otxtr_rr20082");
			this.m_otxtr_rr20082.Name = "m_otxtr_rr20082";
			// 
			// m_ogrp_rr20084
			// 
			this.m_ogrp_rr20084.Controls.Add(this.m_olbl_unit);
			this.m_ogrp_rr20084.Controls.Add(this.m_otxti_rr20084);
			resources.ApplyResources(this.m_ogrp_rr20084, "m_ogrp_rr20084");
			this.m_ogrp_rr20084.Name = "m_ogrp_rr20084";
			this.m_ogrp_rr20084.TabStop = false;
			// 
			// m_olbl_unit
			// 
			resources.ApplyResources(this.m_olbl_unit, "m_olbl_unit");
			this.m_olbl_unit.Name = "m_olbl_unit";
			// 
			// m_otxti_rr20084
			// 
			resources.ApplyResources(this.m_otxti_rr20084, "m_otxti_rr20084");
			this.m_otxti_rr20084.Name = "m_otxti_rr20084";
			// 
			// m_ogrp_rr20046
			// 
			resources.ApplyResources(this.m_ogrp_rr20046, "m_ogrp_rr20046");
			this.m_ogrp_rr20046.Controls.Add(this.m_otxtr_rr20046);
			this.m_ogrp_rr20046.Name = "m_ogrp_rr20046";
			this.m_ogrp_rr20046.TabStop = false;
			// 
			// m_otxtr_rr20046
			// 
			resources.ApplyResources(this.m_otxtr_rr20046, "m_otxtr_rr20046");
			this.m_otxtr_rr20046.Name = "m_otxtr_rr20046";
			// 
			// m_ochk_rr20083
			// 
			resources.ApplyResources(this.m_ochk_rr20083, "m_ochk_rr20083");
			this.m_ochk_rr20083.Name = "m_ochk_rr20083";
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
			// 
			// m_obtn_help
			// 
			resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
			this.m_obtn_help.Name = "m_obtn_help";
			// 
			// m_ogrp_rr20085
			// 
			resources.ApplyResources(this.m_ogrp_rr20085, "m_ogrp_rr20085");
			this.m_ogrp_rr20085.Controls.Add(this.m_otxtr_rr20085);
			this.m_ogrp_rr20085.Name = "m_ogrp_rr20085";
			this.m_ogrp_rr20085.TabStop = false;
			// 
			// m_otxtr_rr20085
			// 
			resources.ApplyResources(this.m_otxtr_rr20085, "m_otxtr_rr20085");
			this.m_otxtr_rr20085.Name = "m_otxtr_rr20085";
			// 
			// m_ogrp_rr20026
			// 
			resources.ApplyResources(this.m_ogrp_rr20026, "m_ogrp_rr20026");
			this.m_ogrp_rr20026.Controls.Add(this.m_otxtr_rr20026);
			this.m_ogrp_rr20026.Name = "m_ogrp_rr20026";
			this.m_ogrp_rr20026.TabStop = false;
			// 
			// m_otxtr_rr20026
			// 
			resources.ApplyResources(this.m_otxtr_rr20026, "m_otxtr_rr20026");
			this.m_otxtr_rr20026.Name = "m_otxtr_rr20026";
			// 
			// m_ogrp_Creep
			// 
			this.m_ogrp_Creep.Controls.Add(this.m_ochk_rr60552);
			resources.ApplyResources(this.m_ogrp_Creep, "m_ogrp_Creep");
			this.m_ogrp_Creep.Name = "m_ogrp_Creep";
			this.m_ogrp_Creep.TabStop = false;
			// 
			// m_ochk_rr60552
			// 
			resources.ApplyResources(this.m_ochk_rr60552, "m_ochk_rr60552");
			this.m_ochk_rr60552.Name = "m_ochk_rr60552";
			// 
			// m_ochk_rr90919
			// 
			resources.ApplyResources(this.m_ochk_rr90919, "m_ochk_rr90919");
			this.m_ochk_rr90919.Name = "m_ochk_rr90919";
			// 
			// m_ogrp_rr20008
			// 
			this.m_ogrp_rr20008.Controls.Add(this.m_otxti_rr20008);
			resources.ApplyResources(this.m_ogrp_rr20008, "m_ogrp_rr20008");
			this.m_ogrp_rr20008.Name = "m_ogrp_rr20008";
			this.m_ogrp_rr20008.TabStop = false;
			// 
			// m_ochk_rr91244
			// 
			resources.ApplyResources(this.m_ochk_rr91244, "m_ochk_rr91244");
			this.m_ochk_rr91244.Name = "m_ochk_rr91244";
			// 
			// m_ogrp_Ert
			// 
			resources.ApplyResources(this.m_ogrp_Ert, "m_ogrp_Ert");
			this.m_ogrp_Ert.Controls.Add(this.m_ochk_rr91244);
			this.m_ogrp_Ert.Controls.Add(this.m_ochk_rr20083);
			this.m_ogrp_Ert.Name = "m_ogrp_Ert";
			this.m_ogrp_Ert.TabStop = false;
			// 
			// LSNModule
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_ochk_rr90919);
			this.Controls.Add(this.m_ogrp_Creep);
			this.Controls.Add(this.m_ogrp_rr20026);
			this.Controls.Add(this.m_ogrp_rr20085);
			this.Controls.Add(this.m_obtn_security);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_rr20046);
			this.Controls.Add(this.m_ogrp_Current);
			this.Controls.Add(this.m_ogrp_rr20081);
			this.Controls.Add(this.m_ogrp_rr20045);
			this.Controls.Add(this.m_ogrp_rr20080);
			this.Controls.Add(this.m_ogrp_rr20003);
			this.Controls.Add(this.m_ogrp_rr20008);
			this.Controls.Add(this.m_ogrp_Ert);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LSNModule";
			this.m_ogrp_rr20003.ResumeLayout(false);
			this.m_ogrp_rr20003.PerformLayout();
			this.m_ogrp_rr20080.ResumeLayout(false);
			this.m_ogrp_rr20045.ResumeLayout(false);
			this.m_ogrp_rr20081.ResumeLayout(false);
			this.m_ogrp_rr20081.PerformLayout();
			this.m_ogrp_Current.ResumeLayout(false);
			this.m_ogrp_rr20082.ResumeLayout(false);
			this.m_ogrp_rr20082.PerformLayout();
			this.m_ogrp_rr20084.ResumeLayout(false);
			this.m_ogrp_rr20084.PerformLayout();
			this.m_ogrp_rr20046.ResumeLayout(false);
			this.m_ogrp_rr20046.PerformLayout();
			this.m_ogrp_rr20085.ResumeLayout(false);
			this.m_ogrp_rr20085.PerformLayout();
			this.m_ogrp_rr20026.ResumeLayout(false);
			this.m_ogrp_rr20026.PerformLayout();
			this.m_ogrp_Creep.ResumeLayout(false);
			this.m_ogrp_rr20008.ResumeLayout(false);
			this.m_ogrp_rr20008.PerformLayout();
			this.m_ogrp_Ert.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
