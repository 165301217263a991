using System;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Panel;

namespace Ixdalin.BT.RPS.Domain.Export
{
    /// <summary>
    /// A node of the panel network: a panel, a remote keypad or a server.
    /// </summary>
    public class Node
    {
        public int NetGroup { get; set; }

        public int NetNode { get; set; }

        public string NodeType { get; set; }

        /// <summary>
        /// The node type as the configuration stores it (a <see cref="PanelNodeType"/> name).
        /// </summary>
        public string RawNodeType { get; set; }

        public string PnaRsn { get; set; }

        public string Label { get; set; }

        public string Scope { get; set; }

        public string NodeImagePath { get; set; }

        public string IpAddress { get; set; }

        public NetInterface[] NetInterfaces { get; set; }

        public Panel Panel { get; set; }

        public bool IsServerNode() => PanelNodeType.Servers.Any(a => a.Equals(RawNodeType));
    }
}
