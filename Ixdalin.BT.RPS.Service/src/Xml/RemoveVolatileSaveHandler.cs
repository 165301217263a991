/*
 * Strips volatile elements from a configuration XML file in place. It loads the document, removes
 * every element carrying volatile='true', and saves it back to the same path.
 */
namespace Ixdalin.BT.RPS.Service.Xml;

using System.IO;
using System.Xml.Linq;
using System.Xml.XPath;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;

[RegisterAs(typeof(ISanitizeXmlHandler))]
internal class RemoveVolatileSaveHandler : Handler<SanitizeXmlRequest>, ISanitizeXmlHandler
{
    public override void Handle(SanitizeXmlRequest request)
    {
        // Requests not marked as configuration files are ignored without error.
        if (!request.IsConfigurationFile)
        {
            return;
        }

        if (!File.Exists(request.FilePath))
        {
            throw new FileNotFoundException($"File not found '{request.FilePath}'");
        }

        var xDocument = XDocument.Load(request.FilePath);
        // Matches at any depth and only the exact attribute text 'true'. Removing an element also
        // removes its children.
        xDocument.XPathSelectElements("//*[@volatile='true']").Remove();
        xDocument.Save(request.FilePath);
    }
}
