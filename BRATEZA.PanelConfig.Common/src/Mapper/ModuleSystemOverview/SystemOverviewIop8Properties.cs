/*
 * Builds sixteen system overview entries for an IOP8 module, one per physical port, from the
 * children of the module node. Odd ports 1 to 15 are inputs and even ports 2 to 16 are outputs.
 * Two loops fill a fixed array at index port minus one, so inputs and outputs end up interleaved
 * as IN1, OUT1, IN2, OUT2 and so on. InputProperties and OutputProperties each look for a child of
 * the matching I/O device type on that port with a positive SI number. When none is found, they
 * log a warning and return an entry without address and label.
 */
namespace BRATEZA.PanelConfig.Common.Mapper.ModuleSystemOverview
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Ixdalin.BT.RPS.Domain;
    using Ixdalin.BT.RPS.Domain.Data;
    using Ixdalin.BT.RPS.Domain.Export;
    using Ixdalin.ST.RPS.CrossCutting.Log;

    using Localization;

    using BRATEZA.PanelConfig.Common.Domain;
    using BRATEZA.PanelConfig.Common.Domain.Data;
    using BRATEZA.PanelConfig.Common.Extension;

    public class SystemOverviewIop8Properties : ISystemOverviewProperties
    {
        private readonly ILogger _logger;

        public DeviceCtnName CtnKey => DeviceCtnName.Iop8;

        public string ModuleImageFileName => "IOP8-Module.png";

        public SystemOverviewIop8Properties(ILogger logger)
        {
            this._logger = logger;
        }

        /// <summary>
        /// In these formats {0} is the 1-based input or output index, not the port number.
        /// </summary>
        private readonly string InAbbreviation = "IN{0}";
        private readonly string OutAbbreviation = "OUT{0}";
        /// <summary>
        /// Inputs start at port 1 and outputs at port 2; both step by 2 up to port 16, which is
        /// also the array length.
        /// </summary>
        private readonly int FirstInputPortNumber = 1;
        private readonly int FirstOutputPortNumber = 2;
        private readonly int PortNumberIncrement = 2;
        private readonly int TotalNumberOfInputsOutputs = 16;

        public IEnumerable<SystemOverviewProperty> GetSystemOverviewProperties(IConfigurationNode moduleNode)
        {
            if (moduleNode is null)
            {
                throw new ArgumentNullException(nameof(moduleNode), $"{this.CtnKey.Value} module node object is null.").WithLog(this._logger);
            }

            if (!moduleNode.HasChildren())
            {
                throw new ArgumentNullException(nameof(moduleNode), $"{this.CtnKey.Value} module does not have children.").WithLog(this._logger);
            }

            var moduleSubNodes = moduleNode.Children();

            // The array length equals the highest port number, so each port p from 1 to 16 maps to
            // index p - 1 with no gaps. Changing the total or the increment breaks this mapping:
            // slots would stay null or an index would fall out of range.
            var overviewProperties = new SystemOverviewProperty[TotalNumberOfInputsOutputs];

            for (var inputCounter = this.FirstInputPortNumber;
                 inputCounter <= this.TotalNumberOfInputsOutputs;
                 inputCounter += this.PortNumberIncrement)
            {
                // Port 1 fills index 0, port 3 fills index 2, and so on up to port 15 at index 14.
                overviewProperties[inputCounter - 1] = this.InputProperties(moduleSubNodes, inputCounter);
            }

            for (var outputCounter = this.FirstOutputPortNumber;
                 outputCounter <= this.TotalNumberOfInputsOutputs;
                 outputCounter += this.PortNumberIncrement)
            {
                // Port 2 fills index 1 and port 16 fills index 15, which completes the interleaved
                // order.
                overviewProperties[outputCounter - 1] = this.OutputProperties(moduleSubNodes, outputCounter);
            }

            return overviewProperties;
        }

        private SystemOverviewProperty InputProperties(IConfigurationNode[] moduleSubNodes, int portNumber)
        {
            // A match must be an IoModuleInput child on exactly this port with a positive SI
            // number; the first qualifying child wins.
            var relayOut = moduleSubNodes.FirstOrDefault(
                a => a.IsDevice(DeviceNodeName.IoModuleInput) 
                && a.GetPropertyValueAsInteger(DevicePropertyName.Port) == portNumber
                && a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0);

            // Integer division turns odd ports into input numbers: port 1 gives 0 + 1 = 1, port 3
            // gives 1 + 1 = 2, and port 15 gives 7 + 1 = 8.
            int inputIndex = (portNumber / 2) + 1;
            if (relayOut == null)
            {
                // Logged at Warn level, once per unmatched port.
                this._logger.Warn($"No relay properties in {this.CtnKey.Value} IConfigurationNode object for port number {portNumber}.");
                return new SystemOverviewProperty
                {
                    Abbreviation = string.Format(this.InAbbreviation, inputIndex),
                    Description = Message.InputWithMaxVoltageOf5DcAt01mAPerInput
                };
            }

            // The address joins the SI number and the sub number with a dot, so 5 and 2 give
            // "5.2"; the label is copied from the node.
            return new SystemOverviewProperty
            {
                Abbreviation = string.Format(this.InAbbreviation, inputIndex),
                Description = Message.InputWithMaxVoltageOf5DcAt01mAPerInput,
                Address = relayOut.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) + "." + relayOut.GetPropertyValueAsInteger(DevicePropertyName.SubNumber),
                Label = relayOut.GetPropertyValue(DevicePropertyName.Label)
            };
        }

        private SystemOverviewProperty OutputProperties(IConfigurationNode[] moduleSubNodes, int portNumber)
        {
            // The same rules as the input search, but restricted to IoModuleOutput children.
            var relayOut = moduleSubNodes.FirstOrDefault(
                a => a.IsDevice(DeviceNodeName.IoModuleOutput) 
                && a.GetPropertyValueAsInteger(DevicePropertyName.Port) == portNumber
                && a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) > 0);

            // Even ports divide exactly: port 2 gives OUT1 and port 16 gives OUT8.
            int outputIndex = (portNumber / 2);
            if (relayOut == null)
            {
                this._logger.Warn($"No relay properties in {this.CtnKey.Value} IConfigurationNode object for port number {portNumber}.");
                return new SystemOverviewProperty
                {
                    Abbreviation = string.Format(this.OutAbbreviation, outputIndex),
                    Description = Message.OutputsWithMaxVoltageOf35DcNominal700mA
                };
            }

            return new SystemOverviewProperty
            {
                Abbreviation = string.Format(this.OutAbbreviation, outputIndex),
                Description = Message.OutputsWithMaxVoltageOf35DcNominal700mA,
                Address = relayOut.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) + "." + relayOut.GetPropertyValueAsInteger(DevicePropertyName.SubNumber),
                Label = relayOut.GetPropertyValue(DevicePropertyName.Label)
            };
        }
    }
}
