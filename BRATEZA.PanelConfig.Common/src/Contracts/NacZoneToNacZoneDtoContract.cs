/*
 * Converts a schema NacZone into a NacZoneDto via ToNacZoneDto, the reverse of ToNacZone. Typed
 * settings become their ToString text, and numbers, Label and NotificationDevice are copied. The
 * monitored output goes through ToMonitoredOutputDto.
 */
namespace BRATEZA.PanelConfig.Common.Contracts
{
    using System.Diagnostics.CodeAnalysis;
    using Ixdalin.BT.RPS.Domain.Schema;
    using BRATEZA.PanelConfig.Common.Domain.DataTransferObject;

    /// <summary>
    /// Nac Zone To Nac Zone DTO contract
    /// </summary>
    [SuppressMessage("Reliability", "SEC0117:Consider using a cryptographically secure random number generator", Justification = FileHeader.Reason)]
    public static class NacZoneToNacZoneDtoContract
    {
        /// <summary>
        /// To Nac Zone DTO.
        /// </summary>
        /// <param name="nacZone">The Nac Zone.</param>
        /// <returns>Returns <see cref="NacZoneDto"/></returns>
        public static NacZoneDto ToNacZoneDto(this NacZone nacZone)
        {
            // Null input gives a null DTO, mirroring ToNacZone.
            if (nacZone == null)
            {
                return null;
            }

            // NotificationDevice is copied unchanged into the plural NotificationDevices, so an
            // empty string stays empty and ToNacZone turns a null back into an empty string.
            // DrillPattern and TestActivationPattern are written as strings that ToNacZone reads
            // back with ToActivationPattern.
            var nacZoneDto = new NacZoneDto
            {
                SiNumber = nacZone.SiNumber,
                SubNumber = nacZone.SubNumber,
                Port = nacZone.Port,
                SiType = nacZone.SiType.ToString(),
                Label = nacZone.Label,
                Bypassable = nacZone.Bypassable.ToString(),
                Blockable = nacZone.Blockable.ToString(),
                FeedbackDelay = nacZone.FeedbackDelay,
                DrillPattern = nacZone.DrillPattern.ToString(),
                Drillable = nacZone.Drillable.ToString(),
                Silenceable = nacZone.Silenceable.ToString(),
                SynProtocol = nacZone.SynProtocol.ToString(),
                TestActivationPattern = nacZone.TestActivationPattern.ToString(),
                NacType = nacZone.NacType.ToString(),
                NumberOfDetectors = nacZone.NumberOfDetectors,
                NotificationDevices = nacZone.NotificationDevice,
                MonitoredOutput = nacZone.MonitoredOutput.ToMonitoredOutputDto(),
            };

            return nacZoneDto;
        }
    }
}
