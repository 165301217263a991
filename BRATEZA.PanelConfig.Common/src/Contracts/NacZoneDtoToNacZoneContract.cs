/*
 * Converts a NacZoneDto into the schema NacZone through ToNacZone, the inverse of ToNacZoneDto.
 * Numbers and Label are copied, typed settings are cast or passed through named To... conversions,
 * and the nested monitored output goes through ToMonitoredOutput.
 */
namespace BRATEZA.PanelConfig.Common.Contracts
{
    using System.Diagnostics.CodeAnalysis;
    using Ixdalin.BT.RPS.Domain.Schema;
    using BRATEZA.PanelConfig.Common.Domain.DataTransferObject;

    /// <summary>
    /// Nac Zone DTO to Nac Zone mapper.
    /// </summary>
    [SuppressMessage("Reliability", "SEC0117:Consider using a cryptographically secure random number generator", Justification = FileHeader.Reason)]
    public static class NacZoneDtoToNacZoneContract
    {
        /// <summary>
        /// To Nac Zone
        /// </summary>
        /// <param name="nacZoneDto">The Nac Zone DTO</param>
        /// <returns>Returns Nac Zone</returns>
        public static NacZone ToNacZone(this NacZoneDto nacZoneDto)
        {
            // A null DTO yields null. The caller must check for it before calling
            // ToConfigurationNode, which throws on a null zone.
            if (nacZoneDto == null)
            {
                return null;
            }

            // DrillPattern and TestActivationPattern share the ToActivationPattern conversion. The
            // DTO's NotificationDevices maps to the singular NotificationDevice and becomes an
            // empty string when null, so a zone built here never holds a null there.
            // MonitoredOutput, by contrast, can still be null.
            var nacZone = new NacZone
            {
                SiNumber = nacZoneDto.SiNumber,
                SubNumber = nacZoneDto.SubNumber,
                Port = nacZoneDto.Port,
                SiType = (SecurityItemType)nacZoneDto.SiType,
                Label = nacZoneDto.Label,
                Bypassable = (StandardType)nacZoneDto.Bypassable,
                Blockable = (StandardType)nacZoneDto.Blockable,
                FeedbackDelay = nacZoneDto.FeedbackDelay,
                DrillPattern = nacZoneDto.DrillPattern.ToActivationPattern(),
                Drillable = (StandardType)nacZoneDto.Drillable,
                Silenceable = (StandardType)nacZoneDto.Silenceable,
                SynProtocol = nacZoneDto.SynProtocol.ToSynProtocol(),
                TestActivationPattern = nacZoneDto.TestActivationPattern.ToActivationPattern(),
                NacType = nacZoneDto.NacType.ToNacType(),
                NumberOfDetectors = nacZoneDto.NumberOfDetectors,
                NotificationDevice = nacZoneDto.NotificationDevices ?? string.Empty,
                MonitoredOutput = nacZoneDto.MonitoredOutput.ToMonitoredOutput()
            };

            return nacZone;
        }
    }
}
