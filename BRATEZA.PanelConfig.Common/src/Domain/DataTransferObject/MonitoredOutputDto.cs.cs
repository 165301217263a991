/*
 * Holds the MONITORED_OUTPUT settings nested in control and NAC zones; states, monitoring and
 * resistance stay as raw strings, and only alarmCurrent must parse as an integer.
 */
using System.Xml.Serialization;

namespace BRATEZA.PanelConfig.Common.Domain.DataTransferObject
{
    [XmlRoot("MONITORED_OUTPUT")]
    public class MonitoredOutputDto
    {
        [XmlElement("standByState")]
        public string StandByState { get; set; }

        [XmlElement("failSafeState")]
        public string FailSafeState { get; set; }

        [XmlElement("lineMonitoring")]
        public string LineMonitoring { get; set; }

        [XmlElement("lineResistance")]
        public string LineResistance { get; set; }

        [XmlElement("alarmCurrent")]
        public int AlarmCurrent { get; set; }
    
    }
}
