/*
 * Orders configuration nodes for sorting. Two nodes both named NETWORK are ordered numerically by
 * line and then by address. Every other pair is first offered to the dependency manager from the
 * environment. Only if the manager reports the pair unhandled are the nodes ordered by default
 * display name, then by a per-type sort property when both share the same default node.
 */
using System;
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common.CultureRelated;

namespace BRATEZA.PanelConfig.Common
{
	public class CTreeNodeComparator : IComparer<IConfigurationNode>
	{
		private CAddition m_oAddition;
		private CDependencyManager m_oDependencyManager;
		private IEnvironment m_oEnv;
		private static bool m_bUsePhysicalAdrToSort = true;
		public static bool UsePhysicalAdrToSort
		{
			get
			{
				return m_bUsePhysicalAdrToSort;
			}
			set // set method
			{
				m_bUsePhysicalAdrToSort = value;
			}
		}
		public CTreeNodeComparator(IEnvironment oEnv)
		{
            m_oAddition = (CAddition)oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
            m_oDependencyManager = (CDependencyManager)oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
            m_oEnv = oEnv;
        }

        public int Compare(IConfigurationNode x, IConfigurationNode y)
        {
            IConfigurationNode TreeNodeA;
            IConfigurationNode TreeNodeB;
            string sRequirement = null;
            int iRetVal = 0;
            bool bHandled = false;

            // A null x sorts first even when y is also null, so two nulls compare as -1, not 0.
            if (x == null)
            {
                return -1;
            }
            if (y == null)
            {
                return 1;
            }
            TreeNodeA = x;
            TreeNodeB = y;
            if ((TreeNodeA.GetNodeName() == "NETWORK") && (TreeNodeB.GetNodeName() == "NETWORK"))
            {
                iRetVal = CompareConnectablePanelNodes(TreeNodeA, TreeNodeB);
                return iRetVal;
            }
            try
            {
                // The manager sets bHandled when it decides the order. If it throws, the error is
                // logged and the fallback runs unless bHandled was already set.
                iRetVal = m_oDependencyManager.CompareCTreeNodeObjects(TreeNodeA, TreeNodeB, ref bHandled);
            }
            catch (Exception E)
            {
                CExceptionLogger.WriteException(ToString(), E, false);
            }
            if (!bHandled)
            {
                iRetVal = String.Compare(TreeNodeA.m_oDefaultNode.m_sDefaultDisplayName, TreeNodeB.m_oDefaultNode.m_sDefaultDisplayName);
                // The property tie-break applies only when both nodes share the same default node
                // object, not merely equal display names.
                if (iRetVal == 0 && TreeNodeA.m_oDefaultNode == TreeNodeB.m_oDefaultNode)
                {
                    sRequirement = m_oAddition.SortRequirement(TreeNodeA.m_oDefaultNode);
                    // A result of NOT_FOUND from SortRequirement means no sort property is defined
                    // for that node type.
                    if (sRequirement != ("NOT_FOUND")
                        && TreeNodeB.m_oDefaultNode.m_oPropertyNames.Contains(sRequirement))
                    {
                        iRetVal = TreeNodeA.CompareProperties(sRequirement, TreeNodeB.GetPropertyValue(sRequirement), true);
                    }
                }
            }
            return iRetVal;
        }


        private int CompareConnectablePanelNodes(IConfigurationNode oConnectablePanel1, IConfigurationNode oConnectablePanel2)
        {
            String sLineNumber1, sAdressNumber1, sLineNumber2, sAdressNumber2;
            int iLine1, iAddress1, iLine2, iAddress2;

            sLineNumber1 = oConnectablePanel1.GetPropertyValue(m_oEnv.GetResource(70051));
            sAdressNumber1 = oConnectablePanel1.GetPropertyValue(m_oEnv.GetResource(70052));

            sLineNumber2 = oConnectablePanel2.GetPropertyValue(m_oEnv.GetResource(70051));
            sAdressNumber2 = oConnectablePanel2.GetPropertyValue(m_oEnv.GetResource(70052));

            // Convert.ToInt32 returns 0 for a null string and throws FormatException for
            // non-numeric text, which propagates out of Compare.
            iLine1 = Convert.ToInt32(sLineNumber1);
            iAddress1 = Convert.ToInt32(sAdressNumber1);
            iLine2 = Convert.ToInt32(sLineNumber2);
            iAddress2 = Convert.ToInt32(sAdressNumber2);
            if (iLine1 != iLine2)
            {
                return (iLine1 - iLine2);
            }
            else
            {
                return (iAddress1 - iAddress2);
            }
        }
    }
}
