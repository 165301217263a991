/*
 * Orders CRoutingInfo objects ascending by MaxNumberOfHops; Compare does not read the stored
 * environment.
 */
namespace BRATEZA.PanelConfig.TransferToolMessages
{
	using BRATEZA.PanelConfig.Common;
	using System.Collections;


	public class CRoutingInfoComparer : IComparer
	{
		private IEnvironment m_oEnv = null;

		public CRoutingInfoComparer(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		public int Compare(object x, object y)
		{
			int iResult = 0;
			if ((x is CRoutingInfo) && (y is CRoutingInfo))
			{
				// The byte values widen to int, so 2 - 7 gives -5 without wrapping. Pairs that are
				// not both CRoutingInfo compare as equal.
				iResult = ((CRoutingInfo)x).MaxNumberOfHops - ((CRoutingInfo)y).MaxNumberOfHops;
			}
			return iResult;
		}

	}//class CRoutingInfoComparer
}//namespace BRATEZA.PanelConfig.TransferToolMessages
