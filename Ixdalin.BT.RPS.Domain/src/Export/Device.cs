using System.Collections.Generic;

namespace Ixdalin.BT.RPS.Domain.Export
{
    public class Device
    {
        public string Label { get; set; }

        public int ComAddress { get; set; }

        public int Group { get; set; }

        public int SubAddress { get; set; }

        public string[] KnownCTNs { get; set; }

        public string SiType { get; set; }

        public bool RemoteIndicator { get; set; }

        public Device[] Children { get; set; }

        public ElementChild[] ChildElements { get; set; }

        /// <summary>
        /// The device's own CTN: the first of its known CTNs; empty when it has none.
        /// </summary>
        public string CTN => KnownCTNs != null && KnownCTNs.Length > 0 ? KnownCTNs[0] : string.Empty;

        /// <summary>
        /// The conventional elements wired to the device (its child elements).
        /// </summary>
        public IEnumerable<ElementChild> ConventionalChildDevices => ChildElements ?? new ElementChild[0];
    }
}
