/*
 * Adds Ethernet network interfaces and Ethernet ports to a panel's configuration tree. New nodes
 * are built through the current environment's node creator, and the configuration is then marked
 * as changed. AddEthernetInterface builds a NetInterface node with a hidden EthernetParam child
 * and inserts it under the panel's NetInterfaces node. The insert position comes from
 * GetEthernetInterfaceInsertIndexFor, which keeps Ethernet interfaces ordered by interface number.
 * AddEthernetPort adds an Ethernet node to the given on-board node as a non-visible sub node.
 */
using System;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain.Device
{
    [RegisterAs(typeof(IPanelLogicService))]
    public class PanelLogic : IPanelLogicService
    {
        private readonly IEnvironmentProvider _environmentProvider;

        public PanelLogic(IEnvironmentProvider environmentProvider)
        {
            _environmentProvider = environmentProvider;
        }

        public void AddEthernetInterface(IConfigurationNode panelNode, int interfaceNumber)
        {
            IConfigurationNode netInterfaces = panelNode.FirstChildOf(DeviceNodeName.NetInterfaces);

            // A panel without a NetInterfaces child gets no interface, and the configuration is
            // not marked changed.
            if (null == netInterfaces)
                return;

            IConfigurationNode netInterface = _environmentProvider.GetCurrentEnvironment().NodeCreator.CreateNode(DeviceNodeName.NetInterface);
            // A new interface starts unused and connected to netline 0.
            netInterface.SetPropertySaveValue(DevicePropertyName.Type, "ETHERNET");
            netInterface.SetPropertyValue(DevicePropertyName.InterfaceNbr, interfaceNumber.ToString());
            netInterface.SetPropertyValue(DevicePropertyName.ConnectedToNetlineNbr, "0");
            netInterface.SetPropertySaveValue(DevicePropertyName.IsUsed, "ST_NO");

            IConfigurationNode ethernetParam =
                _environmentProvider.GetCurrentEnvironment().NodeCreator.CreateNode(DeviceNodeName.EthernetParam);

            _environmentProvider.GetCurrentEnvironment().HelperClass.AddToNonVisibleSubNodes(netInterface, ethernetParam);

            // Insertion goes through the environment's addition object. If that lookup yields no
            // CAddition, no node is inserted, but the configuration is still marked changed below.
            CAddition addition = _environmentProvider.GetCurrentEnvironment().GetObject(CEnvironmentClassKeys.AdditionObject) as CAddition;
            addition?.AddNodes(netInterfaces, netInterfaces.LinkedTreeNode,
                netInterface, GetEthernetInterfaceInsertIndexFor(interfaceNumber, netInterfaces), System.Windows.Forms.DragDropEffects.None, false);

            _environmentProvider.MarkConfigurationChangedAs(true);
        }

        public void AddEthernetPort(IConfigurationNode onBoardNode, int portNumber)
        {
            IConfigurationNode ethernetNode = _environmentProvider.GetCurrentEnvironment().NodeCreator.CreateNode(DeviceNodeName.Ethernet);
            ethernetNode.SetPropertyValue(DevicePropertyName.Port, portNumber.ToString());
            ethernetNode.SetPropertySaveValue(DevicePropertyName.Enabled, "ST_NO");

            _environmentProvider.GetCurrentEnvironment().HelperClass.AddToNonVisibleSubNodes(onBoardNode, ethernetNode);
            _environmentProvider.MarkConfigurationChangedAs(true);
        }

        public int GetEthernetInterfaceInsertIndexFor(int ethernetInterfaceNumber, IConfigurationNode netInterfaces)
        {
            // Finds the first Ethernet NetInterface whose number is larger than the new one. For
            // example, with Ethernet interfaces 1 and 3 present, adding 2 returns the index of
            // interface 3, so the new node goes in front of it.
            int replaceIndex = netInterfaces.m_oSubNodes.FindIndex(a =>
                        a.IsDevice(DeviceNodeName.NetInterface)
                        && a.GetPropertyRaw(DevicePropertyName.Type) == "ETHERNET"
                        && a.GetPropertyValueAsInteger(DevicePropertyName.InterfaceNbr) > ethernetInterfaceNumber);

            // With no larger number, or no sub nodes at all, the index is Count, so the node is
            // appended at the end.
            return replaceIndex >= 0 ? replaceIndex : netInterfaces.m_oSubNodes.Count;
        }
    }
}
