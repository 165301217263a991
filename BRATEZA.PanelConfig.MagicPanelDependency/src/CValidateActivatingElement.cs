using System.Collections;
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CValidateActivatingElement
    {
        /// <summary>
        /// reference of Environment Object
        /// </summary>
        protected IEnvironment m_oEnv;

        private CReplicationOfMiscSis m_oReplicationOfMISCSIs;

        protected CCommonlyUsedResources m_oCommonlyUsedResources;

        /// <summary>
        /// Member variable, reference of Magic Panel's specific helper class. 
        /// It should be used internally for accessing helper functions.
        /// </summary>
        protected CMagicPanelSpecificHelperClass m_oHelperClass;

        private CDependencyManager m_oDependencyManager;
        /// <summary>
        /// Created on first use and reused after.
        /// </summary>
        protected CReplicationOfMiscSis ReplicationOfMISCSIs
        {
            get
            {
                if (m_oReplicationOfMISCSIs == null)
                {
                    m_oReplicationOfMISCSIs = new CReplicationOfMiscSis(m_oEnv);
                }

                return m_oReplicationOfMISCSIs;
            }
        }
        protected CCommonlyUsedResources CommonlyUsedResources
        {
            get
            {
                if (m_oCommonlyUsedResources == null)
                {
                    m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(m_oEnv);
                }

                return m_oCommonlyUsedResources;
            }
        }

        private CDependencyManager DependencyManager
        {
            get
            {
                if (m_oDependencyManager == null)
                {
                    m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
                }
                return m_oDependencyManager;
            }
        }

        /// <summary>
        /// constructor equal to class name
        /// </summary>
        public CValidateActivatingElement(IEnvironment oEnv)
        {
            m_oEnv = oEnv;

            m_oHelperClass = CMagicPanelSpecificHelperClass.Instance;
        }

        /// <summary>
        /// This function will check whether the system counter associated to the currently instanciated custom status element or empty panel counter can be activated
        /// </summary>
        /// <param name="sSINumber">System Counter SI Number</param>
        /// <returns></returns>

        public bool IsCounterSINumberValidForTrigger(string sSINumber, IConfigurationNode oCurrentNode)
        {
            CTreeNodeCounter oValidCounter = null;
            SortedList oCounterLst = new SortedList();

            CCounterDependency oCtrDependObj = (CCounterDependency)DependencyManager.GetDependencyObject("COUNTER");
            // Counters in the system list are valid triggers at once; which list applies depends
            // on the panel firmware version.
            if (m_oEnv.IsPanel_2_7_And_Above == true)
            {
                if (oCtrDependObj.SystemCounterSiNumber.Contains(sSINumber))
                {
                    return true;
                }
            }
            else
            {
                if (oCtrDependObj.LocalSystemCounterSiNumber.Contains(sSINumber))
                {
                    return true;
                }
            }
                

            // oCounterLst is filled with every counter by SI number so HasRemoteElement can
            // resolve referenced counters below.
            if (!IsCounterSINumberPresent(sSINumber, ref oValidCounter, oCurrentNode, oCounterLst))
            {
                return false;
            }
            else
            {
                // oValidCounter stays null when the SI number was found only in the system counter
                // list; that case counts as valid.
                if (oValidCounter != null)
                {
                    // Remote counters need firmware 2.7 or later.
                    if (oValidCounter.GetNodeName() == "REMOTE_COUNTER")
                    {
                        if (m_oEnv.IsPanel_2_7_And_Above == false)
                        {
                            return false;
                        }
                        
                    }
                    else if (oValidCounter.GetNodeName() == "COUNTER")
                    {
                        // A local counter marked remote is refused on older firmware.
                        if (m_oEnv.IsPanel_2_7_And_Above == false &&
                            m_oHelperClass.GetSaveValue(CommonlyUsedResources.IsRemote, oValidCounter) == "ST_YES")
                        {
                            return false;
                        }
                    }
                    else if (oValidCounter.GetNodeName() == "DEVCOUNTER")
                    {
                        if (m_oEnv.IsPanel_2_7_And_Above == false)
                        {
                            // A device counter that refers to a remote element is refused on older
                            // firmware.
                            if (oCtrDependObj.HasRemoteElement(oValidCounter, oCounterLst) == true)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// This function will check whether the counter with SI Number exists or not.
        /// If it exists, the counter node is returned in oValidCounter.
        /// 
        /// Only the Counters (local/device) but not the outputs (local/device) will be checked
        /// </summary>
        /// <param name="sSINumberToCheck">The SI Number of the counter which is to be checked</param>
        /// <returns>true if the counter exists</returns>
        public bool IsCounterSINumberPresent(string sSINumberToCheck, ref CTreeNodeCounter oValidCounter,
             IConfigurationNode oCurrentNode, SortedList oCountersLst)
        {
            CCounterDependency oCtrDependObj = (CCounterDependency)DependencyManager.GetDependencyObject("COUNTER");

            // Walks up to the network node of the current node to reach this panel's counters.
            CTreeNodeNetwork oNtwNode = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "NETWORK", true);

            IConfigurationNode oCtrCfgNode = oNtwNode.PanelNode.CounterAdminNode;

            bool foundFlag = false;
            // System counters exist on every panel and have no node, so oValidCounter is left
            // unchanged.
            if (oCtrDependObj.SystemCounterSiNumber.Contains(sSINumberToCheck))
            {
                return true;
            }

            //This will add all counters which is not defined since to find counter name for a given SI Number
            foreach (IConfigurationNode oNode in oCtrCfgNode.m_oSubNodes)
            {
                // Converting to int and back normalises the stored value, so "007" matches "7".
                string sSiNumber = CBasicHelperClass.ConvertToInt(oNode.GetPropertyValue(CommonlyUsedResources.SiNumber)).ToString();
                if (sSiNumber == sSINumberToCheck)
                {
                    oValidCounter = (CTreeNodeCounter)oNode;
                    // With no list to fill, the first match ends the search.
                    if (oCountersLst == null)
                    {
                        return true;
                    }
                    foundFlag = true;
                }

                // Always Populate oCounterLst
                if (oCountersLst != null)
                {
                    // Duplicate SI numbers keep only the first counter, since SortedList.Add
                    // throws on a repeated key.
                    if (!oCountersLst.ContainsKey(sSiNumber))
                    {
                        oCountersLst.Add(sSiNumber, oNode);
                    }
                }
            }
            // With a list given, the loop always finishes; if SI numbers repeat, oValidCounter
            // holds the last match.
            return foundFlag;
        }
    }
}
