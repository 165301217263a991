/*
 * Validates a line supervision node and keeps its connected end-of-line element and CONNECTED_LINE
 * child in step. CheckForCorrectValues reads the EOL chosen in the m_ocmb_ConnectedEOL combo box
 * and feeds it to CRVPCalculator. It then either adds error messages when the computed maximum
 * current or resistance is out of range, or writes the computed values back to the parent node and
 * the EOL. OnUpdateOfProperties reacts to the physical-address property (resource 0x16473). When
 * the address changes, it clears what the check wrote on the previously addressed node. It then
 * rebuilds or deletes the CONNECTED_LINE sibling, whose text AddConnectedLineNode composes from
 * the addressed node.
 */
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    using BRATEZA.PanelConfig.MagicPanelDataObjects;
    using BRATEZA.UTIL;
    using Ixdalin.HistoryViewer.Data;
    using CultureRelated = BRATEZA.PanelConfig.Common.CultureRelated;
    using BRATEZA.PanelConfig.Common;
    using BRATEZA.PanelConfig.Common.Domain;
    using BRATEZA.PanelConfig.Common.Domain.Data;
    using BRATEZA.PanelConfig.Common.Extension;
    using System;
    using System.Collections;
    using System.Text;
    using System.Windows.Forms;
    using Ixdalin.BT.RPS.Domain.Data;

    public class CLineSupervisionDependency : CNodeDependency
    {
        /// <summary>
        /// Shared by the value check and the address lookups in this class.
        /// </summary>
        private CRVPCalculator m_oCalc;
        private CMagicPanelSpecificHelperClass m_oHelperClass;

        public CLineSupervisionDependency(IEnvironment oEnv) : base(oEnv)
        {
            this.m_oCalc = new CRVPCalculator(this.m_oEnv);
            this.m_oHelperClass = CMagicPanelSpecificHelperClass.Instance;
        }

        public override bool CheckForCorrectValues(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oErrors, SortedList oControlPropertyMapping, SortedList oControlList)
        {
            bool flag = base.CheckForCorrectValues(oCurrentNode, oCurrentTreeNode, oErrors, oControlPropertyMapping, oControlList);
            CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "PANEL", true);
            // Expects oControlList to hold the combo box under this name with a
            // CComboBoxItemsClass selected; the check only proceeds when that item's save object
            // is a configuration node.
            CComboBoxItemsClass selectedItem = ((ComboBox) oControlList["m_ocmb_ConnectedEOL"]).SelectedItem as CComboBoxItemsClass;
            if (selectedItem.SaveObject is IConfigurationNode)
            {
                IConfigurationNode saveObject = selectedItem.SaveObject as IConfigurationNode;
                // A 4-wire EOL is calculated from the list of devices assigned to it; any other
                // EOL is calculated from two integer properties of the EOL itself.
                if (saveObject.GetNodeName() == "LSNI_EOL_4W")
                {
                    // An exception anywhere in this calculation is caught, and flag keeps the
                    // value it had when the exception was thrown.
                    try
                    {
                        ArrayList list = oCurrentNode.GetValueOfKey("Assigned_4W") as ArrayList;
                        if (list != null)
                        {
                            // More than 32 (0x20) assigned entries is an error; for example 33
                            // entries add the limit message, and no calculation follows.
                            if (list.Count > 0x20)
                            {
                                flag = true;
                                // The two header messages go to positions 0 and 1 only if they are
                                // not already in the list, so repeated checks do not duplicate
                                // them; the specific message is appended at the end.
                                if (!oErrors.Contains(this.m_oEnv.GetResource(0x15fd9)))
                                {
                                    oErrors.Insert(0, this.m_oEnv.GetResource(0x15fd9));
                                }
                                if (!oErrors.Contains(this.m_oEnv.GetResource(0x15fda)))
                                {
                                    oErrors.Insert(1, this.m_oEnv.GetResource(0x15fda));
                                }
                                oErrors.Add(this.m_oEnv.GetResource(0x1709a));
                            }
                            if (!flag)
                            {
                                // With no assigned devices, an EOL that has detector class and
                                // detector count properties under an LSNI FPP5000 IFM or TI13
                                // grandparent ends the check with false and no error.
                                if (saveObject.HasProperty(DevicePropertyName.DetectorClass) && saveObject.HasProperty(DevicePropertyName.NrOfDetectors) && (bool) oCurrentNode.Parent().Parent().IsAnyDevice(new DeviceNodeName[] { DeviceNodeName.LsniFpp5000Ifm, DeviceNodeName.LsniTi13 }) && (list.Count == 0))
                                {
                                    return false;
                                }
                                this.m_oCalc.CalculateValues(list, saveObject, false, null);
                                // The current limit is 500 when the grandparent is of type
                                // LSNMODULES and 2800 otherwise.
                                float fMaxCurrent = 500f;
                                if (oCurrentNode.m_oParent.m_oParent.IsType("LSNMODULES"))
                                {
                                    fMaxCurrent = 500f;
                                }
                                else
                                {
                                    fMaxCurrent = 2800f;
                                }
                                // Either limit fails the check; for example an IMax of 600 under
                                // LSNMODULES adds the current message, and an R of 3.5 adds the
                                // resistance message as well.
                                if ((this.m_oCalc.IMax > fMaxCurrent) || (this.m_oCalc.R < 4.0))
                                {
                                    flag = true;
                                    if (!oErrors.Contains(this.m_oEnv.GetResource(0x15fd9)))
                                    {
                                        oErrors.Insert(0, this.m_oEnv.GetResource(0x15fd9));
                                    }
                                    if (!oErrors.Contains(this.m_oEnv.GetResource(0x15fda)))
                                    {
                                        oErrors.Insert(1, this.m_oEnv.GetResource(0x15fda));
                                    }
                                    if (this.m_oCalc.IMax > fMaxCurrent)
                                    {
                                        oErrors.Add(this.m_oEnv.GetResource(0x170a2));
                                    }
                                    if (this.m_oCalc.R < 4.0)
                                    {
                                        oErrors.Add(this.m_oEnv.GetResource(0x17163));
                                    }
                                    oErrors.Add(this.m_oEnv.GetResource(0x17170));
                                }
                                else
                                {
                                    // On success CreepIMax is rounded up (123.2 becomes "124") and
                                    // stored on the parent; R, V and P go onto the EOL, all
                                    // formatted with the default panel culture.
                                    oCurrentNode.m_oParent.SetPropertyValue(this.m_oEnv.GetResource(0x16325), Math.Ceiling(this.m_oCalc.CreepIMax).ToString(CultureRelated.PanelViewCultures.DefaultCulture));
                                    saveObject.SetPropertyValue(this.m_oEnv.GetResource(0x16478), this.m_oCalc.R.ToString(CultureRelated.PanelViewCultures.DefaultCulture));
                                    saveObject.SetPropertyValue(this.m_oEnv.GetResource(0x16479), this.m_oCalc.V.ToString(CultureRelated.PanelViewCultures.DefaultCulture));
                                    saveObject.SetPropertyValue(this.m_oEnv.GetResource(0x1647a), this.m_oCalc.P.ToString(CultureRelated.PanelViewCultures.DefaultCulture));
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        // The two integers are read differently, one as the raw property value and
                        // one through GetSaveValue, before being passed to the calculator.
                        int num3 = CBasicHelperClass.ConvertToInt(saveObject.GetPropertyValue(this.m_oEnv.GetResource(0xf401)));
                        int num4 = CBasicHelperClass.ConvertToInt(((CBasicHelperClass) this.m_oHelperClass).GetSaveValue(this.m_oEnv.GetResource(0xf400), saveObject));
                        this.m_oCalc.CalculateValues(oCurrentNode, saveObject, num3, num4);
                        float fMaxCurrent = 500f;
                        if (oCurrentNode.m_oParent.m_oParent.IsType("LSNMODULES"))
                        {
                            fMaxCurrent = 500f;
                        }
                        else
                        {
                            fMaxCurrent = 2800f;
                        }
                        if ((this.m_oCalc.IMax > fMaxCurrent) || (this.m_oCalc.R < 4.0))
                        {
                            flag = true;
                            if (!oErrors.Contains(this.m_oEnv.GetResource(0x15fd9)))
                            {
                                oErrors.Insert(0, this.m_oEnv.GetResource(0x15fd9));
                            }
                            if (!oErrors.Contains(this.m_oEnv.GetResource(0x15fda)))
                            {
                                oErrors.Insert(1, this.m_oEnv.GetResource(0x15fda));
                            }
                            if (this.m_oCalc.IMax > fMaxCurrent)
                            {
                                oErrors.Add(this.m_oEnv.GetResource(0x170a2));
                            }
                            if (this.m_oCalc.R < 4.0)
                            {
                                oErrors.Add(this.m_oEnv.GetResource(0x17163));
                            }
                            // This branch ends with a different closing message than the 4-wire
                            // branch.
                            oErrors.Add(this.m_oEnv.GetResource(0x17090));
                        }
                        else
                        {
                            // Only the rounded-up CreepIMax is stored here; a non-4-wire EOL gets
                            // no R, V or P values.
                            oCurrentNode.m_oParent.SetPropertyValue(this.m_oEnv.GetResource(0x16325), Math.Ceiling(this.m_oCalc.CreepIMax).ToString(CultureRelated.PanelViewCultures.DefaultCulture));
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return flag;
        }

        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            // The base update runs first and its result is returned.
            bool flag = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
            string resource = this.m_oEnv.GetResource(0x16473);
            int iPropertyPosition = oCurrentNode.GetPropertyPosition(resource);
            string propertyValue = oCurrentNode.GetPropertyValue(iPropertyPosition);
            // The old value comes from oOldProperties at the same position, so that list must
            // match the node's property order.
            string sOldValue = oOldProperties[iPropertyPosition].ToString();
            // Physical addresses are resolved within the first panel ancestor.
            IConfigurationNode node = oCurrentNode.FirstParentOf(DeviceNodeName.Panel);
            if (propertyValue != sOldValue)
            {
                try
                {
                    // The previously addressed node loses its line supervision link, and a 4-wire
                    // EOL also gets resistance, voltage and power set to "0" and detector settings
                    // reset, undoing what CheckForCorrectValues stored; an empty old address skips
                    // this.
                    if (sOldValue != FixedPhysicalAddresses.EmptyPortAddress)
                    {
                        IConfigurationNode nodeFromPhysicalAddress = this.m_oCalc.GetNodeFromPhysicalAddress(sOldValue, node);
                        if (nodeFromPhysicalAddress != null)
                        {
                            nodeFromPhysicalAddress.RemoveKeyValue(DeviceNodeName.LineSupervision);
                            if ((bool) nodeFromPhysicalAddress.IsDevice(DeviceNodeName.LsniEol4W))
                            {
                                nodeFromPhysicalAddress.SetPropertyValue(DevicePropertyName.MaxResistance, "0");
                                nodeFromPhysicalAddress.SetPropertyValue(DevicePropertyName.MinVoltage, "0");
                                nodeFromPhysicalAddress.SetPropertyValue(DevicePropertyName.SumPower, "0");
                                if (nodeFromPhysicalAddress.HasProperty(DevicePropertyName.DetectorClass))
                                {
                                    nodeFromPhysicalAddress.ResetPropertyToDefault(DevicePropertyName.DetectorClass);
                                }
                                if (nodeFromPhysicalAddress.HasProperty(DevicePropertyName.NrOfDetectors))
                                {
                                    nodeFromPhysicalAddress.ResetPropertyToDefault(DevicePropertyName.NrOfDetectors);
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                // When the address did not change, the detector settings of a 4-wire EOL are reset
                // unless the grandparent is an LSNI FPP5000 IFM or TI13 and the node has no
                // SuppliedDevices child.
                IConfigurationNode node2 = this.m_oCalc.GetNodeFromPhysicalAddress(propertyValue, node);
                IConfigurationNode node3 = oCurrentNode.FirstChildOf(DeviceNodeName.SuppliedDevices);
                if ((bool) node2.IsDevice(DeviceNodeName.LsniEol4W))
                {
                    if (!(bool) oCurrentNode.Parent().Parent().IsAnyDevice(new DeviceNodeName[] { DeviceNodeName.LsniFpp5000Ifm, DeviceNodeName.LsniTi13 }) || (node3 != null))
                    {
                        if (node2.HasProperty(DevicePropertyName.DetectorClass))
                        {
                            node2.ResetPropertyToDefault(DevicePropertyName.DetectorClass);
                        }
                        if (node2.HasProperty(DevicePropertyName.NrOfDetectors))
                        {
                            node2.ResetPropertyToDefault(DevicePropertyName.NrOfDetectors);
                        }
                    }
                }
            }
            // Runs whether or not the address changed: a non-empty address rebuilds the
            // CONNECTED_LINE text, and an empty one removes that node.
            if (propertyValue != FixedPhysicalAddresses.EmptyPortAddress)
            {
                this.AddConnectedLineNode(oCurrentNode);
            }
            else if (oCurrentNode.m_oParent != null)
            {
                IConfigurationNode node4 = oCurrentNode.m_oParent.GetNode("CONNECTED_LINE");
                if (node4 != null)
                {
                    CDeletion objectFromEnvironment = (CDeletion) this.m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
                    try
                    {
                        // Deletion dependencies run first and any exception from them is ignored,
                        // so the forced delete below happens in every case.
                        base.NodeControl.CallAllDeletionDependencies(node4, node4.LinkedTreeNode);
                    }
                    catch (Exception)
                    {
                    }
                    objectFromEnvironment.ForcedDeleteNode(node4, node4.LinkedTreeNode);
                }
            }
            return flag;
        }

        public void AddConnectedLineNode(IConfigurationNode oCurrentNode)
        {
            // The panel ancestor is used only as the scope for the address lookup.
            IConfigurationNode child = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, "PANEL", true);
            string address = "";
            int propertyPosition = oCurrentNode.GetPropertyPosition(this.m_oEnv.GetResource(0x16473));
            address = oCurrentNode.GetPropertyValue(propertyPosition);
            IConfigurationNode nodeFromPhysicalAddress = this.m_oCalc.GetNodeFromPhysicalAddress(address, child);
            // Nothing is created or changed if the address resolves to no node or the line
            // supervision node has no parent.
            if ((nodeFromPhysicalAddress != null) && (oCurrentNode.m_oParent != null))
            {
                IConfigurationNode linkedNode = oCurrentNode.m_oParent.GetNode("CONNECTED_LINE");
                // A missing CONNECTED_LINE is created and inserted at index 0 both in the data and
                // in the tree; an existing one is reused.
                if (linkedNode == null)
                {
                    linkedNode = this.m_oEnv.NodeCreator.CreateNode("CONNECTED_LINE");
                    CExtendedHelperClass.AddNode(oCurrentNode.m_oParent, linkedNode, 0);
                    CExtendedHelperClass.AddToTree(oCurrentNode.m_oParent.LinkedTreeNode, linkedNode, 0);
                }
                string str2 = "";
                if (nodeFromPhysicalAddress.GetNodeName() == "GLTPORT")
                {
                    // The static flag is switched on only around this ToString call so the port
                    // text includes its parent, then switched off again.
                    CTreeNode.ShowParentInfoInDisplayName = true;
                    str2 = nodeFromPhysicalAddress.ToString();
                    CTreeNode.ShowParentInfoInDisplayName = false;
                }
                else if ((nodeFromPhysicalAddress.GetNodeName() == "GLTZONE_LSNI_CONV4") || (nodeFromPhysicalAddress.GetNodeName() == "LSNI_EOL_4W"))
                {
                    // For converter zones and 4-wire EOLs the text becomes the node's text
                    // followed by "( ", the text of its LSNMODULES ancestor, and ")".
                    IConfigurationNode parent = this.m_oHelperClass.SetSelectedPPTypeNode(nodeFromPhysicalAddress, "LSNMODULES", true);
                    StringBuilder builder = new StringBuilder();
                    builder.Append(nodeFromPhysicalAddress.ToString());
                    builder.Append("( ");
                    string strLeft = parent.ToString();
                    StringBuilder builder2 = new StringBuilder();
                    // The token to strip is the module's 0x4e72 value with a leading space and the
                    // 0x1421b suffix, plus a trailing space when the module's 0x4e23 property is
                    // not empty.
                    string str4 = parent.GetPropertyValue(this.m_oEnv.GetResource(0x4e72));
                    if (string.Empty.Equals(parent.GetPropertyValue(this.m_oEnv.GetResource(0x4e23))))
                    {
                        str4 = string.Format("{0}{1}{2}", " ", str4, this.m_oEnv.GetResource(0x1421b));
                    }
                    else
                    {
                        str4 = string.Format("{0}{1}{2}{3}", new object[] { " ", str4, this.m_oEnv.GetResource(0x1421b), " " });
                    }
                    // Segments of the module text split on '-' that exactly equal the token are
                    // dropped and the rest rejoined with '-', so with token T the text "A-T-B"
                    // becomes "A-B".
                    if (strLeft.Contains(str4))
                    {
                        foreach (string str5 in strLeft.Split(new char[] { '-' }))
                        {
                            if (!string.Equals(str5, str4, StringComparison.InvariantCulture))
                            {
                                if (builder2.Length != 0)
                                {
                                    builder2.Append("-");
                                }
                                builder2.Append(str5);
                            }
                        }
                    }
                    // If the token was absent or no segment remained, the full module text is
                    // used.
                    if (builder2.Length > 0)
                    {
                        builder.Append(builder2.ToString());
                    }
                    else
                    {
                        builder.Append(strLeft);
                    }
                    builder.Append(")");
                    str2 = builder.ToString();
                }
                // Other node types store an empty string here.
                linkedNode.SetPropertyValue(this.m_oEnv.GetResource(0x4e23), str2);
                base.DependencyManager.UpdateDisplayNameOfNode(linkedNode, linkedNode.LinkedTreeNode);
            }
        }
    }
}
