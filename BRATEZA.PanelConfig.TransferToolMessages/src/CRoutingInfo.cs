/*
 * Holds one routing target identified by a PNA byte, with a list of sub entries that is created on
 * first use. From those sub entries it derives the largest hop count, which CRoutingInfoComparer
 * sorts by.
 */
namespace BRATEZA.PanelConfig.TransferToolMessages
{
	using System;
	using System.Collections;


	public class CRoutingInfo
	{
		private byte m_iPNA = (byte)0;
		/// <summary>
		/// Stays null until the first AddSubEntry call, so every reader treats null as an empty
		/// list.
		/// </summary>
		private ArrayList m_oSubEntry = null;

		public byte PNA
		{ get { return m_iPNA; } }

		public int NoOfSubEntries
		{ 
			get 
			{ 
				if (m_oSubEntry != null)
					return m_oSubEntry.Count;
				else
					return 0;
			}
		}

		public byte MaxNumberOfHops
		{ 
			get 
			{
				// With no sub entries the result is 0; for sub entries with hops 2, 5 and 3 the
				// result is 5.
				byte iMaxNumberOfHops = (byte)0;
				if (m_oSubEntry != null)
				{
					foreach (CRoutingInfoSubEntry oSE in m_oSubEntry)
					{
						if (oSE.AmountOfHops > iMaxNumberOfHops)
							iMaxNumberOfHops = oSE.AmountOfHops;
					}
				}
				return iMaxNumberOfHops;
			}
		}

		public CRoutingInfo(byte iPNA)
		{
			m_iPNA = iPNA;
			m_oSubEntry = null;
		}

		public void AddSubEntry(CRoutingInfoSubEntry oSubEntry)
		{
			if (m_oSubEntry == null)
				m_oSubEntry = new ArrayList();
			m_oSubEntry.Add(oSubEntry);
		}

		public CRoutingInfoSubEntry GetSubEntry(int iIndex)
		{
			// Any index that is out of range, including any index before the first add, gives null
			// instead of throwing.
			if (m_oSubEntry != null && iIndex >= 0 && iIndex < m_oSubEntry.Count)
				return (CRoutingInfoSubEntry)m_oSubEntry[iIndex];
			else
				return null;
		}
	}//class CRoutingInfo
}//namespace BRATEZA.PanelConfig.TransferToolMessages
