/*
 * Checks whether a drag-and-drop of one configuration tree node onto another may go ahead, runs
 * the drop through the base class, then updates the state that depends on it. On panels 2.5 and
 * above it first applies two-wire and four-wire EOL and LSN sensor capacity rules, returning false
 * with an error box when a rule fails. If the remote keypad rules allow the target, it then
 * handles the duplicate dialog, move-only restrictions, a current check on the target LSN module,
 * sounder/NAC move confirmation and OK/Cancel sensor count warnings. While source and target share
 * a panel, CComAdrRelated.OnlyUpdateDisplayName is forced to true, and the earlier value is put
 * back on the cancel paths and after the base call. After a successful base call it adjusts a
 * counter property on FK100 ancestors for DOW1171 items and recomputes current consumption and
 * display names of the LSN modules involved.
 */
using BRATEZA.PanelConfig.MagicPanelCityTieFBFLinking;
using BRATEZA.PanelConfig.MagicPanelMergeFunctionality.Network;
using BRATEZA.PanelConfig.MagicPanelMergeFunctionality.Node;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelMergeFunctionality;
using BRATEZA.PanelConfig.MagicPanelReports;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.UTIL;
using BRATEZA.PanelConfig.Common.Calculator;
using BRATEZA.PanelConfig.Common.Domain;


namespace BRATEZA.PanelConfig.ConfigControl
{
    public partial class CNodeControl_Panel_2_1 : CNodeControl
    {
        #region Class Methods

