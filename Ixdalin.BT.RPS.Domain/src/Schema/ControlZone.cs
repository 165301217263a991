/*
 * Mutable settings of one control zone, addressed by port, item type, item number and sub-number,
 * with two numbered sets of feedback variant, operating mode and activation inversion, plus an
 * optional MonitoredOutput block.
 */
namespace Ixdalin.BT.RPS.Domain.Schema
{
    public class ControlZone 
    {
        public int Port { get; set; }
        public SecurityItemType SiType { get; set; }
        public int SiNumber { get; set; }
        public int SubNumber { get; set; }
        public string Label { get; set; }
        public SubType SubType { get; set; }
        public StandardType Bypassable { get; set; }
        public StandardType Blockable { get; set; }
        public int FeedbackDelay { get; set; }
        public StandardType FeedbackVariant1 { get; set; }
        public OperatingMode OperatingMode1 { get; set; }
        public StandardType InvertActivation1 { get; set; }
        public StandardType FeedbackVariant2 { get; set; }
        public OperatingMode OperatingMode2 { get; set; }
        /// <summary>
        /// Unlike InvertActivation1 this is nullable, so the second set can leave inversion unset.
        /// </summary>
        public StandardType? InvertActivation2 { get; set; }
        public StandardType Supervised { get; set; }
        /// <summary>
        /// Starts null; nothing here creates it.
        /// </summary>
        public MonitoredOutput MonitoredOutput { get; set; }
    }
}
