/*
 * Acts only as a configuration reader and never takes over XML reading. Before a node loads, it
 * checks whether the node is the InputRelay on port 5 of a Rmh0002AModule or LsniRle parent. If
 * so, it sets that node's Visible flag to false and its VisibleForInteractions flag to true. Every
 * other node passes through unchanged, and the remaining reader hooks do nothing.
 */
using Ixdalin.BT.RPS.Domain.Contracts.LegacyAdapter;
using Ixdalin.BT.RPS.Domain.Contracts.Panel;
using Ixdalin.BT.RPS.Domain.Contracts.Service;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.IO.Xml;

using BRATEZA.PanelConfig.Common.Domain.Configuration;
using BRATEZA.PanelConfig.Common.Domain.DataTransferObject;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;

using System.Xml;
using TreeNodeTraversalExtension = BRATEZA.PanelConfig.Common.Extension.TreeNodeTraversalExtension;
using DevicePropertyName = BRATEZA.PanelConfig.Common.Domain.Data.DevicePropertyName;

namespace BRATEZA.PanelConfig.Common.Domain.Panel
{
    [RegisterAs(typeof(IConfigurationReader))]
    public class RelayHighVoltagePortConfigurationDataLogic : IConfigurationReader
    {
        private readonly IXmlSerializer _xmlSerializer;
        private readonly IEnvironmentProvider _environmentProvider;

        public RelayHighVoltagePortConfigurationDataLogic(IXmlSerializer xmlSerializer,
            IEnvironmentProvider environmentProvider)
        {
            _xmlSerializer = xmlSerializer;
            _environmentProvider = environmentProvider;
        }

        public bool OverrideXmlRead(XmlNode xmlNode, IConfigurationNode currentNode, AccountVersion accountVersion)
        {
            return false;
        }

        public void AfterNodeLoaded(IConfigurationNode currentNode, AccountVersion accountVersion)
        {
        }

        public void BeforeNodeLoaded(IConfigurationNode node, AccountVersion accountVersion)
        {
            // The parent is looked up through the traversal extension before the node has loaded.
            var parent = TreeNodeTraversalExtension.Parent(node);
            // All three conditions must hold. The port is compared as an integer, so only port 5
            // of an input relay under one of these two parent kinds is affected.
            if (parent.IsAnyDevice(DeviceNodeName.Rmh0002AModule, DeviceNodeName.LsniRle) && 
                node.IsDevice(DeviceNodeName.InputRelay) && node.GetPropertyValueAsInteger(DevicePropertyName.Port) == 5)
            {
                // Both flags are set together, and nothing here resets them for nodes that do not
                // match.
                node.VisibleForInteractions = true;
                node.Visible = false;
            }
        }
    }
}
