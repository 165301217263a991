/*
 * Declares what a diagram report generator exposes: settable topology kind, ordering, starting
 * point, panel rectangle sizes and scaling, methods that size the drawing control for a panel
 * count per row or column, and GenerateReport overloads that draw onto a Graphics the caller
 * supplies.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.DiagramReports
{
    public interface IDiagramReports
    {

        AccountTopology CurrentTopology { get; set; }
        TopologyOrder TopologyOrderType { get; set; }
        Point IntialCorodinates { get; set; }
        int RectangleWidth { get; set; }
        int RectangleHeight { get; set; }
        Size GetDrawingControlSize(int iNumOfPanelsPerRowOrCol);
        Size GetDrawingControlSize(int iNumOfPanelsPerRowOrCol, bool bValue);
        int HorizontalScalingOfpanels { get; set; }
        int VerticalScalingOfPanels { get; set; }

        void GenerateReport(Graphics oGrap);
        /// <summary>
        /// The two ArrayLists are untyped, so the interface fixes no element type for the common
        /// and wire lists.
        /// </summary>
        void GenerateReport(Graphics oGrap, bool bTopologyRpt,
                                     ArrayList oCommonList, ArrayList oWiresList);
        void GenerateReport(Graphics oGrap, bool bToplogyRpt);
        IConfigurationNode CurrentTreeNode { get; }

    }
}
