/*
 * Handles FLM430 inputs during configuration save and load. When writing, it claims any node that
 * FeedbackConfigurationNodeLogic reports as used for feedback but writes nothing for it, so such
 * inputs are left out of the output. It never takes over reading. After an FLM430 I2M1 or I4R2
 * device has loaded, it adds a default, unused input node for every input port that has no child
 * yet. Input ports are numbered after the device's output ports.
 */
using System;
using System.IO;
using System.Xml;

using Ixdalin.BT.RPS.Domain.Contracts.Device;
using Ixdalin.BT.RPS.Domain.Contracts.Panel;
using Ixdalin.BT.RPS.Domain.Contracts.Service;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.BT.RPS.Domain.Settings;
using Ixdalin.BT.RPS.Domain.UseCases;
using Ixdalin.RAMV.GlobalSettings;

using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Configuration;
using BRATEZA.PanelConfig.Common.Extension;

using Ixdalin.ST.RPS.CrossCutting.DI;
using System.Collections.Generic;
using System.Linq;
using TreeNodeTraversalExtension = BRATEZA.PanelConfig.Common.Extension.TreeNodeTraversalExtension;
using DevicePropertyName = BRATEZA.PanelConfig.Common.Domain.Data.DevicePropertyName;
using BRATEZA.PanelConfig.Common.Domain.Device;
using BRATEZA.PanelConfig.Common.Domain.Dependency;

namespace BRATEZA.PanelConfig.Common.Domain.Panel
{
    [RegisterAs(typeof(IConfigurationReader), typeof(IConfigurationWriter))]
    public class InputUsedAsFeedbackDataLogic : IConfigurationWriter, IConfigurationReader
    {
        private readonly IEnvironmentProvider _environmentProvider;

        public InputUsedAsFeedbackDataLogic(IEnvironmentProvider environmentProvider)
        {
            _environmentProvider = environmentProvider;
        }

        public void AppendContent(IConfigurationNode node, StreamWriter writer, Version accountVersion)
        {
        }

        public void AppendContentAfter(IConfigurationNode node, StreamWriter writer, Version accountVersion)
        {
        }

        public bool OverrideXmlOutput(IConfigurationNode node, StreamWriter writer, Version accountVersion)
        {
            // A true result claims the node, but nothing is written to the writer, which drops
            // feedback inputs from the output.
            return FeedbackConfigurationNodeLogic.IsUsedAsFeedback(node);
        }

        public bool OverrideXmlRead(XmlNode xmlNode, IConfigurationNode currentNode, AccountVersion accountVersion)
        {
            return false;
        }

        public void AfterNodeLoaded(IConfigurationNode currentNode, AccountVersion accountVersion)
        {
            // Only these two device kinds get their missing inputs filled in; every other node
            // returns at once.
            if (!currentNode.IsAnyDevice(DeviceNodeName.Flm430I2M1, DeviceNodeName.Flm430I4R2))
            {
                return;
            }

            // The input children that already exist decide which ports are skipped below.
            var inputs = currentNode.ChildrenOf(DeviceNodeName.Flm430Input);
            var allPossibleSubNodes = new List<IDefaultConfigurationNode>();
            // The template for new inputs is the first possible sub-node that is an input device.
            // If there is none, nothing is added.
            currentNode.GetAllPossibleSubNodes(allPossibleSubNodes);
            var inputDefaultNode =
                allPossibleSubNodes.FirstOrDefault(a => a.IsDevice(DeviceNodeName.Flm430Input));

            if (inputDefaultNode == null)
            {
                return;
            }

            // The input count comes from the device's default node. int.Parse throws if the
            // property is not an integer.
            var maxInputCount = int.Parse(currentNode.m_oDefaultNode.GetProperty("Max_NN_FLM430_Input"));

            // Inputs follow the outputs: I2M1 offsets them by its output maximum, and I4R2 by its
            // relay output maximum. For example, with an offset of 2 and 4 inputs, ports 3 to 6
            // are checked.
            var startingPort =
                int.Parse(currentNode.m_oDefaultNode.GetProperty(
                    currentNode.IsDevice(DeviceNodeName.Flm430I2M1) ? "Max_NN_FLM430_Output" : "Max_NN_RelayOutput"));
            for (var port = 1; port <= maxInputCount; port++)
            {
                var actualPortNo = port + startingPort;
                // A port that is already present is skipped, so running this again adds no
                // duplicates.
                if (inputs.Any(a => a.GetPropertyValueAsInteger(DevicePropertyName.Port) == actualPortNo))
                {                    
                    continue;
                }

                // Each new input is created from the template in the current environment and
                // marked Unused on its computed port.
                var defaultInputNode = _environmentProvider.GetCurrentEnvironment().NodeCreator.CreateNode(inputDefaultNode);
                defaultInputNode.SetPropertySaveValue(DevicePropertyName.Port, actualPortNo.ToString());
                defaultInputNode.SetPropertySaveValue(DevicePropertyName.UsageType, UsageType.Unused.ToString());
                // Only on I2M1, and only when the template has a Resistor property, is the
                // resistor cleared to an empty string.
                if (defaultInputNode.HasProperty(DevicePropertyName.Resistor) &&
                    currentNode.IsDevice(DeviceNodeName.Flm430I2M1))
                {
                    defaultInputNode.SetPropertySaveValue(DevicePropertyName.Resistor, string.Empty);
                }
                
                // The insert index is the port number minus one; for example, port 3 is inserted
                // at index 2.
                currentNode.AddNode(defaultInputNode, actualPortNo - 1);
            }
        }

        public void BeforeNodeLoaded(IConfigurationNode node, AccountVersion accountVersion)
        {
        }
    }
}
