/*
 * Provides the dialog for viewing, creating and editing one panel account record, with a subclass
 * that does the same for templates. The caller hands in a CAccountData through Data or
 * DisplayDialog, and the base dialog calls InitalizeScreenText, PopulateScreenWithData and
 * UpdateScreenAccess to fill the fields and set which ones can be changed. AllowDataEdit switches
 * between view and edit mode and retitles the window. On Ok in edit mode, the fields are checked
 * and copied back into the same CAccountData, which is marked Dirty. Cancel clears Dirty instead.
 * The subclass changes only the title and the table used for the duplicate-name check.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using RAMV.GlobalSettings;

namespace BRATEZA
{
    /// <summary>
    /// The record dialog of a panel configuration: name, panel type, account ID, description,
    /// contact and address. New records take a unique name and a panel type.
    /// </summary>
    public class CPanelDataView : CBaseDataViewDialog
    {
        /// <summary>
        /// Protected so the template subclass can read its own title resource through it.
        /// </summary>
        protected CResourceManger m_oResourceManger;
        /// <summary>
        /// The record shown; Ok writes the edited values into this same object instead of a copy.
        /// </summary>
        private CAccountData m_oAccountData;
        /// <summary>
        /// Edit mode when true, view mode when false; change it through AllowDataEdit so the title
        /// and field access follow.
        /// </summary>
        private bool m_bAllowDataEdit;
        private TextBox txtName, txtAccountID, txtDescription, txtContact, txtAddress;
        private ComboBox cmbPanelType;
        private CheckBox chkAutoOpen;
        private Button btnOk, btnCancel, btnEdit;
        private Label lblName, lblPanelType, lblAccountID, lblDescription, lblContact, lblAddress;

        public CPanelDataView()
        {
            m_oResourceManger = CResourceManger.GetInstance();
            InitializeComponent();
        }

        /// <summary>Shows the "open after creation" check box.</summary>
        public bool EnableAutoOpen
        {
            // The box starts hidden, so callers must set this for it to appear at all.
            get { return chkAutoOpen.Visible; }
            set { chkAutoOpen.Visible = value; }
        }

        /// <summary>Whether the configuration is to be opened once created.</summary>
        public bool AutoOpen
        {
            // A hidden box counts as unchecked, even if its Checked state is true.
            get { return chkAutoOpen.Visible && chkAutoOpen.Checked; }
        }

        /// <summary>Whether the Edit button may switch a viewed record to editing.</summary>
        public bool EditAllowed { get; set; } = true;

        /// <summary>Category the name is checked against: 'U' panels, 'T' templates.</summary>
        protected virtual TableType DuplicateTable
        {
            // Overridden by CTemplateDataView so template names are checked only against
            // templates.
            get { return TableType.PanelAccount; }
        }

        protected virtual string TitleText
        {
            get { return m_oResourceManger.GetResourceString("R5M_PANELDATAVIEW_1", "Panel Data View"); }
        }

        /// <summary>
        /// Lays out six label/field rows 30 pixels apart, e.g. row 2 (Account ID) puts its label at
        /// y 75 and its field at y 72, and places the check box and buttons below the last row (y
        /// 162). Ok has no DialogResult of its own, so the form stays open until btnOk_Click sets
        /// one; a failed check leaves the dialog up.
        /// </summary>
        private void InitializeComponent()
        {
            lblName = new Label(); lblPanelType = new Label(); lblAccountID = new Label();
            lblDescription = new Label(); lblContact = new Label(); lblAddress = new Label();
            txtName = new TextBox { Name = "txtName" };
            cmbPanelType = new ComboBox { Name = "cmbPanelType", DropDownStyle = ComboBoxStyle.DropDownList };
            txtAccountID = new TextBox { Name = "txtAccountID" };
            txtDescription = new TextBox { Name = "txtDescription" };
            txtContact = new TextBox { Name = "txtContact" };
            txtAddress = new TextBox { Name = "txtAddress" };
            Label[] oLabels = { lblName, lblPanelType, lblAccountID, lblDescription, lblContact, lblAddress };
            Control[] oFields = { txtName, cmbPanelType, txtAccountID, txtDescription, txtContact, txtAddress };
            for (int i = 0; i < oLabels.Length; i++)
            {
                oLabels[i].SetBounds(12, 15 + i * 30, 110, 20);
                oFields[i].SetBounds(130, 12 + i * 30, 250, 20);
                Controls.Add(oLabels[i]);
                Controls.Add(oFields[i]);
            }
            chkAutoOpen = new CheckBox { Name = "chkAutoOpen", Visible = false };
            chkAutoOpen.SetBounds(130, 195, 250, 20);
            btnOk = new Button { Name = "btnOk" };
            btnCancel = new Button { Name = "btnCancel", DialogResult = DialogResult.Cancel };
            btnEdit = new Button { Name = "btnEdit" };
            btnEdit.SetBounds(130, 225, 80, 25);
            btnOk.SetBounds(215, 225, 80, 25);
            btnCancel.SetBounds(300, 225, 80, 25);
            btnOk.Click += btnOk_Click;
            btnCancel.Click += btnCancel_Click;
            btnEdit.Click += btnEdit_Click;
            Controls.AddRange(new Control[] { chkAutoOpen, btnEdit, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(395, 262);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        protected override void InitalizeScreenText()
        {
            lblName.Text = m_oResourceManger.GetResourceString("R5M_PANELDATAVIEW_2", "&Name *");
            lblPanelType.Text = m_oResourceManger.GetResourceString("R5M_PANELDATAVIEW_3", "Panel &Type *");
            lblAccountID.Text = m_oResourceManger.GetResourceString("R5M_PANELDATAVIEW_4", "&Account ID");
            lblDescription.Text = m_oResourceManger.GetResourceString("R5M_PANELDATAVIEW_5", "&Description");
            lblContact.Text = m_oResourceManger.GetResourceString("R5M_PANELDATAVIEW_6", "&Contact");
            lblAddress.Text = m_oResourceManger.GetResourceString("R5M_PANELDATAVIEW_7", "Add&ress");
            chkAutoOpen.Text = m_oResourceManger.GetResourceString("R5M_PANELDATAVIEW_40", "&Open after creation");
            btnOk.Text = m_oResourceManger.GetResourceString("R5M_COMMON_1", "Ok");
            btnCancel.Text = m_oResourceManger.GetResourceString("R5M_COMMON_2", "&Cancel");
            btnEdit.Text = m_oResourceManger.GetResourceString("R5M_COMMON_8", "&Edit");
            // Cleared first so that calling this again does not list each panel type twice.
            cmbPanelType.Items.Clear();
            // With no panel type rows the list stays empty, and Ok in edit mode then reports
            // missing required fields.
            if (CDatabaseManager.DataRowCollection != null)
            {
                foreach (DataRow oRow in CDatabaseManager.DataRowCollection)
                {
                    // Convert.ToInt16 throws if a PanelTypeID does not fit in a short.
                    cmbPanelType.Items.Add(new PanelTypeItem(Convert.ToInt16(oRow["PanelTypeID"]), oRow["PanelTypeName"].ToString()));
                }
            }
        }

        /// <summary>
        /// Shows the dialog; with bInit false the fields keep what Data put there.
        /// </summary>
        public void DisplayDialog(bool bInit, CAccountData oAccountData)
        {
            // Data is set before the base display runs, so PopulateScreenWithData sees this
            // record.
            Data = oAccountData;
            DisplayDialog();
        }

        public override void DisplayDialog()
        {
            Icon = CGlobalSettings.GetProjectIcon();
            base.DisplayDialog();
        }

        protected override void PopulateScreenWithData()
        {
            // With no record the fields keep whatever they held.
            if (m_oAccountData == null)
            {
                return;
            }
            txtName.Text = m_oAccountData.Name;
            txtAccountID.Text = m_oAccountData.AccountID;
            txtDescription.Text = m_oAccountData.Description;
            txtContact.Text = m_oAccountData.Contact;
            txtAddress.Text = m_oAccountData.Address;
            // No break, so if several items share the ID the last one stays selected.
            foreach (PanelTypeItem oItem in cmbPanelType.Items)
            {
                if (oItem.PanelTypeID == m_oAccountData.PanelType)
                {
                    cmbPanelType.SelectedItem = oItem;
                }
            }
            // An unknown or unset panel type falls back to the first listed type.
            if (cmbPanelType.SelectedIndex < 0 && cmbPanelType.Items.Count > 0)
            {
                cmbPanelType.SelectedIndex = 0;
            }
        }

        protected override void UpdateScreenAccess()
        {
            txtName.ReadOnly = !m_bAllowDataEdit;
            txtAccountID.ReadOnly = !m_bAllowDataEdit;
            txtDescription.ReadOnly = !m_bAllowDataEdit;
            txtContact.ReadOnly = !m_bAllowDataEdit;
            txtAddress.ReadOnly = !m_bAllowDataEdit;
            // The panel type can be changed only while editing a record with no GUID yet;
            // CAccountList.New assigns the GUID when it stores a record, so stored records keep
            // their type.
            cmbPanelType.Enabled = m_bAllowDataEdit && m_oAccountData != null && string.IsNullOrEmpty(m_oAccountData.GUID);
            // Edit is offered only in view mode, and only when EditAllowed is true.
            btnEdit.Enabled = !m_bAllowDataEdit && EditAllowed;
        }

        public override bool AllowDataEdit
        {
            get { return m_bAllowDataEdit; }
            set
            {
                m_bAllowDataEdit = value;
                // E.g. the panel dialog in edit mode is titled "Panel Data View - Edit".
                Text = TitleText + " - " + (value ? m_oResourceManger.GetResourceString("R5M_COMMON_16", "Edit") : m_oResourceManger.GetResourceString("R5M_COMMON_15", "View"));
                UpdateScreenAccess();
            }
        }

        public override object Data
        {
            get { return m_oAccountData; }
            // A value that is not a CAccountData throws InvalidCastException; null is accepted.
            set { m_oAccountData = (CAccountData)value; }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            AllowDataEdit = true;
            txtName.Select();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Tells the caller nothing was changed; the form closes through the button's
            // DialogResult.Cancel.
            if (m_oAccountData != null)
            {
                m_oAccountData.Dirty = false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // In view mode Ok just closes, leaving the record untouched.
            if (!m_bAllowDataEdit)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            string sName = txtName.Text.Trim();
            // Name and panel type are the two fields marked with * as required.
            if (sName == "" || cmbPanelType.SelectedItem == null)
            {
                CErrorLog.GetInstance().ShowMessage(new ExceptionHandler.RAMVGeneralException(m_oResourceManger.GetResourceString("R5M_EXCEPTION_5", "All the required fields are not entered.")));
                return;
            }
            // Only checked when the name differs from the stored one (case-sensitive), so saving
            // an unchanged name never counts as a duplicate; a false result from
            // CheckDuplicateRecord is treated as a duplicate.
            if (sName != m_oAccountData.Name && !CDatabaseManager.GetInstance().CheckDuplicateRecord(DuplicateTable, sName))
            {
                CErrorLog.GetInstance().ShowMessage(new ExceptionHandler.RAMVGeneralException(m_oResourceManger.GetResourceString("R5M_EXCEPTION_6", "Duplicate entry. The record you are trying to add is already existing.")));
                return;
            }
            PanelTypeItem oType = (PanelTypeItem)cmbPanelType.SelectedItem;
            m_oAccountData.Name = sName;
            m_oAccountData.PanelType = oType.PanelTypeID;
            m_oAccountData.Type = oType.Name;
            m_oAccountData.AccountID = txtAccountID.Text;
            m_oAccountData.Description = txtDescription.Text;
            m_oAccountData.Contact = txtContact.Text;
            m_oAccountData.Address = txtAddress.Text;
            // Dirty tells the caller the record holds edits to store.
            m_oAccountData.Dirty = true;
            DialogResult = DialogResult.OK;
        }

        private class PanelTypeItem
        {
            public readonly short PanelTypeID;
            public readonly string Name;

            public PanelTypeItem(short iPanelTypeID, string sName)
            {
                PanelTypeID = iPanelTypeID;
                Name = sName;
            }

            /// <summary>
            /// The combo box shows each item by this text.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }
    }

    /// <summary>
    /// The record dialog of a template: the panel dialog, checked against the templates.
    /// </summary>
    public class CTemplateDataView : CPanelDataView
    {
        protected override TableType DuplicateTable
        {
            get { return TableType.TemplateAccount; }
        }

        protected override string TitleText
        {
            get { return m_oResourceManger.GetResourceString("R5M_TEMPLATEDATAVIEW_1", "Template Data View"); }
        }
    }
}
