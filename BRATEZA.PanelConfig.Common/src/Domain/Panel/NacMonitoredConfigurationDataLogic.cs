/*
 * Reads and writes NAC zones on an FLM430 I2M1 device. Reading uses the same device and
 * account-version checks as the control-zone logic. It deserializes a NAC_ZONE element into a
 * NacZoneDto, then a NacZone, then a configuration node. A NAC with SiNumber 0 and SubNumber 0 is
 * marked MpSiInvalid and kept in the tree. Writing claims Flm430Output nodes typed as NAC or
 * invalid and sets a fixed feedback delay. It writes invalid nodes back as NAC with both numbers
 * 0, so a 0/0 NAC read from the file is written back the same way.
 */
using System;
using System.IO;
using System.Xml;
using Ixdalin.BT.RPS.Domain.Contracts.Panel;
using Ixdalin.BT.RPS.Domain.Contracts.Service;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.IO.Xml;

using BRATEZA.PanelConfig.Common.Domain.Configuration;
using BRATEZA.PanelConfig.Common.Domain.DataTransferObject;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using Ixdalin.BT.RPS.Domain.Schema;
using BRATEZA.PanelConfig.Common.Contracts;
using DevicePropertyName = BRATEZA.PanelConfig.Common.Domain.Data.DevicePropertyName;

namespace BRATEZA.PanelConfig.Common.Domain.Panel
{
    [RegisterAs(typeof(IConfigurationReader), typeof(IConfigurationWriter))]
    public class NacMonitoredConfigurationDataLogic : IConfigurationReader, IConfigurationWriter
    {
        private readonly IXmlSerializer _xmlSerializer;
        private readonly IEnvironmentProvider _environmentProvider;
        private readonly IDomainContextProvider _domainContextProvider;
        /// <summary>
        /// The element name is matched exactly with ordinal comparison.
        /// </summary>
        private const string NacZoneNodeName = "NAC_ZONE";
        /// <summary>
        /// This value overwrites FeedbackDelay on every NAC this writer serializes, whatever value
        /// the node held.
        /// </summary>
        private const int DefaultFeedbackDelay = 240;

        public NacMonitoredConfigurationDataLogic(IXmlSerializer xmlSerializer,
            IEnvironmentProvider environmentProvider, IDomainContextProvider domainContextProvider)
        {
            _xmlSerializer = xmlSerializer;
            _environmentProvider = environmentProvider;
            _domainContextProvider = domainContextProvider;
        }

        public bool OverrideXmlRead(XmlNode xmlNode, IConfigurationNode currentNode, AccountVersion accountVersion)
        {
            // The version is taken from the domain context rather than the accountVersion
            // argument.
            if (!currentNode.IsDevice(DeviceNodeName.Flm430I2M1) || !_domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4Iteration5))
            {
                return false;
            }

            if (xmlNode == null || !xmlNode.Name.Equals(NacZoneNodeName, StringComparison.Ordinal) ||
                !xmlNode.HasChildNodes)
            {
                return false;
            }

            // The outer XML includes the NAC_ZONE tag itself, which the DTO deserialization reads.
            var xmlInStream = xmlNode.CreateStreamFromOuterXml();
            var nacZone = _xmlSerializer.Deserialize<NacZoneDto>(xmlInStream).ToNacZone();
            var nacNode = nacZone.ToConfigurationNode(_environmentProvider.GetCurrentEnvironment());
            // A NAC with SI number 0 and sub number 0 is not allowed; mark it as invalid.
            var siNumber = nacNode.GetPropertyValueAsInteger(DevicePropertyName.SiNumber);
            var subNumber = nacNode.GetPropertyValueAsInteger(DevicePropertyName.SubNumber);
            var siType = (SecurityItemType)nacNode.GetPropertyRaw(DevicePropertyName.SiType);
            // The node is marked only when both numbers are 0 and the type is NAC. A node of
            // another type with 0/0 keeps its type.
            if (siNumber == 0 && subNumber == 0 && siType == SecurityItemType.MpSiNac)
            {
                nacNode.SetPropertySaveValue(DevicePropertyName.SiType, SecurityItemType.MpSiInvalid.ToString());
            }
            // The node is added even when marked invalid, so it stays in the loaded tree.
            currentNode.AddNode(nacNode);
            xmlInStream.Dispose();
            return true;
        }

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
            if (!node.IsDevice(DeviceNodeName.Flm430Output))
            {
                return false;
            }

            var siType = (SecurityItemType)node.GetPropertyRaw(DevicePropertyName.SiType);
            // Invalid nodes are accepted alongside NAC nodes so that the ones marked during
            // reading are still written.
            if (siType != SecurityItemType.MpSiNac && siType != SecurityItemType.MpSiInvalid)
            {
                return false;
            }

            var dto = node.ToNacZone().ToNacZoneDto();
            dto.FeedbackDelay = DefaultFeedbackDelay;
 
            // This reverses the marking done on read. For example, a NAC read as 0/0 is invalid in
            // memory and is serialized again as NAC with SiNumber 0 and SubNumber 0.
            if ((SecurityItemType)dto.SiType == SecurityItemType.MpSiInvalid)
            {
                dto.SiType = SecurityItemType.MpSiNac.ToString();
                dto.SiNumber = 0;
                dto.SubNumber = 0;
            }

            // Returning true after serializing marks the node's output as handled.
            _xmlSerializer.Serialize(dto, writer);
            return true;
        }
    }
}
