/*
 * Converts a ControlZoneDto into the schema ControlZone through one extension method,
 * ToControlZone, the inverse of ToControlZoneDto. Numbers and Label are copied as they are. Typed
 * settings are converted by explicit casts, and nested values go through their own To...
 * extensions, with ToMonitoredOutput handling the monitored output.
 */
namespace BRATEZA.PanelConfig.Common.Contracts
{
    using System.Diagnostics.CodeAnalysis;
    using Ixdalin.BT.RPS.Domain.Schema;
    using BRATEZA.PanelConfig.Common.Domain.DataTransferObject;

    /// <summary>
    /// Control Zone DTO to Control Zone mapper.
    /// </summary>
    [SuppressMessage("Reliability", "SEC0117:Consider using a cryptographically secure random number generator", Justification = FileHeader.Reason)]
    public static class ControlZoneDtoToControlZoneContract
    {
        /// <summary>
        /// To Control Zone
        /// </summary>
        /// <param name="controlZoneDto">The Control Zone DTO</param>
        /// <returns>Returns Control Zone</returns>
        public static ControlZone ToControlZone(this ControlZoneDto controlZoneDto)
        {
            // A null DTO yields null rather than an exception. Callers that map optional zones
            // must check the result before calling ToConfigurationNode, which throws on a null
            // zone.
            if (controlZoneDto == null)
            {
                return null;
            }

            // The optional fields are handled differently. OperatingMode2 and SubType stay null
            // when the DTO value is null, and InvertActivation2 becomes a null StandardType?.
            // Supervised instead falls back to StandardType.NoType, so a zone built here always
            // has it set. A null MonitoredOutput DTO gives a null MonitoredOutput.
            var controlZone = new ControlZone
            {
                SiNumber = controlZoneDto.SiNumber,
                SubNumber = controlZoneDto.SubNumber,
                SiType = (SecurityItemType)controlZoneDto.SiType,
                Port = controlZoneDto.Port,
                Label = controlZoneDto.Label,
                SubType = controlZoneDto.SubType?.ToSubType(),
                Blockable = (StandardType)controlZoneDto.Blockable,
                Bypassable = (StandardType)controlZoneDto.Bypassable,
                FeedbackDelay = controlZoneDto.FeedbackDelay,
                FeedbackVariant1 = (StandardType)controlZoneDto.FeedbackVariant1,
                OperatingMode1 = controlZoneDto.OperatingMode1.ToOperatingMode(),
                InvertActivation1 = (StandardType)controlZoneDto.InvertActivation1,
                FeedbackVariant2 = (StandardType)controlZoneDto.FeedbackVariant2,
                OperatingMode2 = controlZoneDto.OperatingMode2?.ToOperatingMode(),
                InvertActivation2 = controlZoneDto.InvertActivation2 != null ? (StandardType)controlZoneDto.InvertActivation2 : (StandardType?)null,
                Supervised = controlZoneDto.Supervised != null ? (StandardType)controlZoneDto.Supervised : StandardType.NoType,
                MonitoredOutput = controlZoneDto.MonitoredOutput.ToMonitoredOutput(),
            };

            return controlZone;
        }
    }
}
