/*
 * Defines a fixed-border dialog that stays out of the taskbar; its constructor builds five
 * buttons, a panel holding a data grid and a group box holding a combo box, with sizes, positions
 * and texts taken from the form's resource file by name.
 */
using System.ComponentModel;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace AppResources
{
  /// <summary>
  /// Summary description for FTypeMappingDlg.
  /// </summary>
  public class FTypeMappingDlg : Form
  {
    private Button m_obtn_help;
    private Button m_obtn_cancel;
    private Button m_obtn_ok;
    private Button m_obtn_ResetAll;
    private Button m_obtn_security;
    private Panel m_opnl_Panel;
    /// <summary>
    /// Sorting is off, and the selection colour equals the window colour, so selected cells look
    /// unselected.
    /// </summary>
    private DataGrid m_odg_FTypeMapping;
    private GroupBox m_ogrp_FType;
    /// <summary>
    /// Set to DropDownList, so only listed items can be chosen and no text can be typed.
    /// </summary>
    private ComboBox m_ocmb_FType;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public FTypeMappingDlg()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        // InitializeComponent never assigns components, so it stays null here unless set
        // elsewhere.
        if (components != null) 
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTypeMappingDlg));
      this.m_obtn_help = new System.Windows.Forms.Button();
      this.m_obtn_cancel = new System.Windows.Forms.Button();
      this.m_obtn_ok = new System.Windows.Forms.Button();
      this.m_obtn_ResetAll = new System.Windows.Forms.Button();
      this.m_obtn_security = new System.Windows.Forms.Button();
      this.m_opnl_Panel = new System.Windows.Forms.Panel();
      this.m_odg_FTypeMapping = new System.Windows.Forms.DataGrid();
      this.m_ogrp_FType = new System.Windows.Forms.GroupBox();
      this.m_ocmb_FType = new System.Windows.Forms.ComboBox();
      this.m_opnl_Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_odg_FTypeMapping)).BeginInit();
      this.m_ogrp_FType.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_obtn_help
      // 
      resources.ApplyResources(this.m_obtn_help, "m_obtn_help");
      this.m_obtn_help.Name = "m_obtn_help";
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
      // m_obtn_ResetAll
      // 
      resources.ApplyResources(this.m_obtn_ResetAll, "m_obtn_ResetAll");
      this.m_obtn_ResetAll.Name = "m_obtn_ResetAll";
      // 
      // m_obtn_security
      // 
      resources.ApplyResources(this.m_obtn_security, "m_obtn_security");
      this.m_obtn_security.Name = "m_obtn_security";
      // 
      // m_opnl_Panel
      // 
      resources.ApplyResources(this.m_opnl_Panel, "m_opnl_Panel");
      this.m_opnl_Panel.Controls.Add(this.m_odg_FTypeMapping);
      this.m_opnl_Panel.Name = "m_opnl_Panel";
      // 
      // m_odg_FTypeMapping
      // 
      this.m_odg_FTypeMapping.AllowSorting = false;
      this.m_odg_FTypeMapping.BackColor = System.Drawing.SystemColors.Control;
      this.m_odg_FTypeMapping.BackgroundColor = System.Drawing.SystemColors.Window;
      this.m_odg_FTypeMapping.CaptionVisible = false;
      this.m_odg_FTypeMapping.DataMember = "";
      resources.ApplyResources(this.m_odg_FTypeMapping, "m_odg_FTypeMapping");
      this.m_odg_FTypeMapping.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.m_odg_FTypeMapping.Name = "m_odg_FTypeMapping";
      this.m_odg_FTypeMapping.SelectionBackColor = System.Drawing.SystemColors.Window;
      // 
      // m_ogrp_FType
      // 
      this.m_ogrp_FType.Controls.Add(this.m_ocmb_FType);
      resources.ApplyResources(this.m_ogrp_FType, "m_ogrp_FType");
      this.m_ogrp_FType.Name = "m_ogrp_FType";
      this.m_ogrp_FType.TabStop = false;
      // 
      // m_ocmb_FType
      // 
      this.m_ocmb_FType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.m_ocmb_FType, "m_ocmb_FType");
      this.m_ocmb_FType.Name = "m_ocmb_FType";
      // 
      // FTypeMappingDlg
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.m_ogrp_FType);
      this.Controls.Add(this.m_opnl_Panel);
      this.Controls.Add(this.m_obtn_security);
      this.Controls.Add(this.m_obtn_ResetAll);
      this.Controls.Add(this.m_obtn_help);
      this.Controls.Add(this.m_obtn_cancel);
      this.Controls.Add(this.m_obtn_ok);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "FTypeMappingDlg";
      this.ShowInTaskbar = false;
      this.m_opnl_Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.m_odg_FTypeMapping)).EndInit();
      this.m_ogrp_FType.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
