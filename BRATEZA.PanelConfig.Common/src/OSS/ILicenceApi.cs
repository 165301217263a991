/*
 * Returns the licence text read from the file with a given name.
 */
namespace BRATEZA.PanelConfig.Common.OSS;

public interface ILicenceApi
{
    string ReadLicenceText(string filename);
}
