/*
 * Shows a read-only grid of history entries for one panel, chosen through the PanelID and
 * PanelName setters, which must be set before DisplayDialog is called. DisplayDialog sets the
 * icon, texts and help keyword, then builds the grid from the shared CHistoryList instance. It
 * filters that list for this panel, wraps its table in a DataView, and puts the list's earlier
 * filter back. Column widths are read from per-user settings before the dialog is shown and
 * written back after it closes, keyed by column position in the grid's single table style.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BRATEZA.DataStorage;
using BRATEZA.RAMVControls;

namespace BRATEZA
{
	/// <summary>
	/// Summary description for CUnitHistory.
	/// </summary>
	public class CUnitHistory : System.Windows.Forms.Form
	{
        private BRATEZA.RAMVControls.RAMVDataGrid dgList;
        private System.Windows.Forms.Button btnDone;
		private System.ComponentModel.Container components = null;

		private CResourceManger m_oResourceManger;
        /// <summary>
        /// Both stay empty unless the setters run, and InitalizeDialog passes them to the filter as
        /// they are.
        /// </summary>
        private string m_sPanelID = "";
        private string m_sPanelName = "";

		public CUnitHistory()
		{
            //
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_oResourceManger = CResourceManger.GetInstance();

            BRATEZA.UTIL.CAccessibilityControl oAccId = new BRATEZA.UTIL.CAccessibilityControl();
            oAccId.UpdateAccessibilityNames(this);				
		}

		/// <summary>
		/// ShowDialog blocks until the dialog closes, so SaveScreenSettings stores the widths the
		/// user left, not the loaded ones.
		/// </summary>
		public void DisplayDialog()
		{
			Icon = RAMV.GlobalSettings.CGlobalSettings.GetProjectIcon();
			InitalizeScreenText();
			InitalizeDialog();
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			RAMV.GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpKeyword(this, "");
			RAMV.GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpNavigator(this, HelpNavigator.Topic);
			RAMV.GlobalSettings.CGlobalSettings.RAMVHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_33","Viewing Panel History"));
			// Overrides the designer's false, so the dialog gets its own taskbar entry.
			this.ShowInTaskbar = true;
			ShowDialog(this.Parent);
			SaveScreenSettings();
		}

		public void InitalizeScreenText()
		{
            this.Text = m_oResourceManger.GetResourceString("R5M_UNITHISTORY_1", "UnitHistory");
            btnDone.Text = m_oResourceManger.GetResourceString("R5M_UNITHISTORY_2", "&Done");
		}

        private void InitalizeDialog()
        {
            CHistoryList Histories = CHistoryList.GetInstance();
            // The table style must be in place before LoadScreenSettings, which reads
            // TableStyles[0].
            this.dgList.TableStyles.Clear();
            this.dgList.TableStyles.Add(Histories.TableStyle);
            LoadScreenSettings();
            CFilterData oData = new CFilterData();
            oData.PanelGUID = m_sPanelID;
            oData.PanelName = m_sPanelName;
            // The list is the main window's History list too: its own filter is put back.
            CFilterData oListData = Histories.FilterData;
            // FilterData is read before this call so the old filter can be restored afterwards.
            Histories.Filter(oData);
            DataView dv = new DataView(Histories.TableData);
            Histories.Filter(oListData);
            // The grid can't add, edit or delete rows through this view.
            dv.AllowNew =false;
            dv.AllowEdit = false;
            dv.AllowDelete = false;
            dgList.SetDataBinding(dv, "");
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.dgList = new BRATEZA.RAMVControls.RAMVDataGrid();
            this.btnDone = new System.Windows.Forms.Button();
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
            this.dgList.Location = new System.Drawing.Point(8, 16);
            this.dgList.Name = "dgList";
            this.dgList.Size = new System.Drawing.Size(496, 294);
            this.dgList.TabIndex = 5;
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDone.Location = new System.Drawing.Point(416, 320);
            this.btnDone.Name = "btnDone";
            this.btnDone.TabIndex = 6;
            this.btnDone.Text = "&Done";
            // 
            // CUnitHistory
            // 
            this.AcceptButton = this.btnDone;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnDone;
            this.ClientSize = new System.Drawing.Size(504, 349);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.dgList);
            this.MinimizeBox = false;
            this.Name = "CUnitHistory";
            this.ShowInTaskbar = false;
            this.Text = "UnitHistory";
            this.Resize += new System.EventHandler(this.CUnitHistory_Resize);
            this.Load += new System.EventHandler(this.CUnitHistory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgList)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        private void CUnitHistory_Resize(object sender, EventArgs e)
        {
            dgList.SetLastColumnMaxSize(false);
        }

        /// <summary>
        /// Write-only and read only once, in InitalizeDialog, so changes after DisplayDialog has no
        /// effect on the shown rows.
        /// </summary>
        public string PanelID
        {
            set
            {
                m_sPanelID = value;
            }
        }
        public string PanelName
        {
            set
            {
                m_sPanelName = value;
            }
        }

        /// <summary>
        /// Closing ends the ShowDialog call, so DisplayDialog then saves the column widths.
        /// </summary>
        public void DestroyDialog()
        {
            Close();
        }

        private void LoadScreenSettings()
        {
            
            string sSubBranch = @"Software\Ixdalin\FSP_5000_RPS\Settings\UnitHistory";

            for (int i = 0; i < this.dgList.TableStyles[0].GridColumnStyles.Count; i++)
            {
                // A missing value comes back as "-1" and is skipped, and int.Parse throws on a
                // stored value that isn't a number. For example, Column2 stored as "120" over a
                // style width of 80 sets 120, but a column whose width is 0 stays 0.
                int sWidth = int.Parse(RAMV.GlobalSettings.CGlobalSettings.ReadUserConfigRegKey(sSubBranch, "Column" + i.ToString(), "-1"));
                if (sWidth != -1)
                {
                    if (this.dgList.TableStyles[0].GridColumnStyles[i].Width != 0)
                    {
                        this.dgList.TableStyles[0].GridColumnStyles[i].Width = sWidth;
                    }
                }
            }            
        }

        private void SaveScreenSettings()
        {
            string sSubBranch = @"Software\Ixdalin\FSP_5000_RPS\Settings\UnitHistory";

            for (int i = 0; i < this.dgList.TableStyles[0].GridColumnStyles.Count; i++)
            {
                // Every column is written, including those of width 0, under Column0, Column1 and
                // so on.
                RAMV.GlobalSettings.CGlobalSettings.WriteUserConfigRegKey(sSubBranch, "Column" + i.ToString(), this.dgList.TableStyles[0].GridColumnStyles[i].Width.ToString());
            }
            
        }

		private void CUnitHistory_Load(object sender, System.EventArgs e)
		{
			// Brings the dialog to the front as it first appears.
			this.Activate();
		}
	}
}
