/*
 * Reads and writes control zones of an FLM430 I2M1 device as an IConfigurationReader and
 * IConfigurationWriter. On load, when the current node is that device and the domain context's
 * account version is at least AccountVersion.Version4Iteration5, it deserializes a ControlZone
 * element into a ControlZoneDto and fills its empty fields with defaults. It then converts the DTO
 * into a configuration node and appends that node to the device. On save, it claims Flm430Output
 * nodes whose SiType is MpSiControl, resets their SubType and serializes them through the same
 * DTO.
 */
using System;
using System.IO;
using System.Xml;
using Ixdalin.BT.RPS.Domain.Contracts.Panel;
using Ixdalin.BT.RPS.Domain.Contracts.Service;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.IO.Xml;

using BRATEZA.PanelConfig.Common.Domain.Configuration;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using Ixdalin.BT.RPS.Domain.Extension;
using BRATEZA.PanelConfig.Common.Domain.DataTransferObject;
using BRATEZA.PanelConfig.Common.Contracts;
using DevicePropertyName = BRATEZA.PanelConfig.Common.Domain.Data.DevicePropertyName;

namespace BRATEZA.PanelConfig.Common.Domain.Panel
{
    [RegisterAs(typeof(IConfigurationReader), typeof(IConfigurationWriter))]
    public class ControlMonitoredConfigurationDataLogic : IConfigurationReader, IConfigurationWriter
    {
        private readonly IXmlSerializer _xmlSerializer;
        private readonly IEnvironmentProvider _environmentProvider;
        private readonly IDomainContextProvider _domainContextProvider;

        public ControlMonitoredConfigurationDataLogic(IXmlSerializer xmlSerializer,
            IEnvironmentProvider environmentProvider, IDomainContextProvider domainContextProvider)
        {
            _xmlSerializer = xmlSerializer;
            _environmentProvider = environmentProvider;
            _domainContextProvider = domainContextProvider;
        }

        public bool OverrideXmlRead(XmlNode xmlNode, IConfigurationNode currentNode, AccountVersion accountVersion)
        {
            // The version check reads the domain context, not the accountVersion argument.
            // Returning false tells the caller that this reader did not consume the element.
            if (!currentNode.IsDevice(DeviceNodeName.Flm430I2M1) || !_domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4Iteration5))
            {
                return false;
            }

            // Only a non-null element whose name matches the ControlZone name exactly (ordinal,
            // case-sensitive) and that has children is handled. An empty ControlZone element falls
            // through as not handled.
            if (xmlNode == null || !xmlNode.Name.Equals((string)DeviceNodeName.ControlZone, StringComparison.Ordinal) ||
                !xmlNode.HasChildNodes)
            {
                return false;
            }

            // The stream holds the outer XML, so the serializer sees the element's own root tag as
            // well as its children.
            var xmlInStream = xmlNode.CreateStreamFromOuterXml();
            var dto = _xmlSerializer.Deserialize<ControlZoneDto>(xmlInStream);

            // Missing or empty fields get defaults before conversion. For example, an element with
            // no Supervised child ends up with Supervised = "ST_NO", and a missing operating mode
            // becomes the name of OperatingMode.None.
            if (string.IsNullOrEmpty(dto.OperatingMode1))
            {
                dto.OperatingMode1 = OperatingMode.None.ToString();
            }
            if (string.IsNullOrEmpty(dto.InvertActivation1))
            {
                dto.InvertActivation1 = "ST_NO";
            }
            if (string.IsNullOrEmpty(dto.Supervised))
            {
                dto.Supervised = "ST_NO";
            }

            var control = dto.ToControlZone();
            // The new node is built for the current environment and added as a child of the device
            // node being loaded.
            currentNode.AddNode(control.ToConfigurationNode(_environmentProvider.GetCurrentEnvironment()));
            xmlInStream.Dispose();
            return true;
        }

        /// <summary>
        /// These hooks do nothing, so the class acts only through the two override methods.
        /// </summary>
        public void AfterNodeLoaded(IConfigurationNode currentNode, AccountVersion accountVersion)
        {
        }

        public void BeforeNodeLoaded(IConfigurationNode node, AccountVersion accountVersion)
        {
        }

        public void AppendContent(IConfigurationNode node, StreamWriter writer, Version accountVersion)
        {
        }

        public void AppendContentAfter(IConfigurationNode node, StreamWriter writer, Version accountVersion)
        {
        }

        public bool OverrideXmlOutput(IConfigurationNode node, StreamWriter writer, Version accountVersion)
        {
            // Only output nodes whose raw SiType converts to MpSiControl are written here.
            // Returning false leaves every other node to other handling.
            if (!node.IsDevice(DeviceNodeName.Flm430Output) || (SecurityItemType)node.GetPropertyRaw(DevicePropertyName.SiType) != SecurityItemType.MpSiControl)
            {
                return false;
            }

            // This changes the node itself, not just the written copy, so SubType stays None in
            // memory after saving. Nodes without a SubType property are left untouched.
            if (node.HasProperty(DevicePropertyName.SubType))
            {
                node.SetPropertySaveValue(DevicePropertyName.SubType, SubType.None.Value);
            }

            // The node goes through the ControlZone model into the DTO that the serializer writes.
            // Returning true marks the node's output as handled.
            var dto = node.ToControlZone().ToControlZoneDto();
            _xmlSerializer.Serialize(dto, writer);

            return true;
        }
    }
}
