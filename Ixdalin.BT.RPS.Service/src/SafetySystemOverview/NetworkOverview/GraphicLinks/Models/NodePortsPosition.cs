/*
 * Holds the computed horizontal positions of one node's ports for one interface type.
 * GetPortPosition returns the position of the first entry with the given port number, or null when
 * no such port is recorded.
 */
using Ixdalin.BT.RPS.Domain.Export;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview.GraphicLinks.Models
{
    internal class PortPosition
    {
        public int Number { get; set; }
        public float? Position { get; set; }
    }

    internal class NodePortsPosition
    {
        public int NodeNumber { get; set; }
        public int NetGroup   { get; set; }
        public NetInterfaceType NetInterfaceType { get; set; }
        public IEnumerable<PortPosition> NodePortsPositionInformation { get; set; }

        internal float? GetPortPosition(int portNumber) => NodePortsPositionInformation.FirstOrDefault(e => e.Number.Equals(portNumber))?.Position;
    }
}
