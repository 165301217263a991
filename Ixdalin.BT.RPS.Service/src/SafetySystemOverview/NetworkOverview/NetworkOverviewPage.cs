/*
 * Builds the network overview page from an array of nodes. The constructor sets margins and
 * spacing and places a single NetworkOverviewTableElement on the page. That element holds
 * upper-cased localized header texts and one content entry per node, in input order. Each entry
 * copies the node's identity fields and fills six interface slots (CAN 1 and 2, then Ethernet 1 to
 * 4), which the table component renders as its last six columns. Nodes whose interfaces all have
 * type None are treated as servers and get six plain NetInterface objects instead of looked-up
 * line numbers.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.PDFGenerator.Domain;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;
using Ixdalin.BT.RPS.Domain.Export;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview
{
    public class NetworkOverviewPage : BaseReportPage
    {
        public NetworkOverviewPage(Node[] nodes)
        {
            LeftMargin = 20;
            RightMargin = 20;
            BottomMargin = 20;
            TopMargin = 0;
            HorizontalSpacing = 7;
            VerticalSpacing = 15;

            PageElements = new List<BasePageElement> {CreateNetworkOverviewTable(nodes)};
        }

        private static BasePageElement CreateNetworkOverviewTable(Node[] nodes)
        {
            return new NetworkOverviewTableElement
            {
                TypeHeader = Localization.Message.Type.ToUpper(),
                LabelHeader = Localization.Message.Label.ToUpper(),
                GroupHeader = Localization.Message.Group.ToUpper(),
                ScopeHeader = Localization.Message.Scope.ToUpper(),
                IpAddressHeader = Localization.Message.IpAddress.ToUpper(),
                Content = GetTableContent(nodes).ToList()
            };
        }

        private static NetworkOverviewTableContent[] GetTableContent(Node[] nodes)
        {
            var nodesLength = nodes.Length;
            var networkOverviewTableContent = new NetworkOverviewTableContent[nodesLength];

            for (var i = 0; i < nodesLength; i++)
            {
                // All returns true for an empty interface collection, so a node with no interfaces
                // also takes the server path.
                var isServer =
                    nodes[i].NetInterfaces.All(e => e.Type == NetInterfaceType.None);
                // The number of Ethernet interfaces decides below which of Ethernet 2 to 4 get
                // looked up.
                var availableEthernetInterfaces =
                    nodes[i].NetInterfaces.Count(e => e.Type == NetInterfaceType.Ethernet);
                networkOverviewTableContent[i] = GenerateNodeOverviewContent(nodes[i], isServer, availableEthernetInterfaces);
            }
            
            return networkOverviewTableContent;
        }

        private static NetworkOverviewTableContent GenerateNodeOverviewContent(Node node, bool isServer, int availableEthernetInterfaces)
        {
            if (isServer)
            {
                // Group joins net group and net node with a dot, e.g. 2 and 5 give "2.5". Servers
                // get default NetInterface objects, so no interface lookup can fail for them.
                var generateNodeOverviewContent = new NetworkOverviewTableContent
                {
                    PnaRsn = node.PnaRsn,
                    NodeType = node.NodeType,
                    Label = node.Label,
                    Group = $"{node.NetGroup}.{node.NetNode}",
                    Scope = node.Scope,
                    IpAddress = node.IpAddress
                };
                generateNodeOverviewContent.NetInterface[0] = new NetInterface();
                generateNodeOverviewContent.NetInterface[1] = new NetInterface();
                generateNodeOverviewContent.NetInterface[2] = new NetInterface();
                generateNodeOverviewContent.NetInterface[3] = new NetInterface();
                generateNodeOverviewContent.NetInterface[4] = new NetInterface();
                generateNodeOverviewContent.NetInterface[5] = new NetInterface();
                return generateNodeOverviewContent;
            }
            
            var generateNodeOverviewInfo = new NetworkOverviewTableContent
            {
                PnaRsn = node.PnaRsn,
                NodeType = node.NodeType,
                Label = node.Label,
                Group = $"{node.NetGroup}.{node.NetNode}",
                Scope = node.Scope,
                IpAddress = node.IpAddress
            };
            // CAN 1, CAN 2 and Ethernet 1 are required: First throws InvalidOperationException
            // when a non-server node lacks any of them.
            generateNodeOverviewInfo.NetInterface[0] = new NetInterface
            {
                Type = NetInterfaceType.CAN,
                InterfaceNumber = 1,
                ConnectedToNetLineNumber = node.NetInterfaces.First(e =>
                    e.Type == NetInterfaceType.CAN && e.InterfaceNumber == 1).ConnectedToNetLineNumber
            };

            generateNodeOverviewInfo.NetInterface[1] = new NetInterface
            {
                Type = NetInterfaceType.CAN,
                InterfaceNumber = 2,
                ConnectedToNetLineNumber = node.NetInterfaces.First(e =>
                    e.Type == NetInterfaceType.CAN && e.InterfaceNumber == 2).ConnectedToNetLineNumber
            };

            generateNodeOverviewInfo.NetInterface[2] = new NetInterface
            {
                Type = NetInterfaceType.Ethernet,
                InterfaceNumber = 1,
                ConnectedToNetLineNumber = node.NetInterfaces.First(e =>
                    e.Type == NetInterfaceType.Ethernet && e.InterfaceNumber == 1).ConnectedToNetLineNumber
            };

            // The count drops before each optional slot, so Ethernet n is looked up only when at
            // least n Ethernet interfaces exist. With 3, Ethernet 2 (2 left) and Ethernet 3 (1
            // left) are looked up, and Ethernet 4 (0 left) stays null, shown as "-".
            availableEthernetInterfaces--;
            // The count only says how many Ethernet interfaces exist. The one with this exact
            // number must also be present, or First throws.
            generateNodeOverviewInfo.NetInterface[3] = new NetInterface
            {
                Type = NetInterfaceType.Ethernet,
                InterfaceNumber = 2,
                ConnectedToNetLineNumber = availableEthernetInterfaces <= 0
                    ? null
                    : node.NetInterfaces.First(e =>
                            e.Type == NetInterfaceType.Ethernet && e.InterfaceNumber == 2)
                        .ConnectedToNetLineNumber
            };

            availableEthernetInterfaces--;
            generateNodeOverviewInfo.NetInterface[4] = new NetInterface
            {
                Type = NetInterfaceType.Ethernet,
                InterfaceNumber = 3,
                ConnectedToNetLineNumber = availableEthernetInterfaces <= 0
                    ? null
                    : node.NetInterfaces.First(e =>
                            e.Type == NetInterfaceType.Ethernet && e.InterfaceNumber == 3)
                        .ConnectedToNetLineNumber
            };

            availableEthernetInterfaces--;
            generateNodeOverviewInfo.NetInterface[5] = new NetInterface
            {
                Type = NetInterfaceType.Ethernet,
                InterfaceNumber = 4,
                ConnectedToNetLineNumber = availableEthernetInterfaces <= 0
                    ? null
                    : node.NetInterfaces.First(e =>
                            e.Type == NetInterfaceType.Ethernet && e.InterfaceNumber == 4)
                        .ConnectedToNetLineNumber
            };

            return generateNodeOverviewInfo;
        }
    }
}
