namespace BRATEZA.PanelConfig.ConfigControl
{
    partial class CCreateSensimFile
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox m_ogrp_Container;
        private System.Windows.Forms.DataGridView m_odg_Modules;
        private System.Windows.Forms.Button m_obtn_Cancel;
        private System.Windows.Forms.Button m_obtn_Ok;
        private System.Windows.Forms.Button m_obtn_CheckAll;
        private System.Windows.Forms.Button m_obtn_UncheckAll;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_oCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_oNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_oOutputFile;
        private System.Windows.Forms.DataGridViewButtonColumn m_oBrowseColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_oStatusColumn;
        private System.Windows.Forms.Button m_obtn_Help;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CCreateSensimFile));
            this.m_ogrp_Container = new System.Windows.Forms.GroupBox();
            this.m_odg_Modules = new System.Windows.Forms.DataGridView();
            this.m_oCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_oNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_oOutputFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_oBrowseColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.m_oStatusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_obtn_Cancel = new System.Windows.Forms.Button();
            this.m_obtn_Ok = new System.Windows.Forms.Button();
            this.m_obtn_CheckAll = new System.Windows.Forms.Button();
            this.m_obtn_UncheckAll = new System.Windows.Forms.Button();
            this.m_obtn_Help = new System.Windows.Forms.Button();
            this.m_ogrp_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_odg_Modules)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ogrp_Container
            // 
            resources.ApplyResources(this.m_ogrp_Container, "m_ogrp_Container");
            this.m_ogrp_Container.Controls.Add(this.m_odg_Modules);
            this.m_ogrp_Container.Name = "m_ogrp_Container";
            this.m_ogrp_Container.TabStop = false;
            // 
            // m_odg_Modules
            // 
            this.m_odg_Modules.AllowUserToAddRows = false;
            this.m_odg_Modules.AllowUserToDeleteRows = false;
            this.m_odg_Modules.AllowUserToResizeRows = false;
            this.m_odg_Modules.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.m_odg_Modules.BackgroundColor = System.Drawing.Color.White;
            this.m_odg_Modules.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_odg_Modules.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_odg_Modules.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_oCheckBoxColumn,
            this.m_oNameColumn,
            this.m_oOutputFile,
            this.m_oBrowseColumn,
            this.m_oStatusColumn});
            resources.ApplyResources(this.m_odg_Modules, "m_odg_Modules");
            this.m_odg_Modules.Name = "m_odg_Modules";
            this.m_odg_Modules.RowHeadersVisible = false;
            // 
            // m_oCheckBoxColumn
            // 
            this.m_oCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.m_oCheckBoxColumn.FalseValue = "False";
            resources.ApplyResources(this.m_oCheckBoxColumn, "m_oCheckBoxColumn");
            this.m_oCheckBoxColumn.Name = "m_oCheckBoxColumn";
            this.m_oCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_oCheckBoxColumn.TrueValue = "True";
            // 
            // m_oNameColumn
            // 
            this.m_oNameColumn.FillWeight = 300F;
            resources.ApplyResources(this.m_oNameColumn, "m_oNameColumn");
            this.m_oNameColumn.Name = "m_oNameColumn";
            this.m_oNameColumn.ReadOnly = true;
            this.m_oNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_oOutputFile
            // 
            this.m_oOutputFile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.m_oOutputFile, "m_oOutputFile");
            this.m_oOutputFile.Name = "m_oOutputFile";
            this.m_oOutputFile.ReadOnly = true;
            this.m_oOutputFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_oBrowseColumn
            // 
            this.m_oBrowseColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.m_oBrowseColumn, "m_oBrowseColumn");
            this.m_oBrowseColumn.Name = "m_oBrowseColumn";
            this.m_oBrowseColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // m_oStatusColumn
            // 
            this.m_oStatusColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.m_oStatusColumn, "m_oStatusColumn");
            this.m_oStatusColumn.Name = "m_oStatusColumn";
            this.m_oStatusColumn.ReadOnly = true;
            this.m_oStatusColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_obtn_Cancel
            // 
            resources.ApplyResources(this.m_obtn_Cancel, "m_obtn_Cancel");
            this.m_obtn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_obtn_Cancel.Name = "m_obtn_Cancel";
            // 
            // m_obtn_Ok
            // 
            resources.ApplyResources(this.m_obtn_Ok, "m_obtn_Ok");
            this.m_obtn_Ok.Name = "m_obtn_Ok";
            this.m_obtn_Ok.Click += new System.EventHandler(this.m_obtn_Ok_Click);
            // 
            // m_obtn_CheckAll
            // 
            resources.ApplyResources(this.m_obtn_CheckAll, "m_obtn_CheckAll");
            this.m_obtn_CheckAll.Name = "m_obtn_CheckAll";
            this.m_obtn_CheckAll.Click += new System.EventHandler(this.m_obtn_CheckAll_Click);
            // 
            // m_obtn_UncheckAll
            // 
            resources.ApplyResources(this.m_obtn_UncheckAll, "m_obtn_UncheckAll");
            this.m_obtn_UncheckAll.Name = "m_obtn_UncheckAll";
            this.m_obtn_UncheckAll.Click += new System.EventHandler(this.m_obtn_UncheckAll_Click);
            // 
            // m_obtn_Help
            // 
            resources.ApplyResources(this.m_obtn_Help, "m_obtn_Help");
            this.m_obtn_Help.Name = "m_obtn_Help";
            this.m_obtn_Help.UseVisualStyleBackColor = true;
            this.m_obtn_Help.Click += new System.EventHandler(this.m_obtn_Help_Click);
            // 
            // CCreateSensimFile
            // 
            this.AcceptButton = this.m_obtn_Ok;
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_obtn_Cancel;
            this.Controls.Add(this.m_obtn_Help);
            this.Controls.Add(this.m_obtn_UncheckAll);
            this.Controls.Add(this.m_obtn_CheckAll);
            this.Controls.Add(this.m_obtn_Cancel);
            this.Controls.Add(this.m_obtn_Ok);
            this.Controls.Add(this.m_ogrp_Container);
            this.KeyPreview = true;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "CCreateSensimFile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CCreateSensimFile_Load);
            this.m_ogrp_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_odg_Modules)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
