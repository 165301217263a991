using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BRATEZA.DataBaseManager;
using RAMV.GlobalSettings;
using BRATEZA.RAMVControls;
using BRATEZA.UTIL;
using BRATEZA;

namespace BRATEZA
{
	/// <summary>
	/// This dialog is used to select a Panel.
	/// This dialog is used for both panel and template selection and can be 
	/// differentiated based on the parameter passed.
	/// User can make one selection and select open
	/// </summary>
	public class CSelectPanel : BaseDialog
	{
		#region Class Level Declarations

		private BRATEZA.RAMVControls.RAMVDataGrid dgList;
		private System.Windows.Forms.Button		btnOpen;
		private System.Windows.Forms.Button		btnCancel;
        private string sTableName = "SelectPanel";
		private System.ComponentModel.Container components = null;
		private ArrayList						m_oColumnNames;
		private string							m_sPanelID = "";
		private string							m_sPifDataFile = "";
		private string							m_sPanelName = "";
		private int								m_iPanelType = 0;
		CResourceManger m_oResourceManger;
		#endregion

		public CSelectPanel()
		{
			InitializeComponent();

			m_oResourceManger = CResourceManger.GetInstance();

			//Init accessibility names.
			CAccessibilityControl accessibility = new BRATEZA.UTIL.CAccessibilityControl();;
			accessibility.UpdateAccessibilityNames(this);
		}

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.dgList = new BRATEZA.RAMVControls.RAMVDataGrid();
			this.btnOpen = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgList)).BeginInit();
			this.SuspendLayout();
			// 
			// dgList
			// 
			this.dgList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgList.CaptionVisible = false;
			this.dgList.DataMember = "";
			this.dgList.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgList.Location = new System.Drawing.Point(0, 16);
			this.dgList.Name = "dgList";
			this.dgList.Size = new System.Drawing.Size(940, 288);
			this.dgList.TabIndex = 6;
			// 
			// btnOpen
			// 
			this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOpen.Location = new System.Drawing.Point(956, 27);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(75, 23);
			this.btnOpen.TabIndex = 7;
			this.btnOpen.Text = "&Open";
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(956, 56);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "&Cancel";
			// 
			// CSelectPanel
			// 
			this.AcceptButton = this.btnOpen;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(1043, 309);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOpen);
			this.Controls.Add(this.dgList);
			this.Name = "CSelectPanel";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SelectPanel";
			this.Load += new System.EventHandler(this.CSelectPanel_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgList)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Method to display all information to the user 
        /// INForms configuration table data
        /// </summary>
        public void DisplayDialog()
		{
			this.Icon = CGlobalSettings.GetProjectIcon();
			InitalizeScreenText();
			InitalizeDialog();
			StartPosition = FormStartPosition.CenterScreen;
			CGlobalSettings.RAMVHelp.SetHelpKeyword(this, "");
			CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
			// Use the F1 help in configuration
			CGlobalSettings.RAMVHelp.SetHelpKeyword( this, m_oResourceManger.GetResourceString( "R5M_HELP_28", "Comparing Panels and Templates" ) );
			ShowInTaskbar = true;
			// The result of ShowDialog is not returned. Callers tell a pick from a cancel by
			// PanelID, which stays empty unless Open succeeds.
			ShowDialog(this.Parent);
			// Before closing, save the user settings.
			SaveScreenSettings();
		}

        /// <summary>
        /// Initialize all Screen Text
        /// </summary>
		public void InitalizeScreenText()
		{
			this.Text 	    = m_oResourceManger.GetResourceString("R5M_SELECTPANEL_5", "SelectPanel");
			btnOpen.Text 	= m_oResourceManger.GetResourceString("R5M_SELECTPANEL_6", "&Open");
			btnCancel.Text 	= m_oResourceManger.GetResourceString("R5M_SELECTPANEL_7", "&Cancel");
		}

        /// <summary>
        /// Method to Initialize the Data Grid Control With Data
        /// </summary>
		private void InitalizeDialog()
		{
			// This must run first, because TableStyle, CreateDataTable and TableData all index
			// m_oColumnNames.
			Initialize();
			dgList.TableStyles.Clear();
			// The style has to be in place before the width methods run, since LoadScreenSettings
			// reads TableStyles[0].
			dgList.TableStyles.Add(TableStyle);

		    //If the Column width is not set from registry
			SetDefaultColumnWidth();
            //Load the saved Column widths
            LoadScreenSettings();

			// The view is read-only, so the grid can only be used to pick a row.
			DataView oTableView = new DataView( TableData );
			oTableView.AllowNew = false;
			oTableView.AllowEdit = false;
			oTableView.AllowDelete = false;
			dgList.SetDataBinding(oTableView, "");
			if (oTableView.Count > 0)
				dgList.Select(0);
		}

        #region Private Member Methods
		private void Initialize()
		{			
			m_oColumnNames = new ArrayList();
			// The order of these names fixes the column positions. TableData finds "Category" at
			// index 3, and the registry values Column0 to Column4 map to these positions.
			// Reordering them shifts both.
			m_oColumnNames.Add("GUID");
			m_oColumnNames.Add("Name");
			m_oColumnNames.Add("Description");
			m_oColumnNames.Add("Category");
			m_oColumnNames.Add("PIFDataFile");
		}


		private DataGridTableStyle TableStyle
		{
			get
			{
				DataGridTableStyle oTableStyle = new DataGridTableStyle();
				// The grid applies this style only when MappingName matches the bound table's
				// name. CreateDataTable uses the same sTableName.
				oTableStyle.MappingName = sTableName;
				
				RAMVDataGridActiveCellColumn GUID = new RAMVDataGridActiveCellColumn();
				RAMVDataGridActiveCellColumn Name = new RAMVDataGridActiveCellColumn();
				RAMVDataGridActiveCellColumn Description = new RAMVDataGridActiveCellColumn();
				RAMVDataGridActiveCellColumn Category = new RAMVDataGridActiveCellColumn();
				RAMVDataGridActiveCellColumn PifFile = new RAMVDataGridActiveCellColumn();

				GUID.HeaderText = m_oResourceManger.GetResourceString("R5M_SELECTPANEL_0", "GUID");
				Name.HeaderText = m_oResourceManger.GetResourceString("R5M_SELECTPANEL_1", "Name");
				Description.HeaderText = m_oResourceManger.GetResourceString("R5M_SELECTPANEL_2", "Description");
				Category.HeaderText = m_oResourceManger.GetResourceString("R5M_SELECTPANEL_3", "Category");
				PifFile.HeaderText = m_oResourceManger.GetResourceString("R5M_SELECTPANEL_4", "PIFDataFile");


				GUID.MappingName = 			    (string)m_oColumnNames[0];
				Name.MappingName = 			    (string)m_oColumnNames[1];
				Description.MappingName = 		(string)m_oColumnNames[2];
				Category.MappingName =			(string)m_oColumnNames[3];
				PifFile.MappingName = 	        (string)m_oColumnNames[4];


				RAMVDataGridActiveCellColumn[] oCol = {GUID,Name,Description,
															 Category,
															 PifFile};
				
				oTableStyle.GridColumnStyles.Add(oCol[0]);
				oTableStyle.GridColumnStyles.Add(oCol[1]);
				oTableStyle.GridColumnStyles.Add(oCol[2]);
				oTableStyle.GridColumnStyles.Add(oCol[3]);
				oTableStyle.GridColumnStyles.Add(oCol[4]);
				oTableStyle.RowHeadersVisible = false;
				oTableStyle.AllowSorting = false;	
				return oTableStyle;
			}
		}


		private DataTable CreateDataTable()
		{
			DataTable oTable = new DataTable( sTableName );
			DataColumn[] oColDataTable = new DataColumn[m_oColumnNames.Count] ;

			
			for (int i = 0; i < m_oColumnNames.Count; i++)
			{
				oColDataTable[i] = new DataColumn();
				oColDataTable[i].ColumnName 	= (string)m_oColumnNames[i];
				oColDataTable[i].AutoIncrement	= false;
				oColDataTable[i].ReadOnly 		= true;
				oColDataTable[i].Unique 		= false;
				oColDataTable[i].DataType 		= Type.GetType("System.String");
			}

			oTable.Columns.AddRange(oColDataTable);
			return oTable;
		}


		private void btnOpen_Click(object sender, System.EventArgs e)
		{
			if (((DataView) this.dgList.DataSource).Table.Rows.Count == 0 )
			{
				// With no rows the dialog stays open and no values are read (btnOpen carries no
				// DialogResult: under Mono it closes the modal form at once).
				DialogResult = DialogResult.None;
				return;
			}
			GetSelectedRecordValues();
			// Save the user settings.
			SaveScreenSettings();
			DialogResult = DialogResult.OK;
		}

        /// <summary>
        /// Store the Data from select dialog to Data Table
        /// </summary>
		private void GetSelectedRecordValues()  
		{
			// This reads the binding manager's current position, which is the grid's current row,
			// and takes the underlying DataRow.
			DataRow oDR    = ((DataRowView) this.dgList.BindingContext[dgList.DataSource, dgList.DataMember].Current).Row;
			m_sPanelID   = oDR[ "GUID" ].ToString();
			m_sPanelName = oDR[ "Name" ].ToString();
			m_sPifDataFile = oDR["PIFDataFile"].ToString();
		}

        /// <summary>
        /// Property to Load Data Table
        /// </summary>
		private DataTable TableData
		{
			get
			{
				CDatabaseManager oDatabase = CDatabaseManager.GetInstance();
				DataTable oTable = CreateDataTable();
				DataTable oPanelTable = oDatabase.GetDataTable( TableType.Account, ConditionType.Key, m_iPanelType.ToString()  );
				oPanelTable.TableName = sTableName;

				oTable.Rows.Clear();
				foreach( DataRow dr in oPanelTable.Rows)
				{
					DataRow newRow = oTable.NewRow();
					for ( int iCount = 0; iCount < m_oColumnNames.Count ; iCount++ )
					{
						string strColumn = (string)m_oColumnNames[iCount];
						// DBNull becomes an empty string, so every cell in the grid holds a
						// string.
						if ( dr[strColumn] != System.DBNull.Value )
						{
							if( strColumn == (string)m_oColumnNames[3] ) //"Category" field
							{
								// Only "U" is shown as Panel, and any other non-null value is
								// shown as Template. A null category becomes "" instead.
								if (dr[ strColumn ].ToString() == "U"  )
								{
									newRow[strColumn] = "Panel";
								}
								else
								{
									newRow[strColumn] = "Template";
								}
							}
							else
							{
								newRow[ strColumn ] = dr[ strColumn ];	
							}
						}
						else 
						{
							newRow[strColumn] = "";
						}
					}
					oTable.Rows.Add( newRow );
				}
				
				return oTable;
			}
		}


		public string PanelID
		{
			get 
			{
				return m_sPanelID;
			}
		}


		public string PanelName
		{
			get 
			{
				return m_sPanelName;
			}
		}


		public string PifDataFile
		{
			get 
			{
				return m_sPifDataFile;
			}
		}


		public int PanelType
		{
			set 
			{
				m_iPanelType = value;
			}
		}
		#endregion
		#region Private Member Methods
		/// <summary>
		/// Method to load the screen settings from the registry
		/// </summary>
		private void LoadScreenSettings()
		{
			// Could be parameterised. This is not fed in by client code. We maintain one key for the app.
			string sRegKey = "Software\\Ixdalin\\FSP_5000_RPS\\Settings\\PanelCompare"; 

			//Load the Column widths.
			for(int iWidth=0; iWidth < this.dgList.TableStyles[0].GridColumnStyles.Count; iWidth++)
			{
				// A missing value returns "-1" and keeps the style's width. int.Parse throws if
				// the stored text is not a number.
				int iColumnWidth = int.Parse( CGlobalSettings.ReadUserConfigRegKey(sRegKey, "Column"+iWidth.ToString(), "-1") );
				if(iColumnWidth != -1)
					this.dgList.TableStyles[0].GridColumnStyles[iWidth].Width = iColumnWidth;
			}
		}


		/// <summary>
		/// Method to save the screen settings to the registry
		/// </summary>
		private void SaveScreenSettings()
		{
			// Could be parameterised. This is not fed in by client code. We maintain one key for the app.
			string sRegKey = "Software\\Ixdalin\\FSP_5000_RPS\\Settings\\PanelCompare";

			//Store the column width.
			for(int iWidth=0; iWidth < this.dgList.TableStyles[0].GridColumnStyles.Count; iWidth++)
			{
				// Widths are written in column style order, Column0 to Column4, which is the order
				// LoadScreenSettings reads them back.
				CGlobalSettings.WriteUserConfigRegKey(sRegKey, "Column"+iWidth.ToString(), 
					this.dgList.TableStyles[0].GridColumnStyles[iWidth].Width.ToString());
			}
		}
		#endregion

		private void CSelectPanel_Load(object sender, System.EventArgs e)
		{
			// Brings the dialog to the front once it loads.
			this.Activate();
		}

		/// <summary>
		/// Assigns default widths to columns. Widths are read from the registry
		/// </summary>
		private void SetDefaultColumnWidth()
		{
			// LoadScreenSettings and SaveScreenSettings use this same key, so all three must stay
			// identical.
			string sRegKey = "Software\\Ixdalin\\FSP_5000_RPS\\Settings\\PanelCompare";
			//Read the present Column Widths.
			int col0 = Convert.ToInt32(CGlobalSettings.ReadUserConfigRegKey(sRegKey, "Column0", "0"));
			int col1 = Convert.ToInt32(CGlobalSettings.ReadUserConfigRegKey(sRegKey, "Column1", "0"));
			int col2 = Convert.ToInt32(CGlobalSettings.ReadUserConfigRegKey(sRegKey, "Column2", "0"));
			int col3 = Convert.ToInt32(CGlobalSettings.ReadUserConfigRegKey(sRegKey, "Column3", "0"));
			int col4 = Convert.ToInt32(CGlobalSettings.ReadUserConfigRegKey(sRegKey, "Column4", "0"));

			//If the column widths are not proper, then the panel widds is not set and its initializing loaded again.
			if(col0+col1+col2+col3+col4 < 500)
			{
				// A total under 500 counts as unset. With no saved values each read gives "0", so
				// the sum is 0. The defaults add up to 200+220+220+50+250 = 940, which is the
				// grid's designed width.
				CGlobalSettings.WriteUserConfigRegKey(sRegKey, "Column0", "200");
				CGlobalSettings.WriteUserConfigRegKey(sRegKey, "Column1", "220");
				CGlobalSettings.WriteUserConfigRegKey(sRegKey, "Column2", "220");
				CGlobalSettings.WriteUserConfigRegKey(sRegKey, "Column3", "50");
				CGlobalSettings.WriteUserConfigRegKey(sRegKey, "Column4", "250");
			}
		}

	} //class
}
