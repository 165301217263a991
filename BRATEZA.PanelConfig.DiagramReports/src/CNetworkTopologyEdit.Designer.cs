using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.DiagramReports
{
    /// <summary>
    /// The layout and the handlers of the topology editor. Save writes the moved nodes, reversed interfaces and bus coordinates back; Delete
    /// removes the selected line, Delete all the CAN or Ethernet lines; the show/hide buttons hide (checked) or show
    /// lines, switches and servers; Auto arrange puts the nodes in rows of six.
    /// </summary>
    public partial class CNetworkTopologyEdit
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_oMenuStrip = new MenuStrip();
            this.m_omnuFile = new ToolStripMenuItem("File");
            this.m_omnuSave = new ToolStripMenuItem("Save");
            this.m_omnuClose = new ToolStripMenuItem("Close");
            this.editToolStripMenuItem = new ToolStripMenuItem("Edit");
            this.m_omnuDelete = new ToolStripMenuItem("Delete");
            this.m_omnuDeleteAll = new ToolStripMenuItem("Delete all");
            this.m_omnuDeleteCANLines = new ToolStripMenuItem("CAN lines");
            this.m_omnuDeleteEthLines = new ToolStripMenuItem("Ethernet lines");
            this.m_oimglst_ToolbarIcons = new ImageList(this.components);
            this.m_oToolBar = new ToolStrip();
            this.m_obtn_Save = new ToolStripButton("Save");
            this.m_obtn_Delete = new ToolStripButton("Delete");
            this.m_oFilterToolBar = new ToolStrip();
            this.m_obtn_ShowHideCanLines = new ToolStripButton("CAN");
            this.m_obtn_ShowHideEthLines = new ToolStripButton("Ethernet");
            this.m_obtn_ShowHideSwitches = new ToolStripButton("Switches");
            this.m_obtn_ShowHideServers = new ToolStripButton("Servers");
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.m_obtn_AutoArrange = new ToolStripButton("Arrange");
            this.m_obtn_EditEthSettings = new ToolStripButton("Ethernet settings");
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.m_olbl_Can = new ToolStripLabel("CAN");
            this.m_ocmb_Can = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.m_olbl_Ethernet = new ToolStripLabel("Ethernet");
            this.m_ocmb_Ethernet = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.m_olbl_OrderingBy = new ToolStripLabel("Order");
            this.m_ocmb_OrderingBy = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.m_ogrp_Topology = new GroupBox();
            this.m_oRpsPanel = new RPSScrollablePanel();
            this.m_oPanel = new Panel();

            this.m_omnuFile.DropDownItems.AddRange(new ToolStripItem[] { this.m_omnuSave, this.m_omnuClose });
            this.m_omnuDeleteAll.DropDownItems.AddRange(new ToolStripItem[] { this.m_omnuDeleteCANLines, this.m_omnuDeleteEthLines });
            this.editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.m_omnuDelete, this.m_omnuDeleteAll });
            this.m_oMenuStrip.Items.AddRange(new ToolStripItem[] { this.m_omnuFile, this.editToolStripMenuItem });
            this.m_oToolBar.Items.AddRange(new ToolStripItem[] { this.m_obtn_Save, this.m_obtn_Delete });
            this.m_oFilterToolBar.Items.AddRange(new ToolStripItem[]
            {
                this.m_obtn_ShowHideCanLines, this.m_obtn_ShowHideEthLines, this.m_obtn_ShowHideSwitches, this.m_obtn_ShowHideServers,
                this.toolStripSeparator1, this.m_obtn_AutoArrange, this.m_obtn_EditEthSettings, this.toolStripSeparator2,
                this.m_olbl_Can, this.m_ocmb_Can, this.m_olbl_Ethernet, this.m_ocmb_Ethernet, this.m_olbl_OrderingBy, this.m_ocmb_OrderingBy
            });

            this.m_oPanel.BackColor = Color.White;
            this.m_oPanel.Location = new Point(0, 0);
            this.m_oRpsPanel.Dock = DockStyle.Fill;
            this.m_oRpsPanel.Controls.Add(this.m_oPanel);
            this.m_ogrp_Topology.Dock = DockStyle.Fill;
            this.m_ogrp_Topology.Controls.Add(this.m_oRpsPanel);
            this.m_oFilterToolBar.Dock = DockStyle.Top;
            this.m_oToolBar.Dock = DockStyle.Top;
            this.m_oMenuStrip.Dock = DockStyle.Top;

            this.m_omnuSave.Click += Save_Click;
            this.m_obtn_Save.Click += Save_Click;
            this.m_omnuClose.Click += (sender, args) => Close();
            this.m_omnuDelete.Click += Delete_Click;
            this.m_obtn_Delete.Click += Delete_Click;
            this.m_omnuDeleteCANLines.Click += (sender, args) => DeleteLines(ConnectionType.CAN);
            this.m_omnuDeleteEthLines.Click += (sender, args) => DeleteLines(ConnectionType.Ethernet);
            this.m_obtn_ShowHideCanLines.Click += (sender, args) => ShowLines(ConnectionType.CAN, !m_obtn_ShowHideCanLines.Checked);
            this.m_obtn_ShowHideEthLines.Click += (sender, args) => ShowLines(ConnectionType.Ethernet, !m_obtn_ShowHideEthLines.Checked);
            this.m_obtn_ShowHideSwitches.Click += (sender, args) => ShowElements(m_oEnv.SwitchList, !m_obtn_ShowHideSwitches.Checked);
            this.m_obtn_ShowHideServers.Click += (sender, args) => ShowElements(m_oEnv.ServerList, !m_obtn_ShowHideServers.Checked);
            this.m_obtn_AutoArrange.Click += AutoArrange_Click;
            // Editing the Ethernet settings goes through each node's context menu.
            this.m_obtn_EditEthSettings.Enabled = false;

            this.ClientSize = new Size(900, 640);
            this.Controls.Add(this.m_ogrp_Topology);
            this.Controls.Add(this.m_oFilterToolBar);
            this.Controls.Add(this.m_oToolBar);
            this.Controls.Add(this.m_oMenuStrip);
            this.MainMenuStrip = this.m_oMenuStrip;
            this.Load += new EventHandler(this.CNetworkTopologyEdit_Load);
        }

        /// <summary>
        /// One control per node of the drawing (panels, then servers and switches), at the node's location.
        /// </summary>
        private void AddPanel()
        {
            foreach (var oElement in new[] { m_oEnv.PanelList, m_oEnv.ServerList, m_oEnv.SwitchList }.Where(list => list != null).SelectMany(list => list))
            {
                var oPanelControl = new CPanelControl(m_oEnv, oElement);
                oPanelControl.MouseUp += oPanelControl_MouseUp;
                m_oPanelControlList.Add(oPanelControl);
                m_oPanel.Controls.Add(oPanelControl);
            }
        }

        private void DrawReport()
        {
            m_oPanel.Invalidate();
        }

        /// <summary>
        /// Moves the selected node, its control and its ports by the offset; its lines follow.
        /// </summary>
        private void ResetAllControls(int iOffsetX, int iOffsetY)
        {
            var oElement = m_oSelectedPanel.DrawingElement;
            oElement.Location = new Point(oElement.Location.X + iOffsetX, oElement.Location.Y + iOffsetY);
            oElement.IsDirty = true;
            m_oSelectedPanel.Location = oElement.Location;
            foreach (var oPort in oElement.Ports.Values)
            {
                oPort.ConnectedLineLocation = Offset(oPort.ConnectedLineLocation, iOffsetX, iOffsetY);
                oPort.ConnectedLineStart = Offset(oPort.ConnectedLineStart, iOffsetX, iOffsetY);
                oPort.PortLineLocation = Offset(oPort.PortLineLocation, iOffsetX, iOffsetY);
                oPort.PortButtonLocation = Offset(oPort.PortButtonLocation, iOffsetX, iOffsetY);
                oPort.PortRectangle = new Rectangle(Offset(oPort.PortRectangle.Location, iOffsetX, iOffsetY), oPort.PortRectangle.Size);
            }
            foreach (var oLine in m_oConnectedLineList.Where(line => line.ConnectedToPort1?.ConnectedPanel == oElement || line.ConnectedToPort2?.ConnectedPanel == oElement))
            {
                oLine.MiddleLocation = new Point((oLine.ConnectedToPort1.ConnectedLineLocation.X + oLine.ConnectedToPort2.ConnectedLineLocation.X) / 2,
                    (oLine.ConnectedToPort1.ConnectedLineLocation.Y + oLine.ConnectedToPort2.ConnectedLineLocation.Y) / 2);
            }
            EnableSaving(true);
        }

        private static Point Offset(Point oPoint, int iOffsetX, int iOffsetY) => new Point(oPoint.X + iOffsetX, oPoint.Y + iOffsetY);

        void EnableDeletion(bool bState)
        {
            m_obtn_Delete.Enabled = bState;
            m_omnuDelete.Enabled = bState;
        }

        private void Save_Click(object sender, EventArgs e)
        {
            foreach (var oPanelControl in m_oPanelControlList)
            {
                oPanelControl.DrawingElement.SaveChangesToPanelNode(true);
                foreach (var oPort in oPanelControl.DrawingElement.Ports.Values)
                {
                    oPort.SaveChangesToNetInterfaces(true);
                }
            }
            if (m_olstBusCoordinatesList != null)
            {
                m_olstBusCoordinatesList.Clear();
                m_olstBusCoordinatesList.AddRange(m_olstTempBusCoordinatesList);
            }
            m_oEnv.m_bConfigFileChanged = true;
            EnableSaving(false);
        }

        private void Delete_Click(object sender, EventArgs e)
        {
            if (m_oSelectedLine == null || !m_oSelectedLine.IsDeletable)
            {
                return;
            }
            m_oConnectedLineList.Remove(m_oSelectedLine);
            m_oSelectedLine = null;
            EnableDeletion(false);
            EnableSaving(true);
            DrawReport();
        }

        private void DeleteLines(ConnectionType eConnectionType)
        {
            m_oConnectedLineList.RemoveAll(line => line.ConnectionType == eConnectionType && line.IsDeletable);
            (eConnectionType == ConnectionType.CAN ? m_omnuDeleteCANLines : m_omnuDeleteEthLines).Enabled = false;
            EnableSaving(true);
            DrawReport();
        }

        private void ShowLines(ConnectionType eConnectionType, bool bVisible)
        {
            foreach (var oLine in m_oConnectedLineList.Where(line => line.ConnectionType == eConnectionType))
            {
                oLine.IsVisible = bVisible;
            }
            DrawReport();
        }

        private void ShowElements(System.Collections.Generic.List<CDrawingElement> oElements, bool bVisible)
        {
            foreach (var oPanelControl in m_oPanelControlList.Where(control => oElements != null && oElements.Contains(control.DrawingElement)))
            {
                oPanelControl.DrawingElement.IsVisible = bVisible;
                oPanelControl.Visible = bVisible;
            }
            DrawReport();
        }

        /// <summary>
        /// The nodes in rows of m_iNoOfPanelsPerRow, from the top left corner.
        /// </summary>
        private void AutoArrange_Click(object sender, EventArgs e)
        {
            for (var i = 0; i < m_oPanelControlList.Count; i++)
            {
                m_oSelectedPanel = m_oPanelControlList[i];
                var oTarget = new Point(80 + i % m_iNoOfPanelsPerRow * 150, 30 + i / m_iNoOfPanelsPerRow * 110);
                ResetAllControls(oTarget.X - m_oSelectedPanel.DrawingElement.Location.X, oTarget.Y - m_oSelectedPanel.DrawingElement.Location.Y);
            }
            DrawReport();
        }

        /// <summary>
        /// A click on a line's number selects the line (deletable lines can then be deleted).
        /// </summary>
        private void m_oPanel_MouseUp(object sender, MouseEventArgs e)
        {
            m_oSelectedLine = m_oConnectedLineList?.FirstOrDefault(line => line.IsVisible && line.ConnectedNumberLocation.Contains(e.Location));
            EnableDeletion(m_oSelectedLine != null && m_oSelectedLine.IsDeletable);
            DrawReport();
        }

        private void m_oPanel_Paint(object sender, PaintEventArgs e)
        {
            m_oDrawingObj?.DrawLines(e.Graphics, m_oConnectedLineList, m_oSelectedLine);
        }

        private void m_oRpsPanel_Scroll(object sender, ScrollEventArgs e) => DrawReport();

        private void m_oRpsPanel_ScrollHorizontal(object sender, ScrollEventArgs e) => DrawReport();

        private void m_oRpsPanel_ScrollVertical(object sender, ScrollEventArgs e) => DrawReport();

        private void m_oRpsPanel_ScrollMouseWheel(object sender, MouseEventArgs e) => m_otxtEditData.Visible = false;

        private void m_otxtEditData_Leave(object sender, EventArgs e)
        {
            m_otxtEditData.Visible = false;
        }

        private void m_otxtEditData_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter || e.KeyChar == (char)Keys.Escape)
            {
                m_otxtEditData.Visible = false;
                e.Handled = true;
            }
        }
    }
}
