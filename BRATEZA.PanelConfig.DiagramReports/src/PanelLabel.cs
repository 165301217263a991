/*
 * Draws a diagram panel as a user control and keeps its attached interface lines and buttons
 * placed to its left and right. When the control moves, ResetAllControls recomputes each attached
 * control's location from the panel's own location and size, and then OnPanelMove is raised. Mouse
 * and click events on the inner label are forwarded to the control itself, so the whole box acts
 * as one surface. The Reverse Interfaces item toggles m_bInterfacesReversed, which changes both
 * where the buttons are placed and where the red "1" and "2" numbers are painted. For topologies
 * other than NoRedundancy it also swaps the two buttons' locations at once.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
namespace BRATEZA.PanelConfig.DiagramReports
{
	/// <summary>
	/// Handlers receive the panel that moved, because PanelLabel_Move passes its own sender.
	/// </summary>
	public delegate void PanelMoveHandler(PanelLabel oPanel);
	/// <summary>
	/// PanelLabel to display the panel control in designer.
	/// </summary>
	public class PanelLabel : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Raised when the panel control is moved.
        /// </summary>
		public event PanelMoveHandler OnPanelMove;
        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the interface lines and buttons; ResetAllControls and menuItem1_Click pick them
        /// out by type and by iIntfIndex.
        /// </summary>
        private ArrayList m_oAttachedControls = new ArrayList();
        /// <summary>
        /// Refilled on every mouse down with the ControlCentre of each attached button.
        /// </summary>
        private ArrayList m_oOldLocations;
        private System.Windows.Forms.Label m_olblPanel;
        private ContextMenu ctxMnuReverse;
        private MenuItem menuItem1;
        private string m_sPanelName;
        private System.Windows.Forms.Label m_olblPanelName;
        private Label label1;
        /// <summary>
        /// Flipped only by menuItem1_Click, and read by ResetAllControls and by the paint handler.
        /// </summary>
        private bool m_bInterfacesReversed;
        private ToolTip m_otoolTip;
        /// <summary>
        /// To display if interface has been reversed or not.
        /// </summary>
        public bool InterfacesReversed
        {
            get
            {
                return m_bInterfacesReversed;
            }
        }
        // constructor
		public PanelLabel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            m_oOldLocations = new ArrayList();
            // InitializeComponent wires the same handler to the inner label; that label fills the
            // control at (0,0), so the drawing coordinates match on both surfaces.
            this.Paint += new PaintEventHandler(m_olblPanel_Paint);
		}
        /// <summary>
        /// Chooses the number layout in the paint handler and whether reversing also swaps the
        /// button locations.
        /// </summary>
        private AccountTopology oTopology;
        public AccountTopology m_oPanelTopology
        {
            get
            {
                return oTopology;
            }
            set
            {
                oTopology = value;
            }
        }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only when disposing is true.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            ResourceManager resources = new ResourceManager(typeof(PanelLabel));
            this.m_olblPanel = new System.Windows.Forms.Label();
            this.ctxMnuReverse = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.m_olblPanelName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_otoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // m_olblPanel
            // 
            this.m_olblPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_olblPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_olblPanel.Image = (System.Drawing.Image)(resources.GetObject("m_olblPanel.Image"));
            this.m_olblPanel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_olblPanel.Location = new System.Drawing.Point(0, 0);
            this.m_olblPanel.Name = "m_olblPanel";
            this.m_olblPanel.Size = new System.Drawing.Size(160, 160);
            this.m_olblPanel.TabIndex = 0;
            this.m_olblPanel.Text = "label1";
            this.m_olblPanel.Click += new System.EventHandler(this.m_olblPanel_Click);
            this.m_olblPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.m_olblPanel_Paint);
            this.m_olblPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label1_MouseUp);
            this.m_olblPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDown);

            // 
            // menuItem1
            // 
            this.menuItem1.Index = -1;
            this.menuItem1.Text = "Reverse Interfaces";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // m_olblPanelName
            // 
            this.m_olblPanelName.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_olblPanelName.ForeColor = System.Drawing.Color.Black;
            this.m_olblPanelName.Location = new System.Drawing.Point(4, 84);
            this.m_olblPanelName.Name = "m_olblPanelName";
            this.m_olblPanelName.Size = new System.Drawing.Size(150, 72);
            this.m_olblPanelName.TabIndex = 1;
            this.m_olblPanelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.label1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(112, 336);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 72);
            this.label1.TabIndex = 1;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // PanelLabel
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ContextMenu = this.ctxMnuReverse;
            this.Controls.Add(this.m_olblPanelName);
            this.Controls.Add(this.m_olblPanel);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.Name = "PanelLabel";
            this.Size = new System.Drawing.Size(160, 160);
            this.Move += new System.EventHandler(this.PanelLabel_Move);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelLabel_MouseDown);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Re-raises the label's mouse events as this control's own events, because the filling
        /// label otherwise hides them from subscribers.
        /// </summary>
        private void label1_MouseUp(object sender, MouseEventArgs e)
        {
            this.OnMouseUp(e);
        }

        /// <summary>
        /// OnMouseDown raises this control's MouseDown, which also runs PanelLabel_MouseDown.
        /// </summary>
        private void label1_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }
        /// <summary>
        /// Move event handler for panel.
        /// </summary>
        private void PanelLabel_Move(object sender, System.EventArgs e)
        {
            // Repositions the attached controls before notifying, so handlers see the updated
            // layout.
            ResetAllControls();
            if (OnPanelMove != null)
                OnPanelMove(sender as PanelLabel);
        }
        /// <summary>
        /// Controls attached to the panel control.
        /// </summary>
        public ArrayList AttachedControls
        {
            // Returns the live list, not a copy, so changes made through it affect the layout
            // directly.
            get { return m_oAttachedControls; }
        }

        /// <summary>
        /// To add interface control on panel control.
        /// </summary>
        public void AddControls(Control oCtrl)
        {
            // There is no duplicate or type check; only CInterfaceLine and CInterfaceButton
            // entries are positioned.
            m_oAttachedControls.Add(oCtrl);
        }
        /// <summary>
        /// To reset all control of panel according to panel control location.
        /// </summary>
        private void ResetAllControls()
        {
            // The lines found earlier in the loop position the buttons, so each line must come
            // before the buttons in the list, or oIntf1 or oIntf2 is still null when it is read.
            CInterfaceLine oIntf1 = null, oIntf2 = null;
            CInterfaceButton oBtn1 = null, oBtn2 = null;
            foreach (Control oCtrl in m_oAttachedControls)
            {
                if (oCtrl is CInterfaceLine)
                {
                    CInterfaceLine intrface = oCtrl as CInterfaceLine;
                    // The index-0 line sits against the left edge at mid-height; for example, a
                    // panel at (100,50) of height 160 with a 40-wide line gives (60,130).
                    if (intrface.iIntfIndex == 0)
                    {
                        oIntf1 = intrface;
                        oIntf1.Location = new Point(this.Location.X - oIntf1.Width, this.Location.Y + this.Height / 2); 
                    }
                    else
                    {
                        // Any non-zero index is treated as the second line and placed against the
                        // right edge.
                        oIntf2 = intrface;
                        oIntf2.Location = new Point(this.Location.X + this.Width, this.Location.Y + this.Height / 2);
                    }
                }
                else if (oCtrl is CInterfaceButton)
                {
                    CInterfaceButton oButton = oCtrl as CInterfaceButton;
                    if (oButton.iIntfIndex == 0)
                    {
                        oBtn1 = oButton;
                        // Button y is Y + H/2 - (bh/2 - 1); with H=160 and bh=20 that is Y+71.
                        // When reversed, button 0 moves to the outer end of the right line.
                        if (m_bInterfacesReversed)
                            oBtn1.Location = new Point(oIntf2.Location.X + oIntf2.Width, this.Location.Y + (this.Height / 2 - (oBtn1.Height / 2 - 1)));
                        else
                            oBtn1.Location = new Point(oIntf1.Location.X- oBtn1.Width, this.Location.Y + (this.Height / 2 - (oBtn1.Height / 2 - 1)));  
                    }
                    else
                    {
                        oBtn2 = oButton;
                        // When reversed, button 1 goes to the outer end of the left line;
                        // otherwise it goes to the outer end of the right line.
                        if (m_bInterfacesReversed)
                        oBtn2.Location = new Point(oIntf1.Location.X - oBtn2.Width, this.Location.Y + (this.Height / 2 - (oBtn2.Height / 2 - 1)));
                        else
                            oBtn2.Location = new Point(oIntf2.Location.X + oIntf2.Width, this.Location.Y + (this.Height / 2 - (oBtn2.Height / 2 - 1)));
                    }
                }
            }
        }
        /// <summary>
        /// Paints the interface numbers and the panel name.
        /// </summary>
        private void m_olblPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // For these three topologies both numbers are stacked on the left edge, 42 px apart;
            // with a height of 160 they are drawn at y=72 and y=30.
            if(m_oPanelTopology == AccountTopology.NoRedundancy || m_oPanelTopology == AccountTopology.BusWithoutRedundancyInf1 || m_oPanelTopology == AccountTopology.BusWithoutRedundancyInf2)
            {
                if (!m_bInterfacesReversed)
                {
                    e.Graphics.DrawString("2", new Font("Verdana", 8), new SolidBrush(Color.Red), new Point(m_olblPanel.Location.X, m_olblPanel.Location.Y - 8 + m_olblPanel.Height / 2));
                    e.Graphics.DrawString("1", new Font("Verdana", 8), new SolidBrush(Color.Red), new Point(m_olblPanel.Location.X, m_olblPanel.Location.Y - 50 + m_olblPanel.Height / 2));
                }
                else
                {
                    e.Graphics.DrawString("1", new Font("Verdana", 8), new SolidBrush(Color.Red), new Point(m_olblPanel.Location.X, m_olblPanel.Location.Y - 8 + m_olblPanel.Height / 2));
                    e.Graphics.DrawString("2", new Font("Verdana", 8), new SolidBrush(Color.Red), new Point(m_olblPanel.Location.X, m_olblPanel.Location.Y - 50 + m_olblPanel.Height / 2));
                }
            }
            else
            {
                // Other topologies put one number at each side at mid-height, with the right one
                // drawn 12 px in from the right edge.
                if (m_bInterfacesReversed)
                {
                    e.Graphics.DrawString("2", new Font("Verdana", 8), new SolidBrush(Color.Red), new Point(m_olblPanel.Location.X, m_olblPanel.Location.Y - 8 + m_olblPanel.Height / 2));
                    e.Graphics.DrawString("1", new Font("Verdana", 8), new SolidBrush(Color.Red), new Point(m_olblPanel.Location.X + m_olblPanel.Width - 12, m_olblPanel.Location.Y - 8 + m_olblPanel.Height / 2));
                }
                else
                {
                    e.Graphics.DrawString("1", new Font("Verdana", 8), new SolidBrush(Color.Red), new Point(m_olblPanel.Location.X, m_olblPanel.Location.Y - 8 + m_olblPanel.Height / 2));
                    e.Graphics.DrawString("2", new Font("Verdana", 8), new SolidBrush(Color.Red), new Point(m_olblPanel.Location.X + m_olblPanel.Width - 12, m_olblPanel.Location.Y - 8 + m_olblPanel.Height / 2));
                }
            }
            // The name is copied during paint, so a new PanelName shows only after the next
            // repaint.
            m_olblPanelName.Text = PanelName;    
        }
        
        /// <summary>
        /// MouseDown event handler panel control.
        /// </summary>
        private void PanelLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // Cleared first, so the list holds only the centres from the current press.
            m_oOldLocations.Clear();
            foreach (Control oCtrl in m_oAttachedControls)
            {
                if (oCtrl is CInterfaceButton)
                {
                    m_oOldLocations.Add(((CInterfaceButton)(object)oCtrl).ControlCentre);
                }
            }
        }

        private void m_olblPanel_Click(object sender, EventArgs e)
        {
            // Forwards the label's click so subscribers to this control's Click get it.
            this.OnClick(e);
        }

        /// <summary>
        /// To reverse the interface.
        /// </summary>
        public void menuItem1_Click(object sender, System.EventArgs e)
        {
            // With NoRedundancy only the flag flips; the buttons move the next time
            // ResetAllControls runs on a move.
            if (m_oPanelTopology == AccountTopology.NoRedundancy)
            {
                m_bInterfacesReversed = !m_bInterfacesReversed;
                // Empties the context menu after one reversal, so the menu cannot reverse the
                // interfaces again.
                ContextMenu.MenuItems.Clear();
                Parent.Refresh();
            }
            else
            {
                // When several buttons share an index, the last one in the list wins; both indexes
                // must be present, or the swap reads a null button.
                CInterfaceButton oButton1 = null, oButton2 = null;
                foreach (Control oCtrl in m_oAttachedControls)
                {
                    if (oCtrl is CInterfaceButton)
                    {
                        if (((CInterfaceButton)(object)oCtrl).iIntfIndex == 0)
                        {
                            oButton1 = (CInterfaceButton)(object)oCtrl;
                        }
                        else
                        {
                            oButton2 =(CInterfaceButton) (object) oCtrl;
                        }
                    }
                }

                // The swap happens before the flag flips; the repaint then draws the numbers for
                // the new state.
                RearrangeConnectionsForInterfaces(oButton1, oButton2);
                m_bInterfacesReversed = !m_bInterfacesReversed;
                ContextMenu.MenuItems.Clear();
                Parent.Refresh();
            }
        }
        /// <summary>
        /// Get or Set the name of panel.
        /// </summary>
        public string PanelName
        {
            get
            {
                return m_sPanelName;
            }
            set
            {
                m_sPanelName = value;
            }
        }

        /// <summary>
        /// To swap the locations of the interface buttons.
        /// </summary>
        private void RearrangeConnectionsForInterfaces(CInterfaceButton oButton1, CInterfaceButton oButton2)
        {
            // A plain exchange of the two Location values through a temporary.
            Point tempLocation = oButton1.Location;
            oButton1.Location = oButton2.Location;
            oButton2.Location = tempLocation;
        }
        /// <summary>
        /// To get the Reverse Interface menu item.
        /// </summary>
        public MenuItem ReverseInterfaceMnuItem
        {
            get
            {
                return menuItem1;
            }
        }

        /// <summary>
        /// Sets the same tooltip on both the name label and the filling label, so hovering either
        /// one shows it.
        /// </summary>
        public void SetToolTip(string sText)
        {
            m_otoolTip.SetToolTip(this.m_olblPanelName, sText);
            m_otoolTip.SetToolTip(this.m_olblPanel, sText);
        }
    }
}
