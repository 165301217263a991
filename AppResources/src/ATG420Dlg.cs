/*
 * Builds a Windows Forms dialog of grouped text boxes, labels, a checkbox, a drop-down list, a
 * data grid and buttons, whose text, size and position come from resources keyed by each control's
 * name. InitializeComponent suspends layout on the form and its groups, creates the controls,
 * nests them in their groups and applies resources. It then adds the groups and buttons to the
 * form and resumes layout, so positions are computed once. Two click handlers are wired there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppResources
{
    /// <summary>
    /// Dialog for one device model. Its control text, sizes and positions come from the culture's
    /// resource file, keyed by each control's name.
    /// </summary>
    public class ATG420Dlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the three text boxes and three labels declared below it; its TabStop is turned off
        /// in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.GroupBox m_ogrp_Address;
        private System.Windows.Forms.TextBox m_otxti_rr20011;
        private System.Windows.Forms.TextBox m_otxt_rr20003;
        private System.Windows.Forms.TextBox m_otxti_rr20005;
        private System.Windows.Forms.Label m_olbl_Label;
        private System.Windows.Forms.Label m_olbl_ComAddress;
        private System.Windows.Forms.Label m_olbl_Address;
        private System.Windows.Forms.GroupBox m_ogrp_buzzer;
        private System.Windows.Forms.CheckBox m_ochk_rr20014;
        private System.Windows.Forms.GroupBox m_ogrp_SNo;
        private System.Windows.Forms.Label m_olbl_Serial;
        private System.Windows.Forms.Label m_olbl_SerialNumber;
        private System.Windows.Forms.GroupBox m_ogrp_AutoNumbering;
        /// <summary>
        /// Set to DropDownList, so the user can only pick a listed item and cannot type one.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ocmb_StartFrom;
        private System.Windows.Forms.Label m_olbl_StartFrom;
        private System.Windows.Forms.Button m_obtn_AutoNumbering;
        private System.Windows.Forms.GroupBox m_ogrp_LEDs;
        private System.Windows.Forms.Button m_obtn_AutoColoring;
        /// <summary>
        /// Its setup is bracketed by BeginInit and EndInit so its properties are applied together.
        /// </summary>
        private System.Windows.Forms.DataGridView m_odg_LEDDataGrid;
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.Button m_obtn_ok;
        private System.Windows.Forms.Button m_obtn_cancel;
        private System.Windows.Forms.ComboBox m_ocmbStartFrom;


        private System.ComponentModel.IContainer components;

        /// <summary>
        /// components is only set when a non-visual component is added, so it may be null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, managed components are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources looks values up by the name string, so renaming a control without its
        /// resource key loses its localized text and placement. With AutoScaleMode.None, resource
        /// sizes are used as given and not rescaled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ATG420Dlg));
            m_ogrp_Address = new GroupBox();
            m_otxti_rr20011 = new TextBox();
            m_otxt_rr20003 = new TextBox();
            m_otxti_rr20005 = new TextBox();
            m_olbl_Label = new Label();
            m_olbl_ComAddress = new Label();
            m_olbl_Address = new Label();
            m_ogrp_buzzer = new GroupBox();
            m_ochk_rr20014 = new CheckBox();
            m_olbl_Serial = new Label();
            m_olbl_SerialNumber = new Label();
            m_ogrp_SNo = new GroupBox();
            m_ogrp_AutoNumbering = new GroupBox();
            m_olbl_StartFrom = new Label();
            m_obtn_AutoNumbering = new Button();
            m_ocmb_StartFrom = new ComboBox();
            m_ogrp_LEDs = new GroupBox();
            m_odg_LEDDataGrid = new DataGridView();
            m_obtn_AutoColoring = new Button();
            m_obtn_help = new Button();
            m_obtn_ok = new Button();
            m_obtn_cancel = new Button();
            m_ogrp_Address.SuspendLayout();
            m_ogrp_buzzer.SuspendLayout();
            m_ogrp_SNo.SuspendLayout();
            m_ogrp_AutoNumbering.SuspendLayout();
            m_ogrp_LEDs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_odg_LEDDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ogrp_Address
            // 
            m_ogrp_Address.Controls.Add(this.m_otxti_rr20011);
            m_ogrp_Address.Controls.Add(this.m_otxt_rr20003);
            m_ogrp_Address.Controls.Add(this.m_otxti_rr20005);
            m_ogrp_Address.Controls.Add(this.m_olbl_Label);
            m_ogrp_Address.Controls.Add(this.m_olbl_ComAddress);
            m_ogrp_Address.Controls.Add(this.m_olbl_Address);
            resources.ApplyResources(m_ogrp_Address, "m_ogrp_Address");
            m_ogrp_Address.Name = "m_ogrp_Address";
            m_ogrp_Address.TabStop = false;
            // 
            // m_otxti_rr20011
            // 
            resources.ApplyResources(m_otxti_rr20011, "m_otxti_rr20011");
            m_otxti_rr20011.Name = "m_otxti_rr20011";
            // 
            // m_otxt_rr20003
            // 
            resources.ApplyResources(m_otxt_rr20003, "m_otxt_rr20003");
            m_otxt_rr20003.Name = "m_otxt_rr20003";
            // 
            // m_otxti_rr20005
            // 
            resources.ApplyResources(m_otxti_rr20005, "m_otxti_rr20005");
            m_otxti_rr20005.Name = "m_otxti_rr20005";
            // 
            // m_olbl_Label
            // 
            resources.ApplyResources(m_olbl_Label, "m_olbl_Label");
            m_olbl_Label.Name = "m_olbl_Label";
            // 
            // m_olbl_ComAddress
            // 
            resources.ApplyResources(m_olbl_ComAddress, "m_olbl_ComAddress");
            m_olbl_ComAddress.Name = "m_olbl_ComAddress";
            // 
            // m_olbl_Address
            // 
            resources.ApplyResources(m_olbl_Address, "m_olbl_Address");
            m_olbl_Address.Name = "m_olbl_Address";
            // 
            // m_ogrp_buzzer
            // 
            m_ogrp_buzzer.Controls.Add(this.m_ochk_rr20014);
            resources.ApplyResources(m_ogrp_buzzer, "m_ogrp_buzzer");
            m_ogrp_buzzer.Name = "m_ogrp_buzzer";
            m_ogrp_buzzer.TabStop = false;
            // 
            // m_ochk_rr20014
            // 
            resources.ApplyResources(m_ochk_rr20014, "m_ochk_rr20014");
            m_ochk_rr20014.Name = "m_ochk_rr20014";
            m_ochk_rr20014.UseVisualStyleBackColor = true;
            // 
            // m_olbl_Serial
            // 
            resources.ApplyResources(m_olbl_Serial, "m_olbl_Serial");
            m_olbl_Serial.Name = "m_olbl_Serial";
            // 
            // m_olbl_SerialNumber
            // 
            resources.ApplyResources(m_olbl_SerialNumber, "m_olbl_SerialNumber");
            m_olbl_SerialNumber.Name = "m_olbl_SerialNumber";
            m_olbl_SerialNumber.Click += new EventHandler(label5_Click);
            // 
            // m_ogrp_SNo
            // 
            m_ogrp_SNo.Controls.Add(this.m_olbl_Serial);
            m_ogrp_SNo.Controls.Add(this.m_olbl_SerialNumber);
            resources.ApplyResources(m_ogrp_SNo, "m_ogrp_SNo");
            m_ogrp_SNo.Name = "m_ogrp_SNo";
            m_ogrp_SNo.TabStop = false;
            // 
            // m_ogrp_AutoNumbering
            // 
            resources.ApplyResources(m_ogrp_AutoNumbering, "m_ogrp_AutoNumbering");
            m_ogrp_AutoNumbering.Controls.Add(this.m_olbl_StartFrom);
            m_ogrp_AutoNumbering.Controls.Add(this.m_obtn_AutoNumbering);
            m_ogrp_AutoNumbering.Controls.Add(this.m_ocmb_StartFrom);
            m_ogrp_AutoNumbering.Name = "m_ogrp_AutoNumbering";
            m_ogrp_AutoNumbering.TabStop = false;
            // 
            // m_olbl_StartFrom
            // 
            resources.ApplyResources(m_olbl_StartFrom, "m_olbl_StartFrom");
            m_olbl_StartFrom.Name = "m_olbl_StartFrom";
            // 
            // m_obtn_AutoNumbering
            // 
            resources.ApplyResources(m_obtn_AutoNumbering, "m_obtn_AutoNumbering");
            m_obtn_AutoNumbering.Name = "m_obtn_AutoNumbering";
            // 
            // m_ocmb_StartFrom
            // 
            m_ocmb_StartFrom.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(m_ocmb_StartFrom, "m_ocmb_StartFrom");
            m_ocmb_StartFrom.Name = "m_ocmb_StartFrom";
            // 
            // m_ogrp_LEDs
            // 
            resources.ApplyResources(m_ogrp_LEDs, "m_ogrp_LEDs");
            m_ogrp_LEDs.Controls.Add(this.m_odg_LEDDataGrid);
            m_ogrp_LEDs.Controls.Add(this.m_obtn_AutoColoring);
            m_ogrp_LEDs.Name = "m_ogrp_LEDs";
            m_ogrp_LEDs.TabStop = false;
            // 
            // m_odg_LEDDataGrid
            // 
            m_odg_LEDDataGrid.AllowUserToOrderColumns = true;
            resources.ApplyResources(m_odg_LEDDataGrid, "m_odg_LEDDataGrid");
            m_odg_LEDDataGrid.BackgroundColor = SystemColors.Window;
            m_odg_LEDDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            m_odg_LEDDataGrid.GridColor = SystemColors.Control;
            m_odg_LEDDataGrid.Name = "m_odg_LEDDataGrid";
            // 
            // m_obtn_AutoColoring
            // 
            resources.ApplyResources(m_obtn_AutoColoring, "m_obtn_AutoColoring");
            m_obtn_AutoColoring.Name = "m_obtn_AutoColoring";
            m_obtn_AutoColoring.UseVisualStyleBackColor = true;
            m_obtn_AutoColoring.Click += new EventHandler(m_obtn_AutoColoring_Click);
            // 
            // m_obtn_help
            // 
            resources.ApplyResources(m_obtn_help, "m_obtn_help");
            m_obtn_help.Name = "m_obtn_help";
            // 
            // m_obtn_ok
            // 
            resources.ApplyResources(m_obtn_ok, "m_obtn_ok");
            m_obtn_ok.Name = "m_obtn_ok";
            // 
            // m_obtn_cancel
            // 
            resources.ApplyResources(m_obtn_cancel, "m_obtn_cancel");
            m_obtn_cancel.Name = "m_obtn_cancel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(m_obtn_cancel);
            this.Controls.Add(m_obtn_ok);
            this.Controls.Add(m_obtn_help);
            this.Controls.Add(m_ogrp_LEDs);
            this.Controls.Add(m_ogrp_AutoNumbering);
            this.Controls.Add(m_ogrp_SNo);
            this.Controls.Add(m_ogrp_buzzer);
            this.Controls.Add(m_ogrp_Address);
            this.Name = "ATG420Dlg";
            m_ogrp_Address.ResumeLayout(false);
            m_ogrp_Address.PerformLayout();
            m_ogrp_buzzer.ResumeLayout(false);
            m_ogrp_buzzer.PerformLayout();
            m_ogrp_SNo.ResumeLayout(false);
            m_ogrp_SNo.PerformLayout();
            m_ogrp_AutoNumbering.ResumeLayout(false);
            m_ogrp_LEDs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_odg_LEDDataGrid)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Wired to the auto-coloring button's Click event in InitializeComponent.
        /// </summary>
        private void m_obtn_AutoColoring_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired to the serial-number label's Click event in InitializeComponent.
        /// </summary>
        private void label5_Click(object sender, EventArgs e)
        {
        }
    }
}
