using Ixdalin.ST.RPS.CrossCutting.Handler;

namespace Ixdalin.BT.RPS.Service.Xml
{
    /// <summary>
    /// One clean-up step run on an XML file before it is written out.
    /// </summary>
    public interface ISanitizeXmlHandler : IHandler<SanitizeXmlRequest>
    {
    }
}
