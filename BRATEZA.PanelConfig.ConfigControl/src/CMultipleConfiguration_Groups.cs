/*
 * Shows every sub node named "Zone" under a panel's groups admin node in one grid, so the number,
 * Daymode, alarm verification switch, verification time and label of all of them can be edited at
 * once and written back on OK. The constructor resolves the admin node. Load first configures the
 * columns, then fills the rows, and only then wires the grid events, so filling the grid does not
 * run the edit handlers. Each row is registered with a CExtendedGUIPropertyStoreForGroups, which
 * the cell handlers notify as values change and which validates, applies or discards the edits
 * when OK or Cancel ends the dialog. Hidden columns carry each row's node and an edited flag, and
 * the two check box columns hold the strings "ST_YES" and "ST_NO" rather than booleans.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelGUI;
using BRATEZA.UTIL;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using Ixdalin.BT.RPS.Domain;

namespace BRATEZA.PanelConfig.ConfigControl
{
    /// <summary>
    /// The class is not partial, so m_oEnv, m_oPanelView and m_oHelperClass used below come from
    /// CGeneralForm.
    /// </summary>
    public class CMultipleConfiguration_Groups : CGeneralForm
    {
        /// <summary>
        /// Groups admin node: its sub nodes named "Zone" become the grid rows, and after a
        /// successful OK its children are sorted again.
        /// </summary>
        private IConfigurationNode m_oGroupNode = null;
        private CMagicPanelSpecificHelperClass m_oSpecificHelperClass = null;
        /// <summary>
        /// Turns the stored keys "ST_YES" and "ST_NO" into the display texts of the header context
        /// menu items.
        /// </summary>
        private ISiTypeTranslator m_oEnumList = null;
        /// <summary>
        /// Turns a chosen menu display text back into the stored key before it is written into the
        /// check box cells.
        /// </summary>
        private CEnumsTranslater m_oEnumTrans = null;
        /// <summary>
        /// Hidden column, created in InitializeDatagrid; its cell in each row holds the
        /// IConfigurationNode that the row edits.
        /// </summary>
        private DataGridViewTextBoxColumn m_oNodesColumn = null;
        /// <summary>
        /// Hidden check box column; each row starts false, and the value-changed handler sets it
        /// true on the first change in that row.
        /// </summary>
        private DataGridViewCheckBoxColumn m_oIsRowEditedColumn = null;
        /// <summary>
        /// Receives every row's node and cells, is told of each relevant cell change, and on OK
        /// reports errors, tells whether display names or properties need writing, and writes them.
        /// </summary>
        private CExtendedGUIPropertyStoreForGroups m_oExtendedGUIPropertyStore = null;
        /// <summary>
        /// Created anew on each OK click, so errors from an earlier attempt are not carried over.
        /// </summary>
        private CCombinedErrorDialog m_oCombErrorDialog = null;
        /// <summary>The addition object of the editor (it sorts the groups again after an edit).</summary>
        private CAddition m_oAdition => (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
        /// <summary>
        /// Maps each cell's tag text, such as "Column 3 x Row 0", to that cell for all rows; the
        /// same list is handed to the property store with every row.
        /// </summary>
        private SortedList m_oControlList = null;
        /// <summary>
        /// Cell value captured when a user edit begins; only the group number handling reads it, to
        /// find the rows that still hold the old number.
        /// </summary>
        private object m_iPreviousValue;
        private IContainer components = null;
        private GroupBox m_ogrp_Properties;
        private DataGridView m_odg_Properties;
        private Button m_obtn_Cancel;
        private Button m_obtn_Ok;
        private DataGridViewTextBoxColumn m_oDisplayNameColumn;
        private DataGridViewTextBoxColumn m_oGroupNumber;
        private DataGridViewCheckBoxColumn m_oDaymodeColumn;
        private DataGridViewCheckBoxColumn m_oEnableAlarmVerificationColumn;
        private DataGridViewTextBoxColumn m_oAlarmVerificationTime;
        private DataGridViewTextBoxColumn m_olabel;
        /// <summary>
        /// Fetched from the environment on every access; supplies the SiNumber and Label keys used
        /// for the row cell maps and the sort.
        /// </summary>
        CCommonlyUsedResources CommonResources
        {
            get
            {
               return CCommonlyUsedResources.GetInstance(m_oEnv);
            }
        }

        /// <summary>
        /// Resolves which admin node to edit and prepares the helpers; the grid itself is filled
        /// later, in Load.
        /// </summary>
        public CMultipleConfiguration_Groups(IEnvironment oEnv, IConfigurationNode oElement): base(oEnv)
        {
            InitializeComponent();

            IConfigurationNode oTempNode = oElement;

            // A node named exactly "Zones_Admin" is used directly; from any other node the
            // enclosing "PANEL" node is looked up, cast to CTreeNodePanel, and its GroupsAdminNode
            // used instead.
            if (oTempNode.GetNodeName() != "Zones_Admin")
            {
                CTreeNodePanel oPanelNode = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oTempNode, "PANEL", true);
                oTempNode = oPanelNode.GroupsAdminNode;
            }

            m_oControlList = new SortedList();
            m_oEnumList = m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes) as ISiTypeTranslator;
            m_oEnumTrans = new CEnumsTranslater(m_oEnv);
            m_oSpecificHelperClass = CMagicPanelSpecificHelperClass.Instance;
            m_oGroupNode = oTempNode;
            // The property store must exist before Load, because PopulateDatagrid registers every
            // row with it.
            m_oExtendedGUIPropertyStore = new CExtendedGUIPropertyStoreForGroups(m_oEnv, m_oSpecificHelperClass);
        }

        private void CMultipleConfiguration_Groups_Load(object sender, EventArgs e)
        {
            this.Text = m_oEnv.m_sGeneralCaption;
            Icon = m_oPanelView.Icon;
            // Columns must be configured before PopulateDatagrid, which reads each column's
            // DataPropertyName to decide what goes into each cell.
            InitializeDatagrid();
            PopulateDatagrid();
            m_obtn_Cancel.Text = m_oEnv.GetResource(90003);
            m_obtn_Ok.Text = m_oEnv.GetResource(90004);
            // Handlers are attached only after the rows are filled; the OK click, Load and
            // FormClosing handlers are attached in InitializeComponent instead.
            m_obtn_Cancel.Click += new EventHandler(m_obtn_Cancel_Click);
            m_odg_Properties.CellBeginEdit += new DataGridViewCellCancelEventHandler(m_odg_Properties_CellBeginEdit);
            m_odg_Properties.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(m_odg_Properties_ColumnHeaderMouseClick);
            m_odg_Properties.CellValueChanged += new DataGridViewCellEventHandler(m_odg_Properties_CellValueChanged);
            m_odg_Properties.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(m_odg_Properties_EditingControlShowing);
            m_odg_Properties.CurrentCellDirtyStateChanged += new EventHandler(m_odg_Properties_CurrentCellDirtyStateChanged);
        }

        /// <summary>
        /// For the two check box columns a click only marks the cell dirty; committing at once
        /// makes CellValueChanged fire immediately, so dependent cells are locked or unlocked while
        /// the box still has focus.
        /// </summary>
        private void m_odg_Properties_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (m_odg_Properties.CurrentCell != null)
            {
                if (m_odg_Properties.CurrentCell.ColumnIndex == m_oDaymodeColumn.Index
                 || m_odg_Properties.CurrentCell.ColumnIndex == m_oEnableAlarmVerificationColumn.Index)
                {
                    m_odg_Properties.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }

        private void m_odg_Properties_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Header cells report index -1 and are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                m_iPreviousValue = m_odg_Properties[e.ColumnIndex, e.RowIndex].Value;
            }
        }

        /// <summary>
        /// For text box editors, typing is filtered through oTextBox_KeyPress and the editor's
        /// right-click menu is replaced by an empty ContextMenu. Any exception here is caught and
        /// ignored, so the cell still opens.
        /// </summary>
        private void m_odg_Properties_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                TextBox oTextBox = e.Control as TextBox;
                if (oTextBox != null)
                {
                    oTextBox.KeyPress += new KeyPressEventHandler(oTextBox_KeyPress);
                    oTextBox.ContextMenu = new ContextMenu();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Closing without OK makes FormClosing discard the pending edits through CancelProcessing.
        /// </summary>
        private void m_obtn_Cancel_Click(object sender, EventArgs e)
        {
           Close();
        }

        /// <summary>
        /// Validates all rows and keeps the dialog open if an error was reported; otherwise it
        /// writes the changes, refreshes display names when needed, re-sorts the groups and closes.
        /// </summary>
        private void m_obtn_Ok_Click(object sender, EventArgs e)
        {
            m_oCombErrorDialog = new CCombinedErrorDialog(m_oEnv);

            // OkProcessing fills the error dialog; ErrorsDefined then decides whether the edits
            // may be applied.
            m_oExtendedGUIPropertyStore.OkProcessing(m_oCombErrorDialog, true);
            
            if (m_oCombErrorDialog.ErrorsDefined())
            {
                m_oCombErrorDialog.ShowDialog();
                // None keeps the modal form open, so the user can correct the cells after reading
                // the errors.
                DialogResult = DialogResult.None;
            }
            else
            {
                // OK is set only without errors: under Mono it closes a modal form at once.
                DialogResult = DialogResult.OK;
            }

            if (DialogResult == DialogResult.OK)
            {
                if (m_oExtendedGUIPropertyStore.UpdateDisplayName)
                {
                    TreeView treeView1 = (TreeView)m_oEnv.GetObject(CEnvironmentClassKeys.TreeViewKey);
                    try
                    {
                        // The environment flags pair BeginUpdate with EndUpdate: only a caller
                        // that finds CallBeginUpdate set begins the update and swaps the flags,
                        // and the finally block calls EndUpdate whenever CallEndUpdate is set,
                        // even if renaming throws, then restores both flags.
                        if (m_oEnv.CallBeginUpdate)
                        {
                            treeView1.BeginUpdate();
                            m_oEnv.CallBeginUpdate = false;
                            m_oEnv.CallEndUpdate = true;
                        }
                        m_oExtendedGUIPropertyStore.UpdateDisplayNames();
                    }
                    catch (Exception ex)
                    {
                        // A failure while renaming is logged and shown but does not stop the
                        // property update and sort below.
                        CExceptionLogger.WriteException(this.ToString(), ex, true);
                        CMessageBox.Show(ex.Message, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    finally
                    {
                        if (m_oEnv.CallEndUpdate)
                        {
                            treeView1.EndUpdate();
                            m_oEnv.CallEndUpdate = false;
                            m_oEnv.CallBeginUpdate = true;
                        }
                    }
                }

                // Values are written and the configuration marked as changed only when some
                // property changed, so an OK without edits leaves the changed flag as it was.
                if (m_oExtendedGUIPropertyStore.AtleastOnePropertyUpdated)
                {
                    m_oExtendedGUIPropertyStore.UpdateProperties();
                    m_oEnv.m_bConfigFileChanged = true;
                }
                // The sort on the group node with the SiNumber key runs on every successful OK,
                // whether or not anything changed.
                m_oAdition.SortNodes(m_oGroupNode, false, CommonResources.SiNumber, false, false, "PANELMODULES");
                Close();
            }
        }

        /// <summary>
        /// Any close that did not end with DialogResult.OK, such as Cancel or the window's close
        /// box, rolls back the store's pending changes.
        /// </summary>
        private void CMultipleConfiguration_Groups_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK && m_oExtendedGUIPropertyStore != null)
            {
                m_oExtendedGUIPropertyStore.CancelProcessing(true);
            }
        }

        /// <summary>
        /// Column indices 1 and 4 are the group number and verification time columns in the order
        /// set by InitializeComponent; there only characters that char.IsNumber accepts and
        /// Backspace pass, and every other key is marked handled and dropped.
        /// </summary>
        private void oTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (m_odg_Properties.CurrentCell.ColumnIndex == 1 || m_odg_Properties.CurrentCell.ColumnIndex == 4)
            {
                if (!char.IsNumber(e.KeyChar) && e.KeyChar != (char)Keys.Back)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Runs on every committed cell change, including the ones this handler writes itself: each
        /// such write fires the handler again for the target cell. For example, locking the
        /// verification switch also runs the time-column branch for the same row.
        /// </summary>
        private void m_odg_Properties_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // The first change in a row flips its hidden edited flag to true; later changes
                // leave it as it is.
                if (m_odg_Properties[m_oIsRowEditedColumn.Index, e.RowIndex].Value.Equals(false))
                {
                    m_odg_Properties[m_oIsRowEditedColumn.Index, e.RowIndex].Value = true;
                }

                // Number and time changes are passed to the store for the row's node. An emptied
                // cell is first reset to "0", and that write re-enters this handler.
                if (m_odg_Properties.Columns[e.ColumnIndex] == m_oGroupNumber || m_odg_Properties.Columns[e.ColumnIndex] == m_oAlarmVerificationTime)
                {
                    
                 IConfigurationNode oNode = m_odg_Properties[m_oNodesColumn.Index, e.RowIndex].Value as IConfigurationNode;
                 if (m_odg_Properties[e.ColumnIndex, e.RowIndex].Value == null)
                 {
                     m_odg_Properties[e.ColumnIndex, e.RowIndex].Value = "0";

                 }
                    
                        m_oExtendedGUIPropertyStore.ProcessCurrentNode(oNode, true);

                        // After a number change, the rows still holding the old number are
                        // counted. Example: rows A and B both hold 3, and A is changed to 4; only
                        // B still holds 3, so B's node is processed again to reflect that A no
                        // longer shares its number. With two or more such rows, none is
                        // reprocessed.
                        if (e.ColumnIndex == m_oGroupNumber.Index)
                        {
                            if (m_iPreviousValue != null)
                            {
                                List<DataGridViewRow> oEditedRow = new List<DataGridViewRow>();
                                foreach (DataGridViewRow odgvRow in m_odg_Properties.Rows)
                                {
                                    // Values are compared as strings, so "03" and "3" count as
                                    // different numbers.
                                    if (odgvRow.Cells[m_oGroupNumber.Index].Value.ToString() == m_iPreviousValue.ToString())
                                    {
                                        oEditedRow.Add(odgvRow);
                                    }

                                }
                                if (oEditedRow.Count == 1)
                                {
                                    m_oExtendedGUIPropertyStore.ProcessCurrentNode(oEditedRow[0].Cells[m_oNodesColumn.Index].Value as IConfigurationNode, true);
                                }
                            }
                        }
                    
                }
                // Setting Daymode to ST_NO forces the verification switch to ST_NO and the time to
                // "0", and locks and greys both. Setting Daymode back only unlocks the switch; the
                // time stays locked until the switch itself is turned on.
                if (m_odg_Properties.Columns[e.ColumnIndex] == m_oDaymodeColumn)
                {
                    if (m_odg_Properties[e.ColumnIndex, e.RowIndex].Value.ToString() == "ST_NO")
                    {
                        m_odg_Properties[m_oEnableAlarmVerificationColumn.Index, e.RowIndex].Value = "ST_NO";
                        m_odg_Properties[m_oEnableAlarmVerificationColumn.Index, e.RowIndex].ReadOnly = true;
                        m_odg_Properties[m_oEnableAlarmVerificationColumn.Index, e.RowIndex].Style.BackColor = SystemColors.ControlLight;
                        m_odg_Properties[m_oAlarmVerificationTime.Index, e.RowIndex].Value = "0";
                        m_odg_Properties[m_oAlarmVerificationTime.Index, e.RowIndex].ReadOnly = true;
                        m_odg_Properties[m_oAlarmVerificationTime.Index, e.RowIndex].Style.BackColor = SystemColors.ControlLight;
                    }
                    else
                    {
                        m_odg_Properties[m_oEnableAlarmVerificationColumn.Index, e.RowIndex].Style.BackColor = SystemColors.ControlLightLight;
                        m_odg_Properties[m_oEnableAlarmVerificationColumn.Index, e.RowIndex].ReadOnly = false;
                    }
                }
                // Turning the switch on unlocks the time and sets it to "1"; turning it off resets
                // the time to "0" and locks it. Either write re-enters this handler through the
                // time column.
                if (m_odg_Properties.Columns[e.ColumnIndex] == m_oEnableAlarmVerificationColumn)
                {
                    if (m_odg_Properties[e.ColumnIndex, e.RowIndex].Value.ToString() == "ST_NO")
                    {
                        m_odg_Properties[m_oAlarmVerificationTime.Index, e.RowIndex].Value = "0";
                        m_odg_Properties[m_oAlarmVerificationTime.Index, e.RowIndex].ReadOnly = true;
                        m_odg_Properties[m_oAlarmVerificationTime.Index, e.RowIndex].Style.BackColor = SystemColors.ControlLight;
                    }
                    else
                    {
                            m_odg_Properties[m_oAlarmVerificationTime.Index, e.RowIndex].ReadOnly = false;
                            m_odg_Properties[m_oAlarmVerificationTime.Index, e.RowIndex].Value = "1";
                        m_odg_Properties[m_oAlarmVerificationTime.Index, e.RowIndex].Style.BackColor = SystemColors.ControlLightLight;
                    }
                }
                // A cleared label is stored as an empty string rather than null.
                if (m_odg_Properties.Columns[e.ColumnIndex] == m_olabel && m_odg_Properties[e.ColumnIndex, e.RowIndex].Value == null)
                {
                    m_odg_Properties[e.ColumnIndex, e.RowIndex].Value = string.Empty;
                }
			}
        }

        /// <summary>
        /// Right-clicking a check box column header opens a menu with the ST_YES and ST_NO display
        /// texts that sets the whole column at once. The menu is offered only if no cell of that
        /// column is read-only, and the loop stops at the first read-only cell. For example, if one
        /// group has Daymode ST_NO, its switch cell is read-only, so the switch column gets no
        /// menu.
        /// </summary>
        private void m_odg_Properties_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.Button == MouseButtons.Right)
            {
                if (m_odg_Properties.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn
                  && m_odg_Properties.Rows.Count > 0)
                {
                    Boolean bEditable = false;
                    for (int i = 0; i < m_odg_Properties.Rows.Count; i++)
                    {
                        if (m_odg_Properties.Rows[i].Cells[e.ColumnIndex].ReadOnly == true)
                        {
                            bEditable = false;
                            break;
                        }
                        else
                        {
                            bEditable = true;
                        }
                    }

                    if (bEditable)
                    {
                        ContextMenuStrip oContextMenu = new ContextMenuStrip();

                        String oMenuText = m_oEnumList.GetDisplayValue("ST_YES");
                        ToolStripMenuItem oMenuItem = new ToolStripMenuItem();
                        
                        oMenuItem.Text = oMenuText;

                        oMenuItem.Click += new EventHandler(oMenuItem_Click);
                        oMenuItem.Tag = m_odg_Properties.Columns[e.ColumnIndex];
                        oContextMenu.Items.Add(oMenuItem);

                        oMenuText = m_oEnumList.GetDisplayValue("ST_NO");
                        oMenuItem = new ToolStripMenuItem();
                        oMenuItem.Text = oMenuText;

                        oMenuItem.Click += new EventHandler(oMenuItem_Click);
                        oMenuItem.Tag = m_odg_Properties.Columns[e.ColumnIndex];
                        oContextMenu.Items.Add(oMenuItem);

                        // The menu is attached to the header cell only while it is shown;
                        // oContextMenu_Closed detaches it again. The column is kept in the strip's
                        // Tag, which both handlers reach through an item's Owner.
                        m_odg_Properties.Columns[e.ColumnIndex].HeaderCell.ContextMenuStrip = oContextMenu;
                        m_odg_Properties.Columns[e.ColumnIndex].HeaderCell.ContextMenuStrip.Tag = m_odg_Properties.Columns[e.ColumnIndex];
                        oContextMenu.Closed += new ToolStripDropDownClosedEventHandler(oContextMenu_Closed);
                        oContextMenu.Show(Cursor.Position);
                    }
                }
            }
        }
        /// <summary>
        /// Items[0].Owner is the strip itself, so this clears the header menu of the column stored
        /// in its Tag.
        /// </summary>
        private void oContextMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            ((sender as ContextMenuStrip).Items[0].Owner.Tag as DataGridViewColumn).HeaderCell.ContextMenuStrip = null;
        }

        /// <summary>
        /// Writes the chosen value into every writable cell of the column. Each write fires
        /// CellValueChanged, so rows are marked edited and dependent cells are locked or unlocked
        /// just as for a single click.
        /// </summary>
        private void oMenuItem_Click(object sender, System.EventArgs e)
        {
            ToolStripItem oMenuItem = sender as ToolStripItem;
            String sText = oMenuItem.Text;
            DataGridViewColumn oColumn = oMenuItem.Owner.Tag as DataGridViewColumn;

            DataGridViewCell oCurrentCell = m_odg_Properties.CurrentCell;
            // Clearing the current cell ends any open edit before the loop writes; the old cell is
            // made current again afterwards.
            m_odg_Properties.CurrentCell = null;

            foreach (DataGridViewRow odgvr in m_odg_Properties.Rows)
            {
                if (odgvr.Cells[oColumn.Index].ReadOnly == false && oColumn.CellType == typeof(DataGridViewCheckBoxCell))
                {
                    // The menu text is a display value, so it is translated back to the stored key
                    // before being written.
                    String sDisplayValue = m_oEnumTrans.TranslateEnums(sText, m_oEnv.GetResource(91000), false);
                    odgvr.Cells[oColumn.Index].Value = sDisplayValue;
                }
            }

            m_odg_Properties.CurrentCell = oCurrentCell;
        }

        /// <summary>
        /// Sets header texts and each column's DataPropertyName from resources. PopulateDatagrid
        /// uses DataPropertyName both as the property key for GetSaveValue and to recognise the
        /// node, display name and edited columns.
        /// </summary>
        private void InitializeDatagrid()
        {
            
            
            m_oDisplayNameColumn.HeaderText = m_oEnv.GetResource(83750);
            m_oDisplayNameColumn.DataPropertyName = m_oEnv.GetResource(69704);
            m_oDisplayNameColumn.Frozen = true;
            m_oDisplayNameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			m_oDisplayNameColumn.ValueType = typeof(System.String);
			m_oDisplayNameColumn.Resizable = DataGridViewTriState.True;
            m_oDisplayNameColumn.MinimumWidth = 120;
            m_oDisplayNameColumn.Width = 190;
            m_oDisplayNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            m_oGroupNumber.HeaderText = m_oEnv.GetResource(94437);
            m_oGroupNumber.ValueType = typeof(System.String);
            m_oGroupNumber.DataPropertyName = m_oEnv.GetResource(20005);
            m_oGroupNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            // Input limits: 5 characters for the group number, 2 for the verification time and 31
            // for the label.
            m_oGroupNumber.MaxInputLength = 5;
            m_oGroupNumber.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_oDaymodeColumn.HeaderText = m_oEnv.GetResource(83807);
            m_oDaymodeColumn.ValueType = typeof(System.String);
            // Check box cells hold the strings ST_NO and ST_YES instead of booleans; the change
            // handlers and PopulateDatagrid compare against these strings.
            m_oDaymodeColumn.FalseValue = "ST_NO";
            m_oDaymodeColumn.TrueValue = "ST_YES";
			m_oDaymodeColumn.DataPropertyName = m_oEnv.GetResource(63806);
			m_oDaymodeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_oEnableAlarmVerificationColumn.HeaderText = m_oEnv.GetResource(94435);
            m_oEnableAlarmVerificationColumn.ValueType = typeof(System.String);
            m_oEnableAlarmVerificationColumn.FalseValue = "ST_NO";
            m_oEnableAlarmVerificationColumn.TrueValue = "ST_YES";
            m_oEnableAlarmVerificationColumn.DataPropertyName = m_oEnv.GetResource(63803);
            m_oEnableAlarmVerificationColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            m_oAlarmVerificationTime.HeaderText = m_oEnv.GetResource(94436);
            m_oAlarmVerificationTime.ValueType = typeof(System.String);
            m_oAlarmVerificationTime.DataPropertyName = m_oEnv.GetResource(63805);
            m_oAlarmVerificationTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            m_oAlarmVerificationTime.MaxInputLength = 2;
            m_oAlarmVerificationTime.SortMode = DataGridViewColumnSortMode.NotSortable;


            m_olabel.HeaderText = m_oEnv.GetResource(40001);
            m_olabel.ValueType = typeof(System.String);
            m_olabel.DataPropertyName = m_oEnv.GetResource(20003);
            m_olabel.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_olabel.MaxInputLength = 31;
            m_olabel.SortMode = DataGridViewColumnSortMode.NotSortable;


            //-------------- Hidden Coulmn intialization

            m_oNodesColumn = new DataGridViewTextBoxColumn();
            // The two hidden columns are appended after the six visible ones, at indices 6 and 7,
            // so the fixed indices 1 to 5 used elsewhere still point at the visible columns.
            m_oNodesColumn.DataPropertyName = m_oEnv.GetResource(70007);
            m_oNodesColumn.Visible = false;
            m_oNodesColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_oNodesColumn.ValueType = typeof(System.Object);
            m_odg_Properties.Columns.Add(m_oNodesColumn);
            

            
            m_oIsRowEditedColumn = new DataGridViewCheckBoxColumn();
            m_oIsRowEditedColumn.DataPropertyName = m_oEnv.GetResource(90036);
            m_oIsRowEditedColumn.Visible = false;
            m_oIsRowEditedColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_oIsRowEditedColumn.ValueType = typeof(System.Boolean);
            m_odg_Properties.Columns.Add(m_oIsRowEditedColumn);
        }

        /// <summary>
        /// Builds one row per sub node named "Zone", fills each cell according to its column's
        /// DataPropertyName, and registers the row with the property store.
        /// </summary>
        private void PopulateDatagrid()
        {
            foreach (IConfigurationNode oZoneNode in m_oGroupNode.m_oSubNodes)
            {
                if (oZoneNode.GetNodeName() == "Zone")
                {
                    DataGridViewRow odgvr = new DataGridViewRow();
                    odgvr.CreateCells(m_odg_Properties);

                    String sValue = String.Empty;
                    String sProperty = String.Empty;
                    // Per-row map from property key to cell, handed to the store together with the
                    // row's node.
                    SortedList oTempList = new SortedList();

                    for (int i = 0; i < m_odg_Properties.Columns.Count; i++)
                    {
                        sProperty = m_odg_Properties.Columns[i].DataPropertyName;
                        sValue = String.Empty;

                        if (m_odg_Properties.Columns[i].DataPropertyName == m_oEnv.GetResource(70007))
                        {
                            odgvr.Cells[i].Value = oZoneNode;
                        }
                        else if (sProperty == m_oEnv.GetResource(69704))
                        {
                            odgvr.Cells[i].Value = oZoneNode.ToString();
                        }
                        else if (sProperty == m_oEnv.GetResource(90036))
                        {
                            odgvr.Cells[i].Value = false;    // To identify which rows has undergone any modification
                        }
                        else
                        {
                            // Every other column gets the node's stored value for its property
                            // key.
                            sValue = m_oHelperClass.GetSaveValue(sProperty, oZoneNode);
                            odgvr.Cells[i].Value = sValue;

                            // Locks the verification switch when the node's stored Daymode value
                            // is ST_NO; the time cell below is locked separately, based on the
                            // stored switch value.
                            if (sProperty == m_oEnv.GetResource(63803))
                            {
                                if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(63806), oZoneNode) == "ST_NO")
                                {
                                    odgvr.Cells[i].ReadOnly = true;
                                    odgvr.Cells[i].Style.BackColor = SystemColors.ControlLight;
                                    odgvr.Cells[i].Value = "ST_NO";
                                }
                            }
                            if (sProperty == m_oEnv.GetResource(63805))
                            {
                                if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(63803), oZoneNode) == "ST_NO")
                                {
                                    odgvr.Cells[i].ReadOnly = true;
                                    odgvr.Cells[i].Style.BackColor = SystemColors.ControlLight;
                                    odgvr.Cells[i].Value = 0;
                                }
                            }

                        }
                    }

                    m_odg_Properties.Rows.Add(odgvr);
                    // Index of the row just added, used for the tags. For example, the third zone
                    // gets index 2, and its number cell the tag "Column 1 x Row 2".
                    int iIndex = m_odg_Properties.Rows.Count - 1;

                    // put information to give an error message
                    m_odg_Properties[1, iIndex].Tag = "Column 1 x Row " + iIndex.ToString();
                    // The map keys are property names, SiNumber, the three resource keys and
                    // Label, each pointing at the row's cell in columns 1 to 5.
                    oTempList.Add(CommonResources.SiNumber, m_odg_Properties[1, iIndex]);
                    m_odg_Properties[2, iIndex].Tag = "Column 2 x Row " + iIndex.ToString();
                    oTempList.Add(m_oEnv.GetResource(63806), m_odg_Properties[2, iIndex]);
                    m_odg_Properties[3, iIndex].Tag = "Column 3 x Row " + iIndex.ToString();
                    oTempList.Add(m_oEnv.GetResource(63803), m_odg_Properties[3, iIndex]);
                    m_odg_Properties[4, iIndex].Tag = "Column 4 x Row " + iIndex.ToString();
                    oTempList.Add(m_oEnv.GetResource(63805), m_odg_Properties[4, iIndex]);
                    m_odg_Properties[5, iIndex].Tag = "Column 5 x Row " + iIndex.ToString();
                    oTempList.Add(CommonResources.Label, m_odg_Properties[5, iIndex]);
                    
                    // The guard avoids the exception SortedList.Add throws on a duplicate key; row
                    // indices differ, so each tag is added once per fill.
                    if (!m_oControlList.ContainsKey(m_odg_Properties[1, iIndex].Tag))
                    {
                        m_oControlList.Add(m_odg_Properties[1, iIndex].Tag, m_odg_Properties[1, iIndex]);
                    }
                    if (!m_oControlList.ContainsKey(m_odg_Properties[2, iIndex].Tag))
                    {
                        m_oControlList.Add(m_odg_Properties[2, iIndex].Tag, m_odg_Properties[2, iIndex]);
                    }
                    if (!m_oControlList.ContainsKey(m_odg_Properties[3, iIndex].Tag))
                    {
                        m_oControlList.Add(m_odg_Properties[3, iIndex].Tag, m_odg_Properties[3, iIndex]);
                    }
                    if (!m_oControlList.ContainsKey(m_odg_Properties[4, iIndex].Tag))
                    {
                        m_oControlList.Add(m_odg_Properties[4, iIndex].Tag, m_odg_Properties[4, iIndex]);
                    }
                    if (!m_oControlList.ContainsKey(m_odg_Properties[5, iIndex].Tag))
                    {
                        m_oControlList.Add(m_odg_Properties[5, iIndex].Tag, m_odg_Properties[5, iIndex]);
                    }

                    // The store receives the node's text, the node, this row's property map, and
                    // the shared tag map, which by now holds the cells of every row filled so far.
                    m_oExtendedGUIPropertyStore.AddCTreeNode(oZoneNode.ToString(), oZoneNode, oTempList, m_oControlList);
                }
            }

        }

        /// <summary>
        /// Disposes the component container when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the six visible columns in the order display name, group number, Daymode,
        /// verification switch, verification time and label, which fixes the indices 0 to 5 relied
        /// on by the key filter and the cell tags. It also attaches the OK click, Load and
        /// FormClosing handlers and gives the Cancel button DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CMultipleConfiguration_Groups));
            m_ogrp_Properties = new GroupBox();
            m_odg_Properties = new DataGridView();
            m_oDisplayNameColumn = new DataGridViewTextBoxColumn();
            m_oGroupNumber = new DataGridViewTextBoxColumn();
            m_oDaymodeColumn = new DataGridViewCheckBoxColumn();
            m_oEnableAlarmVerificationColumn = new DataGridViewCheckBoxColumn();
            m_oAlarmVerificationTime = new DataGridViewTextBoxColumn();
            m_olabel = new DataGridViewTextBoxColumn();
            m_obtn_Cancel = new Button();
            m_obtn_Ok = new Button();
            m_ogrp_Properties.SuspendLayout();
            ((ISupportInitialize)m_odg_Properties).BeginInit();
            SuspendLayout();
            // 
            // m_ogrp_Properties
            // 
            resources.ApplyResources(m_ogrp_Properties, "m_ogrp_Properties");
            m_ogrp_Properties.Controls.Add(m_odg_Properties);
            m_ogrp_Properties.Name = "m_ogrp_Properties";
            m_ogrp_Properties.TabStop = false;
            // 
            // m_odg_Properties
            // 
            m_odg_Properties.AllowUserToAddRows = false;
            m_odg_Properties.AllowUserToDeleteRows = false;
            m_odg_Properties.AllowUserToResizeColumns = false;
            m_odg_Properties.AllowUserToResizeRows = false;
            m_odg_Properties.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            m_odg_Properties.BackgroundColor = SystemColors.ControlLightLight;
            m_odg_Properties.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            m_odg_Properties.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            m_odg_Properties.Columns.AddRange(new DataGridViewColumn[] {
                m_oDisplayNameColumn,
                m_oGroupNumber,
                m_oDaymodeColumn,
                m_oEnableAlarmVerificationColumn,
                m_oAlarmVerificationTime,
                m_olabel});
            resources.ApplyResources(m_odg_Properties, "m_odg_Properties");
            m_odg_Properties.EditMode = DataGridViewEditMode.EditOnKeystroke;
            m_odg_Properties.MultiSelect = false;
            m_odg_Properties.Name = "m_odg_Properties";
            m_odg_Properties.RowHeadersVisible = false;
            m_odg_Properties.SelectionMode = DataGridViewSelectionMode.CellSelect;
            m_odg_Properties.ShowCellToolTips = false;
            // 
            // m_oDisplayNameColumn
            // 
            resources.ApplyResources(m_oDisplayNameColumn, "m_oDisplayNameColumn");
            m_oDisplayNameColumn.Name = "m_oDisplayNameColumn";
            m_oDisplayNameColumn.ReadOnly = true;
            m_oDisplayNameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_oGroupNumber
            // 
            resources.ApplyResources(m_oGroupNumber, "m_oGroupNumber");
            m_oGroupNumber.Name = "m_oGroupNumber";
            // 
            // m_oDaymodeColumn
            // 
            resources.ApplyResources(m_oDaymodeColumn, "m_oDaymodeColumn");
            m_oDaymodeColumn.Name = "m_oDaymodeColumn";
            // 
            // m_oEnableAlarmVerificationColumn
            // 
            resources.ApplyResources(m_oEnableAlarmVerificationColumn, "m_oEnableAlarmVerificationColumn");
            m_oEnableAlarmVerificationColumn.Name = "m_oEnableAlarmVerificationColumn";
            // 
            // m_oAlarmVerificationTime
            // 
            resources.ApplyResources(m_oAlarmVerificationTime, "m_oAlarmVerificationTime");
            m_oAlarmVerificationTime.Name = "m_oAlarmVerificationTime";
            // 
            // m_olabel
            // 
            m_olabel.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(m_olabel, "m_olabel");
            m_olabel.MaxInputLength = 31;
            m_olabel.Name = "m_olabel";
            // 
            // m_obtn_Cancel
            // 
            resources.ApplyResources(m_obtn_Cancel, "m_obtn_Cancel");
            m_obtn_Cancel.DialogResult = DialogResult.Cancel;
            m_obtn_Cancel.Name = "m_obtn_Cancel";
            // 
            // m_obtn_Ok
            // 
            resources.ApplyResources(m_obtn_Ok, "m_obtn_Ok");
            m_obtn_Ok.Name = "m_obtn_Ok";
            m_obtn_Ok.Click += new EventHandler(m_obtn_Ok_Click);
            // 
            // CMultipleConfiguration_Groups
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(m_ogrp_Properties);
            Controls.Add(m_obtn_Cancel);
            Controls.Add(m_obtn_Ok);
            MaximizeBox = true;
            Name = "CMultipleConfiguration_Groups";
            this.Load += new EventHandler(CMultipleConfiguration_Groups_Load);
            this.FormClosing += new FormClosingEventHandler(CMultipleConfiguration_Groups_FormClosing);
            m_ogrp_Properties.ResumeLayout(false);
            ((ISupportInitialize)m_odg_Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
