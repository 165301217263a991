/*
 * A Windows Forms dialog that only builds and lays out its controls, with no logic of its own.
 * InitializeComponent nests three group boxes, V, P and R, inside a main group box. Each of those
 * groups holds a label, a read-only text box, an editable text box, and a bordered panel with
 * eight check boxes. OK, help and export buttons sit directly on the form. Text, size and position
 * for every control come from the form's resource file, looked up by each control's name.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AppResources
{
    public class DIP_Settings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Parent of the V, P and R groups only; the three buttons are added to the form itself.
        /// </summary>
        private System.Windows.Forms.GroupBox m_ogrp_main;
        private System.Windows.Forms.GroupBox m_ogrp_R;
        private System.Windows.Forms.Label m_olbl_R;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.GroupBox m_ogrp_V;
        private System.Windows.Forms.Label m_olbl_V;
        private System.Windows.Forms.GroupBox m_ogrp_P;
        private System.Windows.Forms.Label m_olbl_P;
        /// <summary>
        /// This and the next two text boxes are made read-only in InitializeComponent, while the
        /// Bit text boxes stay editable.
        /// </summary>
        private System.Windows.Forms.TextBox m_otxtr_P;
        private System.Windows.Forms.TextBox m_otxtr_V;
        private System.Windows.Forms.TextBox m_otxtr_R;
        private System.Windows.Forms.TextBox m_otxtr_BitR;
        private System.Windows.Forms.TextBox m_otxtr_BitV;
        private System.Windows.Forms.TextBox m_otxtr_BitP;
        /// <summary>
        /// Each Back panel gets a FixedSingle border and receives its check boxes in order 8 down
        /// to 1.
        /// </summary>
        private System.Windows.Forms.Panel m_opnl_Panel_V_Back;
        private System.Windows.Forms.CheckBox m_ochk_V8;
        private System.Windows.Forms.CheckBox m_ochk_V7;
        private System.Windows.Forms.CheckBox m_ochk_V6;
        private System.Windows.Forms.CheckBox m_ochk_V5;
        private System.Windows.Forms.CheckBox m_ochk_V4;
        private System.Windows.Forms.CheckBox m_ochk_V3;
        private System.Windows.Forms.CheckBox m_ochk_V2;
        private System.Windows.Forms.CheckBox m_ochk_V1;
        private System.Windows.Forms.Panel m_opnl_Panel_P_Back;
        private System.Windows.Forms.CheckBox m_ochk_P8;
        private System.Windows.Forms.CheckBox m_ochk_P7;
        private System.Windows.Forms.CheckBox m_ochk_P6;
        private System.Windows.Forms.CheckBox m_ochk_P5;
        private System.Windows.Forms.CheckBox m_ochk_P4;
        private System.Windows.Forms.CheckBox m_ochk_P3;
        private System.Windows.Forms.CheckBox m_ochk_P2;
        private System.Windows.Forms.CheckBox m_ochk_P1;
        private System.Windows.Forms.Panel m_opnl_Panel_R_Back;
        private System.Windows.Forms.CheckBox m_ochk_R8;
        private System.Windows.Forms.CheckBox m_ochk_R7;
        private System.Windows.Forms.CheckBox m_ochk_R6;
        private System.Windows.Forms.CheckBox m_ochk_R5;
        private System.Windows.Forms.CheckBox m_ochk_R4;
        private System.Windows.Forms.CheckBox m_ochk_R3;
        private System.Windows.Forms.CheckBox m_ochk_R2;
        private System.Windows.Forms.CheckBox m_ochk_R1;
        private System.Windows.Forms.Button m_obtn_export;
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// All control fields stay null until InitializeComponent has run, so code that touches
        /// them must come after this call.
        /// </summary>
        public DIP_Settings()
        {
            //
            // Windows Form 디자이너 지원에 필요합니다.
            //
            InitializeComponent();
        }

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // True only for an explicit Dispose call, so managed components are released then and
            // not from the finalizer.
            if (disposing)
            {
                // Nothing in this class assigns components, so it remains null and this check
                // keeps Dispose from throwing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs in both cases, so the form and its child controls are released.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIP_Settings));
            m_ogrp_main = new System.Windows.Forms.GroupBox();
            m_ogrp_V = new System.Windows.Forms.GroupBox();
            m_olbl_V = new System.Windows.Forms.Label();
            m_otxtr_V = new System.Windows.Forms.TextBox();
            m_opnl_Panel_V_Back = new System.Windows.Forms.Panel();
            m_ochk_V8 = new System.Windows.Forms.CheckBox();
            m_ochk_V7 = new System.Windows.Forms.CheckBox();
            m_ochk_V6 = new System.Windows.Forms.CheckBox();
            m_ochk_V5 = new System.Windows.Forms.CheckBox();
            m_ochk_V4 = new System.Windows.Forms.CheckBox();
            m_ochk_V3 = new System.Windows.Forms.CheckBox();
            m_ochk_V2 = new System.Windows.Forms.CheckBox();
            m_ochk_V1 = new System.Windows.Forms.CheckBox();
            m_otxtr_BitV = new System.Windows.Forms.TextBox();
            m_ogrp_P = new System.Windows.Forms.GroupBox();
            m_opnl_Panel_P_Back = new System.Windows.Forms.Panel();
            m_ochk_P8 = new System.Windows.Forms.CheckBox();
            m_ochk_P7 = new System.Windows.Forms.CheckBox();
            m_ochk_P6 = new System.Windows.Forms.CheckBox();
            m_ochk_P5 = new System.Windows.Forms.CheckBox();
            m_ochk_P4 = new System.Windows.Forms.CheckBox();
            m_ochk_P3 = new System.Windows.Forms.CheckBox();
            m_ochk_P2 = new System.Windows.Forms.CheckBox();
            m_ochk_P1 = new System.Windows.Forms.CheckBox();
            m_olbl_P = new System.Windows.Forms.Label();
            m_otxtr_P = new System.Windows.Forms.TextBox();
            m_otxtr_BitP = new System.Windows.Forms.TextBox();
            m_ogrp_R = new System.Windows.Forms.GroupBox();
            m_opnl_Panel_R_Back = new System.Windows.Forms.Panel();
            m_ochk_R8 = new System.Windows.Forms.CheckBox();
            m_ochk_R7 = new System.Windows.Forms.CheckBox();
            m_ochk_R6 = new System.Windows.Forms.CheckBox();
            m_ochk_R5 = new System.Windows.Forms.CheckBox();
            m_ochk_R4 = new System.Windows.Forms.CheckBox();
            m_ochk_R3 = new System.Windows.Forms.CheckBox();
            m_ochk_R2 = new System.Windows.Forms.CheckBox();
            m_ochk_R1 = new System.Windows.Forms.CheckBox();
            m_olbl_R = new System.Windows.Forms.Label();
            m_otxtr_R = new System.Windows.Forms.TextBox();
            m_otxtr_BitR = new System.Windows.Forms.TextBox();
            m_obtn_ok = new System.Windows.Forms.Button();
            m_obtn_help = new System.Windows.Forms.Button();
            m_obtn_export = new System.Windows.Forms.Button();
            m_ogrp_main.SuspendLayout();
            m_ogrp_V.SuspendLayout();
            m_opnl_Panel_V_Back.SuspendLayout();
            m_ogrp_P.SuspendLayout();
            m_opnl_Panel_P_Back.SuspendLayout();
            m_ogrp_R.SuspendLayout();
            m_opnl_Panel_R_Back.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_main
            // 
            m_ogrp_main.Controls.Add(m_ogrp_V);
            m_ogrp_main.Controls.Add(m_ogrp_P);
            m_ogrp_main.Controls.Add(m_ogrp_R);
            resources.ApplyResources(m_ogrp_main, "m_ogrp_main");
            m_ogrp_main.Name = "m_ogrp_main";
            m_ogrp_main.TabStop = false;
            // 
            // m_ogrp_V
            // 
            m_ogrp_V.Controls.Add(m_olbl_V);
            m_ogrp_V.Controls.Add(m_otxtr_V);
            m_ogrp_V.Controls.Add(m_opnl_Panel_V_Back);
            m_ogrp_V.Controls.Add(m_otxtr_BitV);
            resources.ApplyResources(m_ogrp_V, "m_ogrp_V");
            m_ogrp_V.Name = "m_ogrp_V";
            m_ogrp_V.TabStop = false;
            // 
            // m_olbl_V
            // 
            resources.ApplyResources(m_olbl_V, "m_olbl_V");
            m_olbl_V.Name = "m_olbl_V";
            // 
            // m_otxtr_V
            // 
            resources.ApplyResources(m_otxtr_V, "m_otxtr_V");
            m_otxtr_V.Name = "m_otxtr_V";
            m_otxtr_V.ReadOnly = true;
            // 
            // m_opnl_Panel_V_Back
            // 
            m_opnl_Panel_V_Back.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            m_opnl_Panel_V_Back.Controls.Add(m_ochk_V8);
            m_opnl_Panel_V_Back.Controls.Add(m_ochk_V7);
            m_opnl_Panel_V_Back.Controls.Add(m_ochk_V6);
            m_opnl_Panel_V_Back.Controls.Add(m_ochk_V5);
            m_opnl_Panel_V_Back.Controls.Add(m_ochk_V4);
            m_opnl_Panel_V_Back.Controls.Add(m_ochk_V3);
            m_opnl_Panel_V_Back.Controls.Add(m_ochk_V2);
            m_opnl_Panel_V_Back.Controls.Add(m_ochk_V1);
            resources.ApplyResources(m_opnl_Panel_V_Back, "m_opnl_Panel_V_Back");
            m_opnl_Panel_V_Back.Name = "m_opnl_Panel_V_Back";
            // 
            // m_ochk_V8
            // 
            resources.ApplyResources(m_ochk_V8, "m_ochk_V8");
            m_ochk_V8.Name = "m_ochk_V8";
            // 
            // m_ochk_V7
            // 
            resources.ApplyResources(m_ochk_V7, "m_ochk_V7");
            m_ochk_V7.Name = "m_ochk_V7";
            // 
            // m_ochk_V6
            // 
            resources.ApplyResources(m_ochk_V6, "m_ochk_V6");
            m_ochk_V6.Name = "m_ochk_V6";
            // 
            // m_ochk_V5
            // 
            resources.ApplyResources(m_ochk_V5, "m_ochk_V5");
            m_ochk_V5.Name = "m_ochk_V5";
            // 
            // m_ochk_V4
            // 
            resources.ApplyResources(m_ochk_V4, "m_ochk_V4");
            m_ochk_V4.Name = "m_ochk_V4";
            // 
            // m_ochk_V3
            // 
            resources.ApplyResources(m_ochk_V3, "m_ochk_V3");
            m_ochk_V3.Name = "m_ochk_V3";
            // 
            // m_ochk_V2
            // 
            resources.ApplyResources(m_ochk_V2, "m_ochk_V2");
            m_ochk_V2.Name = "m_ochk_V2";
            // 
            // m_ochk_V1
            // 
            resources.ApplyResources(m_ochk_V1, "m_ochk_V1");
            m_ochk_V1.Name = "m_ochk_V1";
            // 
            // m_otxtr_BitV
            // 
            resources.ApplyResources(m_otxtr_BitV, "m_otxtr_BitV");
            m_otxtr_BitV.Name = "m_otxtr_BitV";
            // 
            // m_ogrp_P
            // 
            m_ogrp_P.Controls.Add(m_opnl_Panel_P_Back);
            m_ogrp_P.Controls.Add(m_olbl_P);
            m_ogrp_P.Controls.Add(m_otxtr_P);
            m_ogrp_P.Controls.Add(m_otxtr_BitP);
            resources.ApplyResources(m_ogrp_P, "m_ogrp_P");
            m_ogrp_P.Name = "m_ogrp_P";
            m_ogrp_P.TabStop = false;
            // 
            // m_opnl_Panel_P_Back
            // 
            m_opnl_Panel_P_Back.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            m_opnl_Panel_P_Back.Controls.Add(m_ochk_P8);
            m_opnl_Panel_P_Back.Controls.Add(m_ochk_P7);
            m_opnl_Panel_P_Back.Controls.Add(m_ochk_P6);
            m_opnl_Panel_P_Back.Controls.Add(m_ochk_P5);
            m_opnl_Panel_P_Back.Controls.Add(m_ochk_P4);
            m_opnl_Panel_P_Back.Controls.Add(m_ochk_P3);
            m_opnl_Panel_P_Back.Controls.Add(m_ochk_P2);
            m_opnl_Panel_P_Back.Controls.Add(m_ochk_P1);
            resources.ApplyResources(m_opnl_Panel_P_Back, "m_opnl_Panel_P_Back");
            m_opnl_Panel_P_Back.Name = "m_opnl_Panel_P_Back";
            // 
            // m_ochk_P8
            // 
            resources.ApplyResources(m_ochk_P8, "m_ochk_P8");
            m_ochk_P8.Name = "m_ochk_P8";
            // 
            // m_ochk_P7
            // 
            resources.ApplyResources(m_ochk_P7, "m_ochk_P7");
            m_ochk_P7.Name = "m_ochk_P7";
            // 
            // m_ochk_P6
            // 
            resources.ApplyResources(m_ochk_P6, "m_ochk_P6");
            m_ochk_P6.Name = "m_ochk_P6";
            // 
            // m_ochk_P5
            // 
            resources.ApplyResources(m_ochk_P5, "m_ochk_P5");
            m_ochk_P5.Name = "m_ochk_P5";
            // 
            // m_ochk_P4
            // 
            resources.ApplyResources(m_ochk_P4, "m_ochk_P4");
            m_ochk_P4.Name = "m_ochk_P4";
            // 
            // m_ochk_P3
            // 
            resources.ApplyResources(m_ochk_P3, "m_ochk_P3");
            m_ochk_P3.Name = "m_ochk_P3";
            // 
            // m_ochk_P2
            // 
            resources.ApplyResources(m_ochk_P2, "m_ochk_P2");
            m_ochk_P2.Name = "m_ochk_P2";
            // 
            // m_ochk_P1
            // 
            resources.ApplyResources(m_ochk_P1, "m_ochk_P1");
            m_ochk_P1.Name = "m_ochk_P1";
            // 
            // m_olbl_P
            // 
            resources.ApplyResources(m_olbl_P, "m_olbl_P");
            m_olbl_P.Name = "m_olbl_P";
            // 
            // m_otxtr_P
            // 
            resources.ApplyResources(m_otxtr_P, "m_otxtr_P");
            m_otxtr_P.Name = "m_otxtr_P";
            m_otxtr_P.ReadOnly = true;
            // 
            // m_otxtr_BitP
            // 
            resources.ApplyResources(m_otxtr_BitP, "m_otxtr_BitP");
            m_otxtr_BitP.Name = "m_otxtr_BitP";
            // 
            // m_ogrp_R
            // 
            m_ogrp_R.Controls.Add(m_opnl_Panel_R_Back);
            m_ogrp_R.Controls.Add(m_olbl_R);
            m_ogrp_R.Controls.Add(m_otxtr_R);
            m_ogrp_R.Controls.Add(m_otxtr_BitR);
            resources.ApplyResources(m_ogrp_R, "m_ogrp_R");
            m_ogrp_R.Name = "m_ogrp_R";
            m_ogrp_R.TabStop = false;
            // 
            // m_opnl_Panel_R_Back
            // 
            m_opnl_Panel_R_Back.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            m_opnl_Panel_R_Back.Controls.Add(m_ochk_R8);
            m_opnl_Panel_R_Back.Controls.Add(m_ochk_R7);
            m_opnl_Panel_R_Back.Controls.Add(m_ochk_R6);
            m_opnl_Panel_R_Back.Controls.Add(m_ochk_R5);
            m_opnl_Panel_R_Back.Controls.Add(m_ochk_R4);
            m_opnl_Panel_R_Back.Controls.Add(m_ochk_R3);
            m_opnl_Panel_R_Back.Controls.Add(m_ochk_R2);
            m_opnl_Panel_R_Back.Controls.Add(m_ochk_R1);
            resources.ApplyResources(m_opnl_Panel_R_Back, "m_opnl_Panel_R_Back");
            m_opnl_Panel_R_Back.Name = "m_opnl_Panel_R_Back";
            // 
            // m_ochk_R8
            // 
            resources.ApplyResources(m_ochk_R8, "m_ochk_R8");
            m_ochk_R8.Name = "m_ochk_R8";
            // 
            // m_ochk_R7
            // 
            resources.ApplyResources(m_ochk_R7, "m_ochk_R7");
            m_ochk_R7.Name = "m_ochk_R7";
            // 
            // m_ochk_R6
            // 
            resources.ApplyResources(m_ochk_R6, "m_ochk_R6");
            m_ochk_R6.Name = "m_ochk_R6";
            // 
            // m_ochk_R5
            // 
            resources.ApplyResources(m_ochk_R5, "m_ochk_R5");
            m_ochk_R5.Name = "m_ochk_R5";
            // 
            // m_ochk_R4
            // 
            resources.ApplyResources(m_ochk_R4, "m_ochk_R4");
            m_ochk_R4.Name = "m_ochk_R4";
            // 
            // m_ochk_R3
            // 
            resources.ApplyResources(m_ochk_R3, "m_ochk_R3");
            m_ochk_R3.Name = "m_ochk_R3";
            // 
            // m_ochk_R2
            // 
            resources.ApplyResources(m_ochk_R2, "m_ochk_R2");
            m_ochk_R2.Name = "m_ochk_R2";
            // 
            // m_ochk_R1
            // 
            resources.ApplyResources(m_ochk_R1, "m_ochk_R1");
            m_ochk_R1.Name = "m_ochk_R1";
            // 
            // m_olbl_R
            // 
            resources.ApplyResources(m_olbl_R, "m_olbl_R");
            m_olbl_R.Name = "m_olbl_R";
            // 
            // m_otxtr_R
            // 
            resources.ApplyResources(m_otxtr_R, "m_otxtr_R");
            m_otxtr_R.Name = "m_otxtr_R";
            m_otxtr_R.ReadOnly = true;
            // 
            // m_otxtr_BitR
            // 
            resources.ApplyResources(m_otxtr_BitR, "m_otxtr_BitR");
            m_otxtr_BitR.Name = "m_otxtr_BitR";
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
            // m_obtn_export
            // 
            resources.ApplyResources(m_obtn_export, "m_obtn_export");
            m_obtn_export.Name = "m_obtn_export";
            // 
            // DIP_Settings
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(m_obtn_export);
            this.Controls.Add(m_obtn_ok);
            this.Controls.Add(m_obtn_help);
            this.Controls.Add(m_ogrp_main);
            this.Name = "DIP_Settings";
            m_ogrp_main.ResumeLayout(false);
            m_ogrp_V.ResumeLayout(false);
            m_ogrp_V.PerformLayout();
            m_opnl_Panel_V_Back.ResumeLayout(false);
            m_ogrp_P.ResumeLayout(false);
            m_ogrp_P.PerformLayout();
            m_opnl_Panel_P_Back.ResumeLayout(false);
            m_ogrp_R.ResumeLayout(false);
            m_ogrp_R.PerformLayout();
            m_opnl_Panel_R_Back.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
