/*
 * Parses manifest text into an SwuManifest and returns it wrapped in a Request.
 */
using Ixdalin.ST.RPS.CrossCutting;

namespace BRATEZA.PanelConfig.Common.Domain.Firmware.Swu;

public interface ISwuManifestReader
{
    Request<SwuManifest> Read(string content);
}
