using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.BT.RPS.Domain.Export
{
    public class ConfigurationNetwork : IRecordable
    {
        public string Label { get; set; }

        public Header Header { get; set; }

        public CustomerInformation CustomerInformation { get; set; }

        public SupportInformation SupportInformation { get; set; }

        public Node[] Nodes { get; set; }

        public Switch[] Switches { get; set; }

        /// <summary>
        /// The network is exported as one record: it holds no separately checked elements.
        /// </summary>
        public IEnumerable<IRecordable> Elements => Enumerable.Empty<IRecordable>();

        public void Validate()
        {
        }
    }
}
