/*
 * Adds missing aux power and missing battery markers to a NAC module's display name and keeps its
 * linked tree node text in step. UpdateDisplayName takes either a module or one of its aux-power
 * or battery children; a child call goes up to the parent. With both children present, a child
 * whose resource-20005 value converts to 0 counts as missing. The method can first have the node's
 * dependency object rebuild the base name, then appends a suffix in parentheses and pushes the
 * result to the tree.
 */
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    using System;
    using Ixdalin.BT.RPS.Domain.Data;
    using BRATEZA.PanelConfig.Common;
    using BRATEZA.PanelConfig.Common.Domain;
    using BRATEZA.PanelConfig.Common.Extension;

    /// <summary>
    /// class to handle NAC display name
    /// </summary>
    public class CNACDisplayNameHandling
    {
        private string m_sNoAuxPower;
        private string m_sNoBattery;
        /// <summary>
        /// Taken from the environment once in the constructor and used to rebuild the base name
        /// before the suffix is added.
        /// </summary>
        private CDependencyManager m_oDependencyManager;
        private IEnvironment m_oEnv;
        private string m_sSiNumber;
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oEnv">environment object</param>
        public CNACDisplayNameHandling(IEnvironment oEnv)
        {
            m_oEnv = oEnv;
            m_oDependencyManager = (CDependencyManager)oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
            m_sSiNumber = oEnv.GetResource(20005);
            m_sNoAuxPower = oEnv.GetResource(93701);
            m_sNoBattery = oEnv.GetResource(93702);
        }

        /// <summary>
        /// update the display name
        /// </summary>
        /// <param name="oNodeInQuestion">nac module</param>
        /// <param name="bExecuteParentDependency">parent dependency</param>
        public void UpdateDisplayName(IConfigurationNode oNodeInQuestion, bool bExecuteParentDependency)
        {
            IConfigurationNode funcNacAuxPowerNode = null;
            IConfigurationNode oNacBatteryNode = null;
            if (oNodeInQuestion.IsAnyDevice(DeviceNodeName.Nzm0002AModule, DeviceNodeName.LsnNac))
            {
                funcNacAuxPowerNode = oNodeInQuestion.FirstChildOf(DeviceNodeName.NacAuxpower);
                oNacBatteryNode = oNodeInQuestion.FirstChild(node => node.IsAnyDevice(DeviceNodeName.NacBattery, DeviceNodeName.LsnBattery));
            }
            else if (oNodeInQuestion.IsAnyDevice(DeviceNodeName.NacAuxpower, DeviceNodeName.NacBattery, DeviceNodeName.LsnBattery) && oNodeInQuestion.m_oParent != null)
            {
                // A child node hands over to its parent module, so the name is always computed at
                // module level.
                UpdateDisplayName(oNodeInQuestion.m_oParent, bExecuteParentDependency);
                return;
            }
            
            // If either child is missing, neither the display name nor the tree text is changed.
            if (funcNacAuxPowerNode != null && oNacBatteryNode != null)
            {

                string sKey = null;
                CNodeDependency oNodeDependency = null;
                bool bNoAuxPower = (CBasicHelperClass.ConvertToInt((funcNacAuxPowerNode.GetPropertyValue(m_sSiNumber))) == 0) ? true : false;
                bool bNoBattery = (CBasicHelperClass.ConvertToInt((oNacBatteryNode.GetPropertyValue(m_sSiNumber))) == 0) ? true : false;
                if (bExecuteParentDependency)
                {
                    // Only "NAC_Module" and "LSN_NAC" pick a dependency object; for other names no
                    // base-name rebuild happens.
                    if (oNodeInQuestion.GetNodeName() == "NAC_Module")
                    {
                        oNodeDependency = m_oDependencyManager.GetDependencyObject("NAC_Module");
                    }
                    else if (oNodeInQuestion.GetNodeName() == "LSN_NAC")
                    {
                        oNodeDependency = m_oDependencyManager.GetDependencyObject("SENSORS");
                    }
                    if (oNodeDependency != null)
                    {
                        oNodeDependency.UpdateDisplayNameOfNode(oNodeInQuestion, oNodeInQuestion.LinkedTreeNode);
                    }
                }

                sKey = oNodeInQuestion.m_sDisplayName;
                // The ")" check stops a second suffix on repeated calls, for example "NAC 1" with
                // no battery becomes "NAC 1 ( <no battery text> )" and then stays that way; a name
                // that already ends with ")" gets no suffix.
                if ((bNoAuxPower || bNoBattery) && !sKey.EndsWith(")"))
                {
                    sKey = sKey + " ( ";
                    if (bNoAuxPower && bNoBattery)
                    {
                        sKey = sKey + m_sNoAuxPower + " / " +  m_sNoBattery;
                    }
                    else if (bNoAuxPower)
                    {
                        sKey = sKey + m_sNoAuxPower;
                    }
                    else if (bNoBattery)
                    {
                        sKey = sKey + m_sNoBattery;
                    }
                    sKey = sKey + " )";
                }
                oNodeInQuestion.m_sDisplayName = sKey;
                // Tree text is set only when it differs, and the change is wrapped in
                // BeginUpdate/EndUpdate when the node belongs to a TreeView.
                if (oNodeInQuestion.LinkedTreeNode != null && oNodeInQuestion.LinkedTreeNode.Text != sKey)
                {
                    if (oNodeInQuestion.LinkedTreeNode.TreeView != null)
                        oNodeInQuestion.LinkedTreeNode.TreeView.BeginUpdate();
                    oNodeInQuestion.LinkedTreeNode.Text = sKey;
                    if (oNodeInQuestion.LinkedTreeNode.TreeView != null)
                        oNodeInQuestion.LinkedTreeNode.TreeView.EndUpdate();
                }
            }
        }
    }
}
