/*
 * Mouse-down and mouse-up callbacks on an interface control; only mouse-up returns a CConnection.
 */
using System.Drawing;
using System.Windows.Forms;
namespace BRATEZA.PanelConfig.DiagramReports
{
    public delegate void InterfaceMouseDownHandler(Control oInfCtrl, Point infPt1);
    public delegate CConnection InterfaceMouseUpHandler(Control oInfCtrl, Point infPt2);


}
