/*
 * Declares the layout steps for one topology: size the drawing, place panels, then build
 * connection lines; GetLayout returns bus coordinates through its ref list.
 */
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using System.Drawing;

namespace BRATEZA.PanelConfig.DiagramReports
{
    public interface ITopologyStructure
    {
        Size CalculateDrawingSize();
        void GetLayout(List<CDrawingElement> oPanelList, ref List<Point> olstBusCoord);
        void FindCoordinates(List<CDrawingElement> oPanelList);
        List<CConnectionLine> GetConnectedLines(List<CDrawingElement> oPanelList, List<Point> olstBusCoord);
    }
}
