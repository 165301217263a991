using System.Windows.Forms;

namespace BRATEZA.PanelConfig.DiagramReports
{
    /// <summary>
    /// Raised when a panel label is moved in the diagram.
    /// </summary>
    public delegate void PanelMoveHandler(PanelLabel oPnlLblCtrl);
    /// <summary>
    /// call back event which will indicate the line is connected between
    /// panels both internal and external connections
    /// </summary>
    /// <param name="oConnObj">CConnection</param>
    public delegate void LineConnectionHandler(CConnection oConnObj);

    /// <summary>
    /// call back event which will indicate the click on each panel control
    /// for what ever usage
    /// </summary>
    /// <param name="oPanelCtrl">CPanelControl -clicked panel control</param>
    public delegate void PanelClickHandler(CPanelControl oPanelCtrl);
    /// <summary>
    /// Same role as PanelMoveHandler, but passes the panel control rather than its label.
    /// </summary>
    public delegate void PanelMoveHandle(CPanelControl oPanelCtrl);
}
