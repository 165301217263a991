using System.Drawing;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.DiagramReports
{
    /// <summary>
    /// One network node (panel, server or switch) of the topology editor: a box with its name at the drawing
    /// element's location, and the items of its context menu (reverse the Ethernet or CAN interfaces, switch its
    /// Ethernet settings on or off), which the editor shows on a right click.
    /// </summary>
    public class CPanelControl : UserControl
    {
        public CPanelControl(IEnvironment oEnv, CDrawingElement oDrawingElement)
        {
            DrawingElement = oDrawingElement;
            Size = new Size(120, 50);
            Location = oDrawingElement.Location;
            BackColor = Color.White;
            Visible = oDrawingElement.IsVisible;
            ContextMenu = new ContextMenu();
            RevEthInterfaceMnuItem = new MenuItem(oEnv.GetResource(RPSCommonMessages.IDS_REVERSE_ETH_INTERFACES), (sender, args) =>
            {
                DrawingElement.IsETHPortReversed = !DrawingElement.IsETHPortReversed;
                DrawingElement.IsDirty = true;
            });
            RevCANInterfaceMnuItem = new MenuItem(oEnv.GetResource(RPSCommonMessages.IDS_REVERSE_CAN_INTERFACES), (sender, args) =>
            {
                DrawingElement.IsCANPortReversed = !DrawingElement.IsCANPortReversed;
                DrawingElement.IsDirty = true;
            });
            SwitchEthernetSettings = new MenuItem(oEnv.GetResource(RPSCommonMessages.IDS_EDIT_ETHERNET_SETTINGS), (sender, args) =>
            {
                DrawingElement.EthSettingsPropValue = DrawingElement.EthSettingsPropValue == "ST_YES" ? "ST_NO" : "ST_YES";
            });
        }

        public CDrawingElement DrawingElement { get; }

        public MenuItem RevEthInterfaceMnuItem { get; }

        public MenuItem RevCANInterfaceMnuItem { get; }

        public MenuItem SwitchEthernetSettings { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var oPen = new Pen(DrawingElement.BorderColour.IsEmpty ? Color.Black : DrawingElement.BorderColour, System.Math.Max(1f, DrawingElement.BorderWidth)))
            {
                e.Graphics.DrawRectangle(oPen, 0, 0, Width - 1, Height - 1);
            }
            TextRenderer.DrawText(e.Graphics, DrawingElement.m_sDisplayText ?? DrawingElement.DisplayText, DrawingElement.DisplayFont ?? Font, ClientRectangle,
                DrawingElement.DisplayColor.IsEmpty ? ForeColor : DrawingElement.DisplayColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
