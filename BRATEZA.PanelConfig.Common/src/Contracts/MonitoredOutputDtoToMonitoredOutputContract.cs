/*
 * Converts a MonitoredOutputDto into the schema MonitoredOutput with ToMonitoredOutput, which both
 * ToControlZone and ToNacZone use for their nested output. AlarmCurrent is copied, the fail-safe
 * and line settings go through their own To... conversions, and StandByState is cast to OnOffType.
 */
namespace BRATEZA.PanelConfig.Common.Contracts
{
    using System.Diagnostics.CodeAnalysis;
    using Ixdalin.BT.RPS.Domain.Schema;
    using BRATEZA.PanelConfig.Common.Domain.DataTransferObject;

    /// <summary>
    /// Monitored Output DTO To Monitored Output contract
    /// </summary>
    [SuppressMessage("Reliability", "SEC0117:Consider using a cryptographically secure random number generator", Justification = FileHeader.Reason)]
    public static class MonitoredOutputDtoToMonitoredOutputContract
    {
        /// <summary>
        /// To Monitored Output
        /// </summary>
        /// <param name="monitoredOutputDto">The Monitored Output DTO</param>
        /// <returns> Returns <see cref="MonitoredOutput"/> </returns>
        public static MonitoredOutput ToMonitoredOutput(this MonitoredOutputDto monitoredOutputDto)
        {
            // Null gives null. A zone DTO without a monitored output therefore yields a zone whose
            // MonitoredOutput is null, which the configuration node converters later reject.
            if (monitoredOutputDto == null)
            {
                return null;
            }

            var monitoredOutput = new MonitoredOutput
            {
                AlarmCurrent = monitoredOutputDto.AlarmCurrent,
                FailSafeState = monitoredOutputDto.FailSafeState.ToFailSafeState(),
                LineMonitoring = monitoredOutputDto.LineMonitoring.ToLineMonitoring(),
                LineResistance = monitoredOutputDto.LineResistance.ToLineResistance(),
                StandByState = (OnOffType)monitoredOutputDto.StandByState
            };

            return monitoredOutput;
        }
    }
}
