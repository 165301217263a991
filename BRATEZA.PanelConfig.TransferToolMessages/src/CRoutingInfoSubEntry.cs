/*
 * Records one route as a PNA, a sub entry number, an interface number and a hop count. All four
 * are set only by the constructor and are exposed only through getters.
 */
namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CRoutingInfoSubEntry
	{
		private byte m_iPNA = (byte)0;
		private int m_iSubentryNo = 0;
		private byte m_iInterfaceNo = (byte)0;
		private byte m_iAmountOfHops = (byte)0;

		public byte PNA
		{ get { return m_iPNA; } }

		public int SubentryNo
		{ get { return m_iSubentryNo; } }

		public byte InterfaceNo
		{ get { return m_iInterfaceNo; } }

		/// <summary>
		/// CRoutingInfo.MaxNumberOfHops takes the largest of these values across its sub entries.
		/// </summary>
		public byte AmountOfHops
		{ get { return m_iAmountOfHops; } }

		public CRoutingInfoSubEntry(byte iPNA, int iSubentryNo, byte iInterfaceNo, byte iAmountOfHops)
		{
			m_iPNA = iPNA;
			m_iSubentryNo = iSubentryNo;
			m_iInterfaceNo = iInterfaceNo;
			m_iAmountOfHops = iAmountOfHops;
		}
	}//class CRoutingInfoSubEntry
}//namespace BRATEZA.PanelConfig.TransferToolMessages
