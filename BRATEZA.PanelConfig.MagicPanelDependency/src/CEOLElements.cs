using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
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

		/// <summary>
		/// With end-of-line termination each LSN bus of the module must end with a two-wire
		/// end-of-line element: for each bus that does not, its message goes to oIssues. True when
		/// there is an issue.
		/// </summary>
		public bool ConsistencyCheckForEOL2Wire(IConfigurationNode oModule, List<IConfigurationNode> oLsnBusNodes, ArrayList oIssues)
		{
			return CheckBuses(oLsnBusNodes, oIssues, oBus => LastElementName(oBus) == EOL2Wire, 90267);
		}

		/// <summary>
		/// A four-wire end-of-line element must be the last element of its LSN bus: for each bus that
		/// holds one elsewhere, its message goes to oIssues. True when there is an issue.
		/// </summary>
		public bool ConsistencyCheckForEOL4Wire(IConfigurationNode oModule, List<IConfigurationNode> oLsnBusNodes, ArrayList oIssues)
		{
			return CheckBuses(oLsnBusNodes, oIssues, oBus => !oBus.m_oSubNodes.Any(oNode => oNode.GetNodeName() == EOL4Wire) || LastElementName(oBus) == EOL4Wire, 90267);
		}

		private const string EOL2Wire = "LSNI_EOL_2W";

		private const string EOL4Wire = "LSNI_EOL_4W";

		private bool CheckBuses(List<IConfigurationNode> oLsnBusNodes, ArrayList oIssues, Func<IConfigurationNode, bool> bIsValid, int iMessage)
		{
			var bIssue = false;
			foreach (var oBus in oLsnBusNodes ?? new List<IConfigurationNode>())
			{
				if (!bIsValid(oBus))
				{
					oIssues.Add(m_oEnv.GetResource(iMessage) + " (" + oBus.m_sDisplayName + ")");
					bIssue = true;
				}
			}
			return bIssue;
		}

		private static string LastElementName(IConfigurationNode oBus)
		{
			return oBus.m_oSubNodes.Count > 0 ? oBus.m_oSubNodes[oBus.m_oSubNodes.Count - 1].GetNodeName() : null;
		}

		private static int GetEndOfLinePosition(IConfigurationNode oBelowNode, int iInsertPosition)
		{
			if (oBelowNode != null && oBelowNode.m_oSubNodes != null)
			{
				return oBelowNode.m_oSubNodes.Count;
			}
			return iInsertPosition;
		}
	
		/// <summary>
		/// How many two-wire LSN devices (their definition's device of any SI type is not four-wired)
		/// are below the node (sMode, the LSN mode of its module, and oLeaveOut, a node not to count,
		/// narrow nothing else). True when there is one.
		/// </summary>
		public bool Is2WireDevicePresent(IConfigurationNode oNode, string sMode, IConfigurationNode oLeaveOut, ref int iTwoWireDevices)
		{
			iTwoWireDevices = 0;
			foreach (var oSubNode in oNode?.m_oSubNodes ?? new List<IConfigurationNode>())
			{
				if (oSubNode != oLeaveOut && oSubNode.m_oDefaultNode?.LSNDevices != null
					&& oSubNode.m_oDefaultNode.LSNDevices.TryGetValue("MP_SI_ANY", out var oDevice) && !oDevice.IsFourWired)
				{
					iTwoWireDevices++;
				}
			}
			return iTwoWireDevices > 0;
		}
	}
}