        /// <summary>
        /// Returns true only when every check passes and base.ProcessMoveOperation succeeds.
        /// bDuplicate, iCopyNumberOfTimes and bIsLabelRequired are value parameters rewritten
        /// inside, so the caller's copy count and label flag are replaced by defaults or by the
        /// duplicate dialog's choices.
        /// </summary>
        public override bool ProcessMoveOperation(TreeNode oDroppedAt, TreeNode oDroppedItem, DragDropEffects oDragDropEffects, bool bDuplicate, int iCopyNumberOfTimes, bool bIsLabelRequired)
        {
            // Starts true but is reassigned before the end on every path that reaches it: by the
            // base call's result, or false when the current or move-message checks fail or the
            // remote keypad check rejects the target.
            bool ret = true;
            // Holds the value CComAdrRelated.OnlyUpdateDisplayName had before a same-panel drop
            // forced it to true, so it can be restored afterwards.
            bool bAccessSec = false;
            // LSN module ancestor of the dragged node; comparing it with the target's module
            // decides whether the current check, sounder handling and post-drop updates apply.
            CTreeNodeLSNModule olsndrop = null;
            // LSN module ancestor of the drop target; stays null when the target is not under an
            // LSN module, which disables the current check and the module updates after the drop.
            CTreeNodeLSNModule olsnat = null;
            // Panel ancestors of source and target; when they are the same non-null panel, the
            // display-name flag is switched on for the duration of the drop.
            CTreeNodePanel oDropPanelNode = null;
            CTreeNodePanel oAtPanelNode = null;
            // The dragged and target configuration nodes, and for DOW1171 items their FK100
            // ancestors, whose counter property is adjusted after a successful move.
            IConfigurationNode oDroppedPPItem = null;
            IConfigurationNode oAddToPPINode = null;
            IConfigurationNode oDropfk = null;
            IConfigurationNode oAtfk = null;

            // Counter values read from the FK100 property named by Z_no: the first from the source
            // FK100, the second from the target FK100.
            int iAvailableNotCTypeEOLCount = 0;
            int iAvailableNotCTypeEOLCountForEOL4W = 0;
            // Property name looked up from the resource table; it names the counter read and
            // written on the FK100 nodes.
            string Z_no = m_oEnv.GetResource(60951);
            // Set only when the dragged node is DOW1171; gates the FK100 counter adjustment after
            // the base call.
            bool bisDOW1171 = false;
            // Decided in the current check block; true only for drops into a different or new LSN
            // module where the module's dependency reports that special current handling is
            // needed.
            bool bCurrentCheckRequired = false;
            //Added for current check
            bool bCurrent = true;
            bool bStatus = true;
            // The drop target's configuration node; null when the tree node's Tag is not an
            // IConfigurationNode.
            IConfigurationNode oRoot = oDroppedAt.Tag as IConfigurationNode;          
            // bISomRegion is true when the network check treats the target as remote keypad
            // governed; in that case only LEVEL or RIGHT targets count as a valid drop without the
            // further IsAllowedForRemoteKeypad check.
            bool bISomRegion = m_oNetworkCheck.IsRemoteKeyPad(oRoot);
            bool bIsDropValid = bISomRegion && (oRoot.GetNodeName() == "LEVEL" || oRoot.GetNodeName() == "RIGHT");

            // EOL and LSN sensor capacity rules, applied only on panels 2.5 and above and only
            // when the target has a configuration node.
            if (oRoot != null && m_oEnv.IsPanel_2_5_And_Above )
            {
                CEOLElements objEOLElems = new CEOLElements(m_oEnv);
                IConfigurationNode oDropped = oDroppedItem.Tag as IConfigurationNode;
                // LSN_BUS ancestors of the target and of the dragged node; null when no such
                // ancestor exists. Comparing them tells whether the drop stays on the same bus.
                IConfigurationNode oDroppedLSNBusNode = CExtendedHelperClass.SetSelectedTreeNode(oRoot, "LSN_BUS", true);
                IConfigurationNode oAllowAddLSNBusNode = CExtendedHelperClass.SetSelectedTreeNode(oDropped, "LSN_BUS", true);
                // Nothing may be dropped onto a two-wire EOL element. Setting oDragDropEffects
                // here changes only this method's parameter; the return false is what rejects the
                // drop.
                if (oRoot.IsType("EOL_ELEMENTS") && oRoot.GetNodeName() == "LSNI_EOL_2W")
                {
                    oDragDropEffects = DragDropEffects.None;
                    BRATEZA.UTIL.CMessageBox.Show(oDropped.ToString() + " " + m_oEnv.GetResource(94258) + "\n" + m_oEnv.GetResource(94253), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Rejects an LSN sensor dropped onto a non-bus node under an LSN bus when the
                // bus's parent saves LSN_TTAP for the same property later read as the loop mode,
                // and the target's last child is already an LSNI_EOL_2W. The m_iNoOfSubNodes > 0
                // test guards the index of that last child.
                if (oRoot.m_iNoOfSubNodes > 0 && oDroppedLSNBusNode!=null && ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20080), oDroppedLSNBusNode.m_oParent) == "LSN_TTAP" && LsniRasLogic.IsLsnSensor(oDropped.m_oDefaultNode) && oRoot.m_oSubNodes[oRoot.m_iNoOfSubNodes - 1].GetNodeName() == "LSNI_EOL_2W" && oRoot.GetNodeName() != "LSN_BUS")
                {
                    oDragDropEffects = DragDropEffects.None;
                    BRATEZA.UTIL.CMessageBox.Show(oDropped.ToString() + " " + m_oEnv.GetResource(94574), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                

                // A dragged branch that contains a two-wire EOL cannot be placed under an LSN bus
                // unless the dragged node is itself an LSN module.
                if (objEOLElems.IsEOL2WPresentInBranch(oDropped) && !oDropped.IsType("LSNMODULES") && oDroppedLSNBusNode!=null)
                {
                    oDragDropEffects = DragDropEffects.None;
                    BRATEZA.UTIL.CMessageBox.Show(oDropped.ToString() + " " + m_oEnv.GetResource(94259), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }                

                //FBE-5283: [DfI:FR4.0 Baseline:DfI1.96] Rule(when) fail message not provided for multiple EOL addition are alloawed onto a panel with max number of EOL exists over same infe pair loop.
                if (m_oEnv.IsPanel_2_7_And_Above && oDroppedLSNBusNode!=null && oDropped.GetNodeName() == "LSNI_EOL_4W")
                {
                    // Two availability counts from the sensor counter: one for the dragged node's
                    // own default type and one for the LSNI_EOL_4W default type. The second
                    // decides which rule below applies.
                    int availableEOL4WOnPanel = oSensorCounter.GetAvailableNumberOfSensors(oRoot, oDropped.m_oDefaultNode, null, null, null);
                    int availableEOL4WNotWireFreeOnPanel = oSensorCounter.GetAvailableNumberOfSensors(oRoot, m_oDefaultNodesTable["LSNI_EOL_4W"], null, null, null);
                    // With capacity left, used slots are taken as 10 minus the available count,
                    // and the drop fails when used plus adding exceeds 10. Example: 3 available
                    // gives 7 used; adding 3 gives 10 and passes, adding 4 gives 11 and is
                    // rejected.
                    if (availableEOL4WNotWireFreeOnPanel > 0)
                    {
                        // Counting happens only when the dragged node sits on a bus and that bus
                        // differs from the target's; drops within the same bus keep the total
                        // unchanged and skip it.
                        if(oAllowAddLSNBusNode!=null && oDroppedLSNBusNode!= oAllowAddLSNBusNode)
                        {
                            int iAddingEOL4W = 0;
                            CEOLElements objEol4w = new CEOLElements(m_oEnv);
                            // The dragged EOL counts as one; when it has children,
                            // CountNumberOfEOL4WDevices receives that running count by reference
                            // and its return value replaces it.
                            iAddingEOL4W += 1;
                            if (oDropped.m_iNoOfSubNodes > 0)
                            {
                                iAddingEOL4W = objEol4w.CountNumberOfEOL4WDevices(oDropped, ref iAddingEOL4W);
                            }
                            if (iAddingEOL4W > 0)
                            {
                                int AvailablePointsInPanel = 10 - availableEOL4WNotWireFreeOnPanel;
                                AvailablePointsInPanel = iAddingEOL4W + AvailablePointsInPanel;
                                if (AvailablePointsInPanel > 10)
                                {
                                    BRATEZA.UTIL.CMessageBox.Show("\"" + oDropped.DefaultDisplayName.ToString() + "\" " + m_oEnv.GetResource(10229) + "\n" + m_oEnv.GetResource(10231), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // No LSNI_EOL_4W capacity left: every copy is rejected, whether or not the
                        // branch contains an EOL, which only changes the message text.
                        if (oDragDropEffects == DragDropEffects.Copy)
                        {
                            if (availableEOL4WOnPanel > 0)
                            {
                                if (objEOLElems.IsEOLPresentInBranch(oDropped))
                                {
                                    BRATEZA.UTIL.CMessageBox.Show("\"" + oDropped.DefaultDisplayName.ToString() + "\" " + m_oEnv.GetResource(10229) + "\n" + m_oEnv.GetResource(94343) + " " + m_oEnv.GetResource(10231), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                                else 
                                {
                                    BRATEZA.UTIL.CMessageBox.Show("\"" + oDropped.DefaultDisplayName.ToString() + "\" " + m_oEnv.GetResource(10229) + "\n" + m_oEnv.GetResource(10231), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }
                            else
                            {
                                BRATEZA.UTIL.CMessageBox.Show("\"" + oDropped.DefaultDisplayName.ToString() + "\" " + m_oEnv.GetResource(10229) + "\n" + m_oEnv.GetResource(10231), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                        else if (oDragDropEffects == DragDropEffects.Move)
                        {
                            if (oDroppedLSNBusNode != oAllowAddLSNBusNode)
                            {
                                if (availableEOL4WOnPanel > 0)
                                {
                                    if (objEOLElems.IsEOLPresentInBranch(oDropped))
                                    {
                                        BRATEZA.UTIL.CMessageBox.Show("\"" + oDropped.DefaultDisplayName.ToString() + "\" " + m_oEnv.GetResource(10229) + "\n" + m_oEnv.GetResource(94343) + " " + m_oEnv.GetResource(10231), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return false;
                                    }
                                    else
                                    {
                                        BRATEZA.UTIL.CMessageBox.Show("\"" + oDropped.DefaultDisplayName.ToString() + "\" " + m_oEnv.GetResource(10229) + "\n" + m_oEnv.GetResource(10231), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return false;
                                    }
                                }
                                else
                                {
                                    BRATEZA.UTIL.CMessageBox.Show("\"" + oDropped.DefaultDisplayName.ToString() + "\" " + m_oEnv.GetResource(10229) + "\n" + m_oEnv.GetResource(10231), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // Any effect other than Copy or Move is refused here without a
                            // message.
                            return false;
                        }
                    }


                }

                // Capacity rule for any LSN sensor dropped onto a bus on 2.7 and above. It applies
                // when the dragged node has no bus or comes from a bus with a different parent;
                // for same-parent buses only copies are checked, in the else-if below.
                if (m_oEnv.IsPanel_2_7_And_Above && oDroppedLSNBusNode!=null && LsniRasLogic.IsLsnSensor(oDropped.m_oDefaultNode))
                {
                    if (oAllowAddLSNBusNode == null || !oDroppedLSNBusNode.Parent().Equals(oAllowAddLSNBusNode.Parent()))
                    {
                        int availableEOL4WOnPanel = oSensorCounter.GetAvailableNumberOfSensors(oRoot, oDropped.m_oDefaultNode, null, null, null);
                        int availableEOL4WNotWireFreeOnPanel = oSensorCounter.GetAvailableNumberOfSensors(oRoot, m_oDefaultNodesTable["LSNI_EOL_4W"], null, null, null);

                        if (availableEOL4WNotWireFreeOnPanel > 0)
                        {
                            int iAddingEOL4W = 0;
                            CEOLElements objEOL4WElems = new CEOLElements(m_oEnv);

                            // Unlike the EOL-only rule above, the dragged node adds one only if it
                            // is itself an LSNI_EOL_4W; a plain sensor with no nested four-wire
                            // EOLs gives zero and passes.
                            if (oDropped.GetNodeName() == "LSNI_EOL_4W")
                            {
                                iAddingEOL4W += 1;
                            }
                            if (oDropped.m_iNoOfSubNodes > 0)
                            {
                                iAddingEOL4W = objEOL4WElems.CountNumberOfEOL4WDevices(oDropped, ref iAddingEOL4W);
                            }
                            if (iAddingEOL4W > 0)
                            {
                                // Same arithmetic as before: with 2 available (8 used), a branch
                                // carrying 3 four-wire EOLs gives 11 and is rejected.
                                int AvailablePointsInPanel = 10 - availableEOL4WNotWireFreeOnPanel;
                                AvailablePointsInPanel = iAddingEOL4W + AvailablePointsInPanel;
                                if (AvailablePointsInPanel > 10)
                                {
                                    BRATEZA.UTIL.CMessageBox.Show("\"" + oDropped.DefaultDisplayName.ToString() + "\" " + m_oEnv.GetResource(10229) + "\n" + m_oEnv.GetResource(94343) + " " + m_oEnv.GetResource(10231), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // With no LSNI_EOL_4W capacity left, the drop is rejected in both
                            // branches; IsEOLPresentInBranch only selects which message is shown.
                            if (availableEOL4WOnPanel > 0)
                            {
                                if (objEOLElems.IsEOLPresentInBranch(oDropped))
                                {
                                    BRATEZA.UTIL.CMessageBox.Show("\"" + oDropped.DefaultDisplayName.ToString() + "\" " + m_oEnv.GetResource(10229) + "\n" + m_oEnv.GetResource(94343) + " " + m_oEnv.GetResource(10231), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                                else
                                {
                                    BRATEZA.UTIL.CMessageBox.Show("\"" + oDropped.DefaultDisplayName.ToString() + "\" " + m_oEnv.GetResource(10229) + "\n" + m_oEnv.GetResource(10231), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }
                            else
                            {
                                BRATEZA.UTIL.CMessageBox.Show("\"" + oDropped.DefaultDisplayName.ToString() + "\" " + m_oEnv.GetResource(10229) + "\n" + m_oEnv.GetResource(10231), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }

                    }
                    else if (oDragDropEffects == DragDropEffects.Copy)
                    {
                        int availableEOL4WOnPanel = oSensorCounter.GetAvailableNumberOfSensors(oRoot, oDropped.m_oDefaultNode, null, null, null);
                        int availableEOL4WNotWireFreeOnPanel = oSensorCounter.GetAvailableNumberOfSensors(oRoot, m_oDefaultNodesTable["LSNI_EOL_4W"], null, null, null);

                        if (availableEOL4WNotWireFreeOnPanel > 0)
                        {
                            int iAddingEOL4W = 0;
                            CEOLElements objEOL4WElems = new CEOLElements(m_oEnv);
                            if (oDropped.GetNodeName() == "LSNI_EOL_4W")
                            {
                                iAddingEOL4W += 1;
                            }
                            if (oDropped.m_iNoOfSubNodes > 0)
                            {
                                iAddingEOL4W = objEOL4WElems.CountNumberOfEOL4WDevices(oDropped, ref iAddingEOL4W);
                            }
                            if (iAddingEOL4W > 0)
                            {
                                int AvailablePointsInPanel = 10 - availableEOL4WNotWireFreeOnPanel;
                                AvailablePointsInPanel = iAddingEOL4W + AvailablePointsInPanel;
                                if (AvailablePointsInPanel > 10)
                                {
                                    // The message differs only by whether the dragged node is the
                                    // four-wire EOL itself or a branch that carries one.
                                    if (oDropped.GetNodeName() == "LSNI_EOL_4W")
                                    {
                                        BRATEZA.UTIL.CMessageBox.Show("\"" + oDropped.DefaultDisplayName.ToString() + "\" " + m_oEnv.GetResource(10229) + "\n" + m_oEnv.GetResource(10231), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return false;
                                    }
                                    else
                                    {
                                        BRATEZA.UTIL.CMessageBox.Show("\"" + oDropped.DefaultDisplayName.ToString() + "\" " + m_oEnv.GetResource(10229) + "\n" + m_oEnv.GetResource(94343) + " " + m_oEnv.GetResource(10231), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (availableEOL4WOnPanel > 0)
                            {
                                if (objEOLElems.IsEOLPresentInBranch(oDropped))
                                {
                                    BRATEZA.UTIL.CMessageBox.Show("\"" + oDropped.DefaultDisplayName.ToString() + "\" " + m_oEnv.GetResource(10229) + "\n" + m_oEnv.GetResource(94343) + " " + m_oEnv.GetResource(10231), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                                else
                                {
                                    BRATEZA.UTIL.CMessageBox.Show("\"" + oDropped.DefaultDisplayName.ToString() + "\" " + m_oEnv.GetResource(10229) + "\n" + m_oEnv.GetResource(10231), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }
                            else
                            {
                                BRATEZA.UTIL.CMessageBox.Show("\"" + oDropped.DefaultDisplayName.ToString() + "\" " + m_oEnv.GetResource(10229) + "\n" + m_oEnv.GetResource(10231), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                    }
                }
            }  


            // Every step below runs only when the target is outside remote keypad handling, is a
            // LEVEL or RIGHT node, or the network check allows it; otherwise the method returns
            // false.
            if (!bISomRegion || bIsDropValid || m_oNetworkCheck.IsAllowedForRemoteKeypad(oRoot))
            {
                // Duplication with a copy count is offered only for LSN sensors; other node types
                // drop as a single item.
                if (bDuplicate && !LsniRasLogic.IsLsnSensor((oDroppedItem.Tag as IConfigurationNode).m_oDefaultNode))
                {
                    bDuplicate = false;
                }

                // Defaults of one copy with labels; they stay in effect unless the duplicate
                // dialog is confirmed.
                iCopyNumberOfTimes = 1;
                bIsLabelRequired = true;

                if (bDuplicate)
                {
                    //Checking if no.of copies is possible

                    IConfigurationNode oDropped = oDroppedItem.Tag as IConfigurationNode;
                    string sNodeName = oDropped.DefaultDisplayName;

                    // GetAvailable gives the largest number of copies the target can take for this
                    // display name. A negative value skips the dialog and keeps the defaults.
                    // Cancelling the dialog aborts the whole drop.
                    int iMaxCopyNoPossible = GetAvailable(oDroppedAt, sNodeName);
                    if (iMaxCopyNoPossible >= 0)
                    {
                        DuplicateOptionDialog oDupOptDlg = new DuplicateOptionDialog(m_oEnv);
                        oDupOptDlg.SetMax(iMaxCopyNoPossible);
                        if (oDupOptDlg.ShowDialog() == DialogResult.OK)
                        {
                            bIsLabelRequired = oDupOptDlg.m_bCopyLabel;
                            iCopyNumberOfTimes = oDupOptDlg.m_iNumericDropDownval;
                        }
                        else
                        {
                            return false;
                        }

                    }


                }

                // Move-only restrictions. Any exception raised inside is swallowed, and processing
                // then continues as if the checks had passed.
                try
                {
                    if (oDragDropEffects == DragDropEffects.Move)
                    {
                        IConfigurationNode oDropPPInstance = oDroppedItem.Tag as IConfigurationNode;
                        IConfigurationNode oAtPPInstance = oDroppedAt.Tag as IConfigurationNode;
                        if (oDropPPInstance != null && oAtPPInstance != null)
                        {                           
                            string strNodeType = oDropPPInstance.GetNodeName();
                            // Rule and condition nodes may be moved only onto their current parent
                            // or onto a node that shares that parent. For example, a RULE_EVENT
                            // under rule A may be dropped on A or on a sibling of itself, but not
                            // under another rule.
                            if (strNodeType == "RULE_EVENT" || strNodeType == "RULE_STATE" || strNodeType == "CONDITION_COUNTER" || strNodeType == "CONDITION_STATE")
                            {
                                if (oDropPPInstance.m_oParent != oAtPPInstance && oDropPPInstance.m_oParent != oAtPPInstance.m_oParent)
                                {
                                    BRATEZA.UTIL.CMessageBox.Show(oDropPPInstance.ToString() + ":\n" + m_oEnv.GetResource(10488), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                            }
                            // On 2.5 and above a two-wire EOL can never be moved, whatever the
                            // target.
                            if (m_oEnv.IsPanel_2_5_And_Above && oDropPPInstance.GetNodeName() == "LSNI_EOL_2W")
                            {
                                BRATEZA.UTIL.CMessageBox.Show(oDropPPInstance.ToString() + m_oEnv.GetResource(10233) + "\n" + m_oEnv.GetResource(94252), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                    }
                }
                catch (Exception)
                { }



                // Prepares the current check and the shared display-name flag. If a lookup or cast
                // throws, the catch clears both LSN module references, which disables the sounder
                // handling, the current check and the module updates after the drop.
                try
                {
                    //Required for current check 
                    IConfigurationNode oDroppedLSNPPI = oDroppedItem.Tag as IConfigurationNode;
                    // The casts assume the LSNMODULES ancestor is a CTreeNodeLSNModule; a failing
                    // cast lands in the catch below.
                    olsndrop = (CTreeNodeLSNModule)m_oHelperClass.SetSelectedPPTypeNode(oDroppedItem.Tag as IConfigurationNode, "LSNMODULES", true);
                    olsnat = (CTreeNodeLSNModule)m_oHelperClass.SetSelectedPPTypeNode(oDroppedAt.Tag as IConfigurationNode, "LSNMODULES", true);
                    //DFI 5332
                    if (oDragDropEffects == DragDropEffects.Move && olsnat == olsndrop)
                    {
                        bCurrentCheckRequired = false;
                    }
                    else if (olsnat != null && !oDroppedLSNPPI.m_oDefaultNode.IsType("LSNMODULES"))
                    {
                        bCurrentCheckRequired = ((CLSNDependency)m_oDependencyManager.GetDependencyObject(olsnat)).IsSpecialCurrentHandlingDuringAdditionRequired(olsnat);
                    }
                    else
                        bCurrentCheckRequired = false;
                    //Ends here


                    if (olsnat != null && olsnat != olsndrop)
                    {
                        int iUnmovedSounders = 0;
                        IConfigurationNode oDropped = oDroppedItem.Tag as IConfigurationNode;
                        ArrayList alUnMovedSounderStrobes = new ArrayList();
                        if (oDragDropEffects == DragDropEffects.Move)
                        {
                            using (CMoveMessageDlg MoveMessage = new CMoveMessageDlg(m_oEnv))
                            {
                                // For sounders, strobes and LSN_NAC nodes (via their LSN_NAC_Zone
                                // child) it searches the source module for nodes with SiType
                                // MP_SI_NAC and the same SiNumber. If any other such node remains,
                                // the moved object is listed in the move message.
                                if (oDropped.IsSounder() || oDropped.IsStrobe() || oDropped.GetNodeName() == "LSN_NAC")
                                {
                                    IConfigurationNode oSiAcceptingObject = null;
                                    if (oDropped.GetNodeName() == "LSN_NAC")
                                    {
                                        oSiAcceptingObject = oDropped.GetNode("LSN_NAC_Zone");
                                    }
                                    else
                                    {
                                        oSiAcceptingObject = oDropped;
                                    }
                                    List<IConfigurationNode> ListOfAllNACs = new List<IConfigurationNode>();
                                    ((CBasicHelperClass)m_oHelperClass).SearchForNode(false,
                                                                    true,
                                                                    true,
                                                                    (string[])null,
                                                                    ListOfAllNACs,
                                                                    olsndrop as IConfigurationNode,
                                                                    new string[] { m_oCommonlyUsedResources.SiType, m_oCommonlyUsedResources.SiNumber },
                                                                    new string[] { "MP_SI_NAC", oSiAcceptingObject.GetPropertyValue(m_oCommonlyUsedResources.SiNumber) });

                                    ListOfAllNACs.Remove(oSiAcceptingObject);
                                    if (ListOfAllNACs.Count > 0)
                                    {
                                        MoveMessage.AddElement(oSiAcceptingObject);
                                    }

                                }
                                // The unmoved-sounder count and list are passed in fresh, as zero
                                // and empty, for this single drop.
                                UpdateMovedSounders(oDropped, olsndrop, olsnat, iUnmovedSounders, alUnMovedSounderStrobes, MoveMessage);

                                // The dialog appears only when something was reported. Answering
                                // Yes keeps the drop going; any other answer clears bStatus so the
                                // base call is skipped. Clear empties the message list after the
                                // dialog closes.
                                if (MoveMessage.ErrorCount > 0 || MoveMessage.ZeroCount > 0)
                                {
                                    if (MoveMessage.ShowDialog() == DialogResult.Yes)
                                    {
                                        bStatus = true;

                                    }
                                    else
                                    {
                                        bStatus = false;
                                    }
                                    MoveMessage.Clear();//FBE-RAV-5096 - Move to LSN1500/300 should be reverted when Message popup cancel button is clicked                               

                                }

                            }
                        }
                    }

                    // Runs the current calculation for the target module with the dragged node
                    // passed in an array. When the result is over current, an error is shown and
                    // bCurrent turns false, which blocks the base call and makes the method return
                    // false.
                    if (bCurrentCheckRequired && olsnat != null)
                    {
                        if (_currentCalculator.CalculateForLsn(olsnat, null, new IConfigurationNode[] { oDroppedLSNPPI }, null).IsOverCurrent)
                        {
                            bCurrent = false;
                            BRATEZA.UTIL.CMessageBox.Show(m_oEnv.GetResource(10493), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                    }
                    else
                        bCurrent = true;
                    // When source and target share a panel, the current flag value is saved and
                    // the flag is set to true. It must be restored on each exit after this point,
                    // which is why every cancel branch below puts it back.
                    oDropPanelNode = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oDroppedItem.Tag as IConfigurationNode, "PANEL", true);
                    oAtPanelNode = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oDroppedAt.Tag as IConfigurationNode, "PANEL", true);
                    if (oDropPanelNode == oAtPanelNode && oDropPanelNode != null)
                    {
                        bAccessSec = CComAdrRelated.OnlyUpdateDisplayName;
                        CComAdrRelated.OnlyUpdateDisplayName = true;
                    }
                }
                catch(Exception)
                { 
                    olsndrop = null;
                    olsnat = null;
                }
                try
                {
                    //Fk10
                    oDroppedPPItem = oDroppedItem.Tag as IConfigurationNode;
                    oAddToPPINode = oDroppedAt.Tag as IConfigurationNode;
                    // Only DOW1171 items record their FK100 ancestors, for the counter adjustment
                    // after the base call. Exceptions here are swallowed, leaving the flag and
                    // references at their defaults.
                    if (oDroppedPPItem.GetNodeName() == "DOW1171")
                    {
                        bisDOW1171 = true;
                        oDropfk = (IConfigurationNode)CExtendedHelperClass.SetSelectedTreeNode(oDroppedPPItem, "FK100", true);
                        oAtfk = (IConfigurationNode)CExtendedHelperClass.SetSelectedTreeNode(oAddToPPINode, "FK100", true);
                    }

                }
                catch(Exception)
                { }


                // Sensor count warnings apply only to copies on non-compact panels 2.0 and above.
                // They are OK/Cancel prompts: OK lets the copy proceed, Cancel restores the flag
                // and aborts.
                if (!m_oEnv.IsCompactFirePanel_2_5_And_Above)
                {
                    if (m_oEnv.IsPanel_2_0_And_Above)
                    {
                        if (oDragDropEffects == DragDropEffects.Copy)
                        {
                            IConfigurationNode oConfigurationNode = oDroppedItem.Tag as IConfigurationNode;
                            int iAddingNodeSensorCount = 0;

                            // Number of sensors in the dragged subtree.
                            iAddingNodeSensorCount = CSensorCounter.GetCountOfSensors(oConfigurationNode, false);


                            // The LSN module is taken from the environment's current tree node
                            // rather than from the drop target.
                            CTreeNodeLSNModule oLsnNode = (CTreeNodeLSNModule)m_oHelperClass.SetSelectedPPTypeNode(m_oEnv.m_oCurrentTreeNode, "LSNMODULES", true);

                            int iPanelSensorCount = 0;
                            // Sensor total below the target panel; oAtPanelNode may be null if the
                            // earlier lookup failed.
                            CExtendedHelperClass.GetTotalNumberOfSensorsBelowAPanel(oAtPanelNode as IConfigurationNode, ref iPanelSensorCount, m_oEnv);

                            int uiTransparentCount = 0;
                            int uiTransparentTotal = 0;
                            // Network-wide figures: uiTransparentCount is compared with 32768, and
                            // uiTransparentTotal greater than 1 switches on the 2048 per-panel
                            // test.
                            CExtendedHelperClass.GetTotalNumberOfSensorsBelowANetwork(ref uiTransparentCount, ref uiTransparentTotal, m_oEnv);
                                                      
                            //DFI-4631
                            string loopMode = oConfigurationNode.GetPropertyValue(m_oEnv.GetResource(20080));
                            // Per-addition sensor limit of 254, reduced to 127 when the dragged
                            // node's loop mode property reads "LSN CL".
                            int iSensorCountMaxLimit = 254;
                            if (loopMode == "LSN CL")
                            {
                                iSensorCountMaxLimit = 127;
                            }

                            // For an LSN300 or LSN1500 module copy, the warning fires when panel
                            // total plus added sensors exceeds MaxPointsForOnePanelNode, or
                            // exceeds 2048 when uiTransparentTotal is above 1. Example: 2000 on
                            // the panel plus 100 added is 2100, which warns once the network
                            // reports more than one.
                            if (oConfigurationNode.GetNodeName() == "LSN300_MODULE" || oConfigurationNode.GetNodeName() == "LSN1500_MODULE")
                            {
                                if (iAddingNodeSensorCount + iPanelSensorCount > m_oEnv.MaxPointsForOnePanelNode || (uiTransparentTotal > 1 && iAddingNodeSensorCount + iPanelSensorCount > int.Parse("2048")))
                                {
                                    if (BRATEZA.UTIL.CMessageBox.Show(m_oEnv.GetResource(94872), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                                    {
                                        if (oDropPanelNode == oAtPanelNode && oDropPanelNode != null)
                                            CComAdrRelated.OnlyUpdateDisplayName = bAccessSec;
                                        return false;
                                    }
                                }

                                // Separate warning when the added sensors plus the network count
                                // exceed 32768.
                                if (iAddingNodeSensorCount + uiTransparentCount > int.Parse("32768"))
                                {
                                    if (BRATEZA.UTIL.CMessageBox.Show(m_oEnv.GetResource(94873), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                                    {
                                        if (oDropPanelNode == oAtPanelNode && oDropPanelNode != null)
                                            CComAdrRelated.OnlyUpdateDisplayName = bAccessSec;
                                        return false;
                                    }
                                }
                            }
                            else if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == "LSN_BUS" || LsniRasLogic.IsLsnSensor(oConfigurationNode.m_oDefaultNode))
                            {
                                if (oLsnNode != null && oLsnNode.Mode == "LSN_TTAP")
                                {
                                    if (iAddingNodeSensorCount >= iSensorCountMaxLimit || oConfigurationNode.iTotalNoOfVisibleSubNodes + iPanelSensorCount >= m_oEnv.MaxPointsForOnePanelNode || (uiTransparentTotal > 1 && oConfigurationNode.iTotalNoOfVisibleSubNodes + iPanelSensorCount >= int.Parse("2048")))
                                    {
                                        if (BRATEZA.UTIL.CMessageBox.Show(m_oEnv.GetResource(94872), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                                        {
                                            if (oDropPanelNode == oAtPanelNode && oDropPanelNode != null)
                                                CComAdrRelated.OnlyUpdateDisplayName = bAccessSec;
                                            return false;
                                        }
                                    }
                                    if (oConfigurationNode.iTotalNoOfVisibleSubNodes + uiTransparentCount >= int.Parse("32768"))
                                    {
                                        if (BRATEZA.UTIL.CMessageBox.Show(m_oEnv.GetResource(94873), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                                        {
                                            if (oDropPanelNode == oAtPanelNode && oDropPanelNode != null)
                                                CComAdrRelated.OnlyUpdateDisplayName = bAccessSec;
                                            return false;
                                        }
                                    }
                                }
                                else
                                {
                                    // Outside T-tap mode, the panel and network totals are
                                    // compared as they stand, without adding the new sensors.
                                    if (iAddingNodeSensorCount >= iSensorCountMaxLimit || iPanelSensorCount >= m_oEnv.MaxPointsForOnePanelNode || (uiTransparentTotal > 1 && iPanelSensorCount >= int.Parse("2048")))
                                    {
                                        if (BRATEZA.UTIL.CMessageBox.Show(m_oEnv.GetResource(94872), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                                        {
                                            if (oDropPanelNode == oAtPanelNode && oDropPanelNode != null)
                                                CComAdrRelated.OnlyUpdateDisplayName = bAccessSec;
                                            return false;
                                        }
                                    }
                                }
                                // Network limit warning shown for both loop modes once the
                                // existing count reaches 32768.
                                if (uiTransparentCount >= int.Parse("32768"))
                                {
                                    if (BRATEZA.UTIL.CMessageBox.Show(m_oEnv.GetResource(94873), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                                    {
                                        if (oDropPanelNode == oAtPanelNode && oDropPanelNode != null)
                                            CComAdrRelated.OnlyUpdateDisplayName = bAccessSec;
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
                // Non-short-circuit & on two bools; the result is the same as &&. The base class
                // performs the actual move or copy, and after a copy the target module's aux power
                // dependency is run, with olsnat possibly null.
                if ((bCurrent & bStatus))
                {
                    ret = base.ProcessMoveOperation(oDroppedAt, oDroppedItem, oDragDropEffects, bDuplicate, iCopyNumberOfTimes, bIsLabelRequired);
                    if (oDragDropEffects == DragDropEffects.Copy)
                    {
                        ExecuteConv4AuxPowerDependency(olsnat);
                    }
                }
                else
                {
                    ret = false;
                }

                // Post-drop updates run only after a successful base call. Exceptions are
                // swallowed, including any thrown before the display-name flag is restored at the
                // end of this block.
                try
                {
                if (ret)
                {
                    // Dfi-RAV 5017
                    try
                    {
                        // For a DOW1171 moved between different FK100 nodes, the source counter
                        // drops by one but not below zero, and the target counter rises by one
                        // only when it is not negative. Example: source 3 and target 5 become 2
                        // and 6; a source of 0 stays 0.
                        if (bisDOW1171)
                        {
                            iAvailableNotCTypeEOLCount = CBasicHelperClass.ConvertToInt(oDropfk.GetPropertyValue(Z_no));
                            iAvailableNotCTypeEOLCountForEOL4W = CBasicHelperClass.ConvertToInt(oAtfk.GetPropertyValue(Z_no));

                            if (oDropfk != oAtfk && oDragDropEffects == DragDropEffects.Move)
                            {
                                if (iAvailableNotCTypeEOLCount > 0)
                                {
                                    iAvailableNotCTypeEOLCount--;
                                }
                                if (iAvailableNotCTypeEOLCountForEOL4W >= 0)
                                {
                                    iAvailableNotCTypeEOLCountForEOL4W++;
                                }
                                oDropfk.SetPropertyValue(Z_no, iAvailableNotCTypeEOLCount.ToString());
                                oAtfk.SetPropertyValue(Z_no, iAvailableNotCTypeEOLCountForEOL4W.ToString());
                            }
                        }
                    }
                    catch (Exception)
                    { }

                    //FBE-4810[NG4.0 RC1.Dev:DFI-2386],RC0.9]Current calculation is taking more time.
                    if (olsnat != null)
                    {
                        CLSNDependency oDependencytoUpdateLSNCCurrent = (CLSNDependency)m_oEnv.DependencyManager.GetDependencyObject(olsnat);
                        oDependencytoUpdateLSNCCurrent.UpdateCurrentConsumption(olsnat);
                        oDependencytoUpdateLSNCCurrent.UpdateDisplayNameOfNode(olsnat, olsnat.LinkedTreeNode);
                    }
                    // When the drop came from a different LSN module, the source module's
                    // consumption and display name are refreshed as well, since it lost the node.
                    if (olsndrop != null && olsndrop != olsnat && olsnat != null)
                    {
                        CLSNDependency oDependencytoUpdateLSNCDroppedCurrent = (CLSNDependency)m_oEnv.DependencyManager.GetDependencyObject(olsnat);
                        oDependencytoUpdateLSNCDroppedCurrent.UpdateCurrentConsumption(olsndrop);
                        oDependencytoUpdateLSNCDroppedCurrent.UpdateDisplayNameOfNode(olsndrop, olsndrop.LinkedTreeNode);
                    }
                    // After a move across LSN modules, the moved node is checked for special
                    // element addition errors, which are shown if found.
                    if (olsndrop != olsnat && olsnat != null && oDragDropEffects == DragDropEffects.Move)
                    {
                        new CSpecialElementAdditionError(m_oEnv).CheckAndDisplayError(oDroppedItem.Tag as IConfigurationNode);
                    }
                }

                // Restores the display-name flag saved before the same-panel drop.
                if (oDropPanelNode == oAtPanelNode && oDropPanelNode != null)
                {
                    CComAdrRelated.OnlyUpdateDisplayName = bAccessSec;
                }
            }
                catch (Exception)
                { }

            }
            else
            {
                // The remote keypad rules rejected the target, so nothing is moved or copied.
                ret = false;
            }
            // True only when the base operation ran and reported success.
            return ret;
        }
        #endregion
    }
}
