/*
 * Groups the output supervision settings that both ControlZone and NacZone reference: stand-by and
 * fail-safe states, line monitoring, line resistance and an alarm current.
 */
namespace Ixdalin.BT.RPS.Domain.Schema
{
    public class MonitoredOutput
    {
        public OnOffType StandByState { get; set; }
        public FailSafeState FailSafeState { get; set; }
        public LineMonitoring LineMonitoring { get; set; }
        public LineResistance LineResistance { get; set; }
        public int AlarmCurrent { get; set; }
    }
}
