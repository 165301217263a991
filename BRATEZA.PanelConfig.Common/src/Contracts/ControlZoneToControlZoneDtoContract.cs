/*
 * Converts a schema ControlZone into a ControlZoneDto via the ToControlZoneDto extension, the
 * reverse of ToControlZone. Typed settings become their ToString text, while numbers and Label are
 * copied. The monitored output is mapped by ToMonitoredOutputDto.
 */
namespace BRATEZA.PanelConfig.Common.Contracts
{
    using System.Diagnostics.CodeAnalysis;
    using Ixdalin.BT.RPS.Domain.Schema;
    using BRATEZA.PanelConfig.Common.Domain.DataTransferObject;

    /// <summary>
    /// Control Zone To Control Zone DTO contract
    /// </summary>
    [SuppressMessage("Reliability", "SEC0117:Consider using a cryptographically secure random number generator", Justification = FileHeader.Reason)]
    public static class ControlZoneToControlZoneDtoContract
    {
        /// <summary>
        /// To Control Zone DTO.
        /// </summary>
        /// <param name="controlZone">The Control Zone.</param>
        /// <returns>Returns <see cref="ControlZoneDto"/></returns>
        public static ControlZoneDto ToControlZoneDto(this ControlZone controlZone)
        {
            // Null input gives a null DTO, matching ToControlZone, so a null passes through both
            // directions unchanged.
            if (controlZone == null)
            {
                return null;
            }

            // SubType, OperatingMode2 and InvertActivation2 use ?. and end up null in the DTO when
            // unset. Supervised is converted without ?.; ToControlZone always fills it, using
            // NoType when the DTO had none. A null MonitoredOutput yields a null DTO member,
            // because ToMonitoredOutputDto returns null for null.
            var controlZoneDto = new ControlZoneDto
            {
                SiNumber = controlZone.SiNumber,
                SubNumber = controlZone.SubNumber,
                SiType = controlZone.SiType.ToString(),
                Port = controlZone.Port,
                Label = controlZone.Label,
                SubType = controlZone.SubType?.ToString(),
                Blockable = controlZone.Blockable.ToString(),
                Bypassable = controlZone.Bypassable.ToString(),
                FeedbackDelay = controlZone.FeedbackDelay,
                FeedbackVariant1 = controlZone.FeedbackVariant1.ToString(),
                OperatingMode1 = controlZone.OperatingMode1.ToString(),
                InvertActivation1 = controlZone.InvertActivation1.ToString(),
                FeedbackVariant2 = controlZone.FeedbackVariant2.ToString(),
                OperatingMode2 = controlZone.OperatingMode2?.ToString(),
                InvertActivation2 = controlZone.InvertActivation2?.ToString(),
                Supervised = controlZone.Supervised.ToString(),
                MonitoredOutput = controlZone.MonitoredOutput.ToMonitoredOutputDto()
            };

            return controlZoneDto;
        }
    }
}
