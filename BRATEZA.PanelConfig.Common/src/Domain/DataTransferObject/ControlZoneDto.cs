/*
 * Maps a CONTROL_ZONE XML element to and from an object through XmlSerializer, one property per
 * child element named in its XmlElement attribute. Numeric children are read as int, while flag
 * and mode fields stay as raw strings with no parsing or checks here. A nested MONITORED_OUTPUT
 * child fills a MonitoredOutputDto.
 */
using System.Xml.Serialization;

namespace BRATEZA.PanelConfig.Common.Domain.DataTransferObject
{
    [XmlRoot("CONTROL_ZONE")]
    public class ControlZoneDto
    {
        /// <summary>
        /// XML element names are case-sensitive, so a child spelled differently is skipped and its
        /// property keeps its default, 0 for ints and null for strings.
        /// </summary>
        [XmlElement("port")]
        public int Port { get; set; }

        [XmlElement("siType")]
        public string SiType { get; set; }

        [XmlElement("siNumber")]
        public int SiNumber { get; set; }

        [XmlElement("subNumber")]
        public int SubNumber { get; set; }

        [XmlElement("label")]
        public string Label { get; set; }

        [XmlElement("subType")]
        public string SubType { get; set; }

        [XmlElement("bypassable")]
        public string Bypassable { get; set; }

        [XmlElement("blockable")]
        public string Blockable { get; set; }

        /// <summary>
        /// Text that is not a valid integer makes deserialization of the whole zone throw.
        /// </summary>
        [XmlElement("feedbackDelay")]
        public int FeedbackDelay { get; set; }

        [XmlElement("feedbackVariant1")]
        public string FeedbackVariant1 { get; set; }

        [XmlElement("operatingMode1")]
        public string OperatingMode1 { get; set; }

        [XmlElement("invertActivation1")]
        public string InvertActivation1 { get; set; }

        [XmlElement("feedbackVariant2")]
        public string FeedbackVariant2 { get; set; }

        [XmlElement("operatingMode2")]
        public string OperatingMode2 { get; set; }

        [XmlElement("invertActivation2")]
        public string InvertActivation2 { get; set; }

        [XmlElement("supervised")]
        public string Supervised { get; set; }

        [XmlElement("MONITORED_OUTPUT")]
        public MonitoredOutputDto MonitoredOutput { get; set; }
    }
}
