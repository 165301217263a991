/*
 * Mutable settings of one NacZone entry, using the same port, item number, sub-number and type
 * addressing as ControlZone, plus silence, drill and test-activation options, a detector count and
 * an optional MonitoredOutput block.
 */
namespace Ixdalin.BT.RPS.Domain.Schema
{
    public class NacZone
    {
        public int Port { get; set; }
        public int SiNumber { get; set; }
        public int SubNumber { get; set; }
        public SecurityItemType SiType { get; set; }
        public NacType NacType { get; set; }
        public string Label { get; set; }
        public StandardType Bypassable { get; set; }
        public StandardType Blockable { get; set; }
        public StandardType Silenceable { get; set; }
        public StandardType Drillable { get; set; }
        public SynProtocol SynProtocol  { get; set; }
        public int FeedbackDelay { get; set; }
        public ActivationPattern DrillPattern { get; set; }
        public ActivationPattern TestActivationPattern { get; set; }
        public int NumberOfDetectors { get; set; }
        /// <summary>
        /// A free string rather than one of the typed schema values.
        /// </summary>
        public string NotificationDevice { get; set; }
        /// <summary>
        /// Starts null; nothing here creates it.
        /// </summary>
        public MonitoredOutput MonitoredOutput { get; set; }
    }
}
