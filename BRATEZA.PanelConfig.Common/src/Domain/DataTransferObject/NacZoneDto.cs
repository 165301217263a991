/*
 * Maps a NAC_ZONE XML element through XmlSerializer, with the same port, siNumber, subNumber,
 * label and feedbackDelay elements as ControlZoneDto plus silence, drill and pattern fields, and
 * the same nested MonitoredOutputDto. Flag-like fields are kept as unparsed strings.
 */
using System.Xml.Serialization;

namespace BRATEZA.PanelConfig.Common.Domain.DataTransferObject
{
    [XmlRoot("NAC_ZONE")]
    public class NacZoneDto
    {
        [XmlElement("port")]
        public int Port { get; set; }

        [XmlElement("siNumber")]
        public int SiNumber { get; set; }

        [XmlElement("subNumber")]
        public int SubNumber { get; set; }

        [XmlElement("siType")]
        public string SiType { get; set; }

        [XmlElement("nacType")]
        public string NacType { get; set; }

        [XmlElement("label")]
        public string Label { get; set; }

        [XmlElement("bypassable")]
        public string Bypassable { get; set; }

        //Blockable 
        [XmlElement("blockable")]
        public string Blockable { get; set; }
        //Silenceable
        [XmlElement("silenceable")]
        public string Silenceable { get; set; }

        [XmlElement("drillable")]
        public string Drillable { get; set; }

        [XmlElement("synProtocol")]
        public string SynProtocol { get; set; }

        [XmlElement("feedbackDelay")]
        public int FeedbackDelay { get; set; }

        [XmlElement("drillPattern")]
        public string DrillPattern { get; set; }

        [XmlElement("testActivationPattern")]
        public string TestActivationPattern { get; set; }

        /// <summary>
        /// The property name differs from its element: this reads and writes nrOfDetectors, so
        /// renaming the property leaves the XML unchanged while the attribute stays.
        /// </summary>
        [XmlElement("nrOfDetectors")]
        public int NumberOfDetectors { get; set; }

        /// <summary>
        /// Plural property, singular element: the value is the text of a notificationDevice child,
        /// held as one string.
        /// </summary>
        [XmlElement("notificationDevice")]
        public string NotificationDevices { get; set; }

        [XmlElement("MONITORED_OUTPUT")]
        public MonitoredOutputDto MonitoredOutput { get; set; }
    }
}
