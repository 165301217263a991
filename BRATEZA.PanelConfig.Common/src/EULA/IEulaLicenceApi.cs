/*
 * Extends the licence text reader with a call that returns the EULA text.
 */
namespace BRATEZA.PanelConfig.Common.EULA;

using BRATEZA.PanelConfig.Common.OSS;

public interface IEulaLicenceApi : ILicenceApi
{
    string GetEula();
}
