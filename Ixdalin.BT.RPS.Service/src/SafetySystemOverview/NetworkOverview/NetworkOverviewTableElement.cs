/*
 * Describes the network overview table: the column header texts and the list of rows.
 */
using System.Collections.Generic;
using Ixdalin.BT.PDFGenerator.Domain.PageElements;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview
{
    public class NetworkOverviewTableElement : BasePageElement
    {
        #region Properties

        /// <summary>
        /// The PNA/RSN, CAN and ETH headers are fixed; the type, label, group, scope and IP headers
        /// are set by the caller.
        /// </summary>
        public string PnaRsnHeader => "PNA/RSN";

        public string TypeHeader { get; set; }

        public string LabelHeader { get; set; }

        public string GroupHeader { get; set; }

        public string ScopeHeader { get; set; }

        public string IpAddressHeader { get; set; }

        public string Can1Header => "CAN1";

        public string Can2Header => "CAN2";

        public string Eth1Header => "ETH1";

        public string Eth2Header => "ETH2";

        public string Eth3Header => "ETH3";

        public string Eth4Header => "ETH4";

        /// <summary>
        /// One entry per table row; its six interface headers line up with each row's six
        /// NetInterface slots.
        /// </summary>
        public List<NetworkOverviewTableContent> Content { get; set; }

        #endregion
    }
}
