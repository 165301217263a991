namespace BRATEZA.PanelConfig.ConfigControl
{
	partial class CInvalidTemplates_New
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CInvalidTemplates_New));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.m_olbl_Msg = new System.Windows.Forms.Label();
			this.m_obtn_Cancel = new System.Windows.Forms.Button();
			this.m_obtn_Ok = new System.Windows.Forms.Button();
			this.m_oDataGrid = new System.Windows.Forms.DataGridView();
			this.ElementType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ElementName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ActivatingElement = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PickNew = new System.Windows.Forms.DataGridViewButtonColumn();
			((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// m_olbl_Msg
			// 
			resources.ApplyResources(this.m_olbl_Msg, "m_olbl_Msg");
			this.m_olbl_Msg.Name = "m_olbl_Msg";
			// 
			// m_obtn_Cancel
			// 
			resources.ApplyResources(this.m_obtn_Cancel, "m_obtn_Cancel");
			this.m_obtn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_obtn_Cancel.Name = "m_obtn_Cancel";
			this.m_obtn_Cancel.Click += new System.EventHandler(this.m_obtn_Cancel_Click);
			// 
			// m_obtn_Ok
			// 
			resources.ApplyResources(this.m_obtn_Ok, "m_obtn_Ok");
			this.m_obtn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_obtn_Ok.Name = "m_obtn_Ok";
			// 
			// m_oDataGrid
			// 
			this.m_oDataGrid.AllowUserToAddRows = false;
			this.m_oDataGrid.AllowUserToDeleteRows = false;
			this.m_oDataGrid.AllowUserToResizeRows = false;
			this.m_oDataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_oDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_oDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ElementType,
            this.ElementName,
            this.ActivatingElement,
            this.PickNew});
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Red;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.m_oDataGrid.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.m_oDataGrid, "m_oDataGrid");
			this.m_oDataGrid.Name = "m_oDataGrid";
			this.m_oDataGrid.RowHeadersVisible = false;
			this.m_oDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.m_oDataGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_oDataGrid_CellContentClick);
			// 
			// ElementType
			// 
			resources.ApplyResources(this.ElementType, "ElementType");
			this.ElementType.Name = "ElementType";
			this.ElementType.ReadOnly = true;
			// 
			// ElementName
			// 
			this.ElementName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.ElementName, "ElementName");
			this.ElementName.Name = "ElementName";
			this.ElementName.ReadOnly = true;
			// 
			// ActivatingElement
			// 
			resources.ApplyResources(this.ActivatingElement, "ActivatingElement");
			this.ActivatingElement.Name = "ActivatingElement";
			this.ActivatingElement.ReadOnly = true;
			// 
			// PickNew
			// 
			resources.ApplyResources(this.PickNew, "PickNew");
			this.PickNew.Name = "PickNew";
			// 
			// CInvalidTemplates_New
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.m_oDataGrid);
			this.Controls.Add(this.m_obtn_Cancel);
			this.Controls.Add(this.m_obtn_Ok);
			this.Controls.Add(this.m_olbl_Msg);
			this.Name = "CInvalidTemplates_New";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.CInvalidTemplates_New_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CInvalidTemplates_New_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label m_olbl_Msg;
		private System.Windows.Forms.Button m_obtn_Cancel;
		private System.Windows.Forms.Button m_obtn_Ok;
		private System.Windows.Forms.DataGridView m_oDataGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn ElementType;
		private System.Windows.Forms.DataGridViewTextBoxColumn ElementName;
		private System.Windows.Forms.DataGridViewTextBoxColumn ActivatingElement;
		private System.Windows.Forms.DataGridViewButtonColumn PickNew;
	}
}
