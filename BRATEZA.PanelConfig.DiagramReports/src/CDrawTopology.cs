using System.Collections.Generic;
using System.Drawing;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.DiagramReports
{
    /// <summary>
    /// Draws the connection lines of a topology on a graphics object: each visible line from its first to its second
    /// port in its colour, with its number (and, in edit mode, a box around the number and the selected line thicker).
    /// </summary>
    public class CDrawTopology
    {
        private readonly IEnvironment m_oEnv;
        private readonly bool m_bEditMode;

        public CDrawTopology(IEnvironment oEnv, Graphics oGraphics, bool bEditMode)
        {
            m_oEnv = oEnv;
            GraphicsObj = oGraphics;
            m_bEditMode = bEditMode;
        }

        public Graphics GraphicsObj { get; set; }

        public void DrawLines(Graphics oGraphics, IEnumerable<CConnectionLine> oLines, CConnectionLine oSelectedLine)
        {
            if (oLines == null)
            {
                return;
            }
            foreach (var oLine in oLines)
            {
                if (!oLine.IsVisible || oLine.ConnectedToPort1 == null || oLine.ConnectedToPort2 == null)
                {
                    continue;
                }
                using (var oPen = new Pen(oLine.DisplayColour, m_bEditMode && oLine == oSelectedLine ? 3 : 1))
                {
                    oGraphics.DrawLine(oPen, oLine.ConnectedToPort1.ConnectedLineLocation, oLine.ConnectedToPort2.ConnectedLineLocation);
                }
                var oNumber = oLine.ConnectedNumberLocation;
                using (var oBrush = new SolidBrush(oLine.DisplayColour))
                {
                    oGraphics.DrawString(oLine.DisplayText ?? oLine.ConnectedLineNumber.ToString(), oLine.DisplayFont ?? SystemFonts.DefaultFont, oBrush, oNumber.Location);
                }
                if (m_bEditMode)
                {
                    oGraphics.DrawRectangle(Pens.Gray, oNumber);
                }
            }
        }
    }
}
