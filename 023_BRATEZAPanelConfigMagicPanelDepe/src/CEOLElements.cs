using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The end-of-line elements of LSN lines.
	/// </summary>
	public class CEOLElements
	{
		private readonly IEnvironment m_oEnv;

		public CEOLElements(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
		}

		/// <summary>
		/// A two-wire end-of-line element closes the line: it goes after every element below oBelowNode.
		/// </summary>
		public void GetInsertPositionForEOL2W(IConfigurationNode oBelowNode, ref int iInsertPosition)
		{
			iInsertPosition = GetEndOfLinePosition(oBelowNode, iInsertPosition);
		}

		/// <summary>
		/// A four-wire end-of-line element closes the line: it goes after every element below oBelowNode.
		/// </summary>
		public void GetInsertPositionForEOL4W(IConfigurationNode oBelowNode, ref int iInsertPosition)
		{
			iInsertPosition = GetEndOfLinePosition(oBelowNode, iInsertPosition);
		}

		private static int GetEndOfLinePosition(IConfigurationNode oBelowNode, int iInsertPosition)
		{
			if (oBelowNode != null && oBelowNode.m_oSubNodes != null)
			{
				return oBelowNode.m_oSubNodes.Count;
			}
			return iInsertPosition;
		}
	}
}
