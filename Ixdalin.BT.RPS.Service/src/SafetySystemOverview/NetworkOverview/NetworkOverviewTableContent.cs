/*
 * One row of the network overview table: the node's identification texts plus a fixed-size array
 * of network interfaces.
 */
using Ixdalin.BT.RPS.Domain.Export;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.NetworkOverview
{
    public class NetworkOverviewTableContent
    {
        #region Constructors

        public NetworkOverviewTableContent()
        {
            // Creates six empty slots, two for CAN and four for ETH; each entry stays null until
            // it is assigned.
            NetInterface = new NetInterface[MaximumNumberOfNetInterfaces];
        }

        #endregion

        #region Properties

        public string PnaRsn { get; set; }

        public string NodeType { get; set; }

        public string Label { get; set; }

        public string Group { get; set; }

        public string Scope { get; set; }

        public string IpAddress { get; set; }

        /// <summary>
        ///     CAN : 2 
        ///     ETH : 4
        /// </summary>
        public NetInterface[] NetInterface { get; set; }

        #endregion

        #region Fields

        /// <summary>
        /// Equals the two CAN plus four ETH interfaces listed above.
        /// </summary>
        private const int MaximumNumberOfNetInterfaces = 6;

        #endregion
    }
}
