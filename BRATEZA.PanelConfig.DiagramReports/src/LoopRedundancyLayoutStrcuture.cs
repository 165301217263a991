/*
 * Declares callback signatures for panel placement and connection: one family takes a location and
 * a configuration node, one only a location, and one two nodes, two indices and a reverse flag.
 */
using System.Drawing;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.DiagramReports
{
    public delegate void AddPanelInformationDelegate(Point oPoint, IConfigurationNode oNodeToBeSet);
    public delegate void ZAddPanelInformationDelegate(Point oPoint, IConfigurationNode oNodeToBeSet);
    public delegate void SAddPanelInformationDelegate(Point oPoint, IConfigurationNode oNodeToBeSet);

    /// <summary>
    /// The Z- and S-prefixed delegates match their counterparts' signatures but are distinct types,
    /// so an instance of one cannot be assigned to another.
    /// </summary>
    public delegate void AddPanelDelegate(Point oLocation);
    public delegate void ZAddPanelDelegate(Point oLocation);
    public delegate void SAddPanelDelegate(Point oLocation);

    public delegate void CreateConnectionDelegate(IConfigurationNode oConnectedFrom,
                                    IConfigurationNode oConnectedTo, int FromIndex,
                                                    int ToIndex, bool bReverse);
    public delegate void ZCreateConnectionDelegate(IConfigurationNode oConnectedFrom,
                                    IConfigurationNode oConnectedTo, int FromIndex,
                                                    int ToIndex, bool bReversed);
}
