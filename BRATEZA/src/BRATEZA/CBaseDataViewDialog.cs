using System;
using System.Windows.Forms;
using BRATEZA.DataStorage;

namespace BRATEZA
{
    /// <summary>
    /// Base of the record dialogs the lists open for New and View (operator, time window,
    /// history, activity, panel and template). The caller sets OperatorData, Data and
    /// AllowDataEdit, calls DisplayDialog and then reads Data back.
    /// </summary>
    public class CBaseDataViewDialog : Form
    {
        /// <summary>The operator who opened the dialog.</summary>
        protected COperatorData m_oLoggedInOperatorData;

        public CBaseDataViewDialog()
        {
        }

        public COperatorData OperatorData
        {
            get { return m_oLoggedInOperatorData; }
            set { m_oLoggedInOperatorData = value; }
        }

        /// <summary>The record shown by the dialog.</summary>
        public virtual object Data { get; set; }

        /// <summary>Whether the fields can be changed (New/Edit) or only read (View).</summary>
        public virtual bool AllowDataEdit { get; set; }

        /// <summary>Shows the dialog modally.</summary>
        public virtual void DisplayDialog()
        {
            InitalizeScreenText();
            PopulateScreenWithData();
            UpdateScreenAccess();
            ShowDialog(this.Parent);
        }

        public virtual void DestroyDialog()
        {
            Close();
        }

        protected virtual void InitalizeScreenText()
        {
        }

        protected virtual void PopulateScreenWithData()
        {
        }

        protected virtual void UpdateScreenAccess()
        {
        }

        /// <summary>
        /// The display name of a panel type. No alias table is kept (CGlobalSettings reads
        /// Alias.xml only to check it), so the type name itself is shown.
        /// </summary>
        protected static string GetAliasNameForPanel(string sPanelType)
        {
            return sPanelType;
        }
    }
}
