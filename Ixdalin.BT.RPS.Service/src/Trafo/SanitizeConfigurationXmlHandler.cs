/*
 * Adapts the configuration-file sanitising step to the transform-to-binary pipeline. It runs every
 * registered XML sanitising handler on the given XML path, with the request marked as a
 * configuration file.
 */
namespace Ixdalin.BT.RPS.Service.Trafo;

using Ixdalin.ST.RPS.CrossCutting.DI;
using Xml;

[RegisterAs(typeof(ITransformToBinaryHandler))]
internal class SanitizeConfigurationXmlHandler : ITransformToBinaryHandler
{
    private readonly ISanitizeXml _sanitizeXml;

    public SanitizeConfigurationXmlHandler(ISanitizeXml sanitizeXml)
    {
        _sanitizeXml = sanitizeXml;
    }

    public void Transform(TransformToBinarySettings settings, string xmlPath)
    {
        // The path comes from xmlPath rather than settings.XmlPath, and any aggregated handler
        // failure propagates to the caller.
        _sanitizeXml.Sanitize(
            e =>
            {
                e.FilePath = xmlPath;
                e.IsConfigurationFile = true;
            });
    }
}
