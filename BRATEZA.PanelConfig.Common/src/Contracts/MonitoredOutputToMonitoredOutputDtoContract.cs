/*
 * Converts a schema MonitoredOutput into a MonitoredOutputDto with ToMonitoredOutputDto, called by
 * ToControlZoneDto and ToNacZoneDto for the nested output. AlarmCurrent is copied, and the four
 * state fields become their ToString text.
 */
namespace BRATEZA.PanelConfig.Common.Contracts
{
    using System.Diagnostics.CodeAnalysis;
    using Ixdalin.BT.RPS.Domain.Schema;
    using BRATEZA.PanelConfig.Common.Domain.DataTransferObject;

    /// <summary>
    /// Monitored Output To Monitored Output DTO contract 
    /// </summary>
    [SuppressMessage("Reliability", "SEC0117:Consider using a cryptographically secure random number generator", Justification = FileHeader.Reason)]
    public static class MonitoredOutputToMonitoredOutputDtoContract
    {
        /// <summary>
        /// To Monitored Output DTO.
        /// </summary>
        /// <param name="monitoredOutput">The Monitored Output</param>
        /// <returns>Returns <see cref="MonitoredOutputDto"/></returns>
        public static MonitoredOutputDto ToMonitoredOutputDto(this MonitoredOutput monitoredOutput)
        {
            // Null input returns null, so the parent DTO's MonitoredOutput is simply left null
            // instead of raising an exception.
            if (monitoredOutput == null)
            {
                return null;
            }

            // FailSafeState, LineMonitoring, LineResistance and StandByState are written as
            // strings. ToMonitoredOutput turns them back through ToFailSafeState,
            // ToLineMonitoring, ToLineResistance and a cast.
            var monitoredOutputDto = new MonitoredOutputDto
            {
                AlarmCurrent = monitoredOutput.AlarmCurrent,
                FailSafeState = monitoredOutput.FailSafeState.ToString(),
                LineMonitoring = monitoredOutput.LineMonitoring.ToString(),
                LineResistance = monitoredOutput.LineResistance.ToString(),
                StandByState = monitoredOutput.StandByState.ToString()
            };

            return monitoredOutputDto;
        }
    }
}
