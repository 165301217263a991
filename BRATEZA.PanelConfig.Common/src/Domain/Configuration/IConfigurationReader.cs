using System.Xml;
using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Domain.Configuration
{
    /// <summary>
    /// A hook of the configuration load: it can take over the reading of an XML node and adjust a
    /// node before and after it is loaded into the tree.
    /// </summary>
    public interface IConfigurationReader
    {
        /// <summary>
        /// True when the reader has read the XML node itself.
        /// </summary>
        bool OverrideXmlRead(XmlNode xmlNode, IConfigurationNode currentNode, AccountVersion accountVersion);

        void BeforeNodeLoaded(IConfigurationNode node, AccountVersion accountVersion);

        void AfterNodeLoaded(IConfigurationNode currentNode, AccountVersion accountVersion);
    }
}
