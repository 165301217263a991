/*
 * Supplies the dependency rules for user nodes in the panel configuration tree: which users count
 * as built-in defaults by their numeric ID, whether a user may be deleted, how its display name is
 * built, and what is copied or removed on other panels when a user is added, edited, loaded or
 * deleted. In networked mode, a user edited on one panel is mirrored into the user management
 * nodes of other panels, chosen by operator type (LOCAL, GROUP or NETWORK) and network group
 * number through GetUserManagementList. Remote operator IDs (RemoteAccess and the three level
 * constants) get extra handling when IsPanel_2_15_And_Above holds: the last one cannot be deleted,
 * each gets a default hashed password, and each is copied to other panels on addition. The
 * overrides hook into CNodeDependency and call the base version first or last, as each one's order
 * requires. State kept between calls is limited to resource strings read in the constructor and a
 * lazily created resources object.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using System.Xml.Serialization;
using Ixdalin.ST.RPS.CrossCutting;

#endregion

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public partial class CUserDependency : CNodeDependency
    {
        /// <summary>
        /// Name of the user ID property, read once in the constructor; GetID and IsDefaultUser use
        /// it when no property name is passed, and OnUpdateOfProperties uses it to find the ID
        /// position in the old property list.
        /// </summary>
        private string m_sIDPropertyName;
        /// <summary>
        /// Suffix appended to the display name of the DirectAccess user by UpdateDisplayNameOfNode.
        /// </summary>
        private string m_sDirectAccess;
        /// <summary>
        /// Suffix appended to the display name of every remote user ID by UpdateDisplayNameOfNode.
        /// </summary>
        private string m_sRemoteAccess;
        /// <summary>
        /// Shared helper instance, used to collect descendants by node name and to find activation
        /// or administration type nodes.
        /// </summary>
        protected CMagicPanelSpecificHelperClass m_oSpHelperClass;
        /// <summary>
        /// Backing field for CommonlyUsedResources; stays null until that property is first read.
        /// </summary>
        private CCommonlyUsedResources m_oCommonlyUsedResources;

        /// <summary>
        /// Fixed user IDs of the built-in operators. The three remote access levels form the
        /// contiguous range RemoteAccessLevel3 to RemoteAccessLevel1 (10014 to 10016), which
        /// setDefaultPassword tests as a range, while RemoteAccess (10001) and DirectAccess (10008)
        /// are matched one by one.
        /// </summary>
        public const int DirectAccess = 10008;
        public const int RemoteAccess = 10001;
        public const int RemoteAccessLevel1 = 10016;//CSP: Remote Access Level1
        public const int RemoteAccessLevel2 = 10015;//CSP: Remote Access Level2
        public const int RemoteAccessLevel3 = 10014;//CSP: Remote Access Level3
        /// <summary>
        /// Lies below DefaultUsers, so IsDefaultUser returns false for it, yet SetDefaultUser still
        /// sets its authenticate property in networked mode.
        /// </summary>
        public const int SpecialOperator = 9;

        /// <summary>
        /// Threshold ID: any parsed ID at or above this value is a default user in IsDefaultUser,
        /// so DirectAccess and every remote ID qualify before the remote exception is applied.
        /// </summary>
        public int DefaultUsers
        {
            get
            {
                return 10000;
            }
        }

        public CCommonlyUsedResources CommonlyUsedResources
        {
            get
            {
                // Created from m_oEnv on the first read and reused for the life of this dependency
                // object.
                if (m_oCommonlyUsedResources == null)
                {
                    m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(m_oEnv);
                }

                return m_oCommonlyUsedResources;
            }
        }

        /// <summary>
        /// Reads the ID property name and both display suffixes once, so later methods work with
        /// these cached strings instead of looking them up per call.
        /// </summary>
        public CUserDependency(IEnvironment Env): base(Env)
        {
            m_sIDPropertyName = m_oEnv.GetResource(Resource.USER_ID); //User ID Number or Alphanumeric String
            m_sDirectAccess = m_oEnv.GetResource(Resource.NODENAMES_USER_DIRECT);
            m_sRemoteAccess = m_oEnv.GetResource(Resource.NODENAMES_USER_REMOTE);
            m_oSpHelperClass = CMagicPanelSpecificHelperClass.Instance;
        }

        /// <summary>
        /// Uses the cached user ID property name.
        /// </summary>
        public bool IsDefaultUser(IConfigurationNode oTreeNode)
        {
            return IsDefaultUser(oTreeNode, m_sIDPropertyName);
        }

        /// <summary>
        /// Parses the ID with GetID and compares it with DefaultUsers. Example: ID 10015 gives true
        /// on a node whose name is USER, but on newer panels a node with any other name gets false
        /// because the remote check below overrides the threshold; DirectAccess (10008) stays true
        /// in both cases, and ID 9 is false everywhere.
        /// </summary>
        public bool IsDefaultUser(IConfigurationNode oTreeNode, string sProperty)
        {
            int iResult = 0;
            bool bIsUser = false;

            iResult = GetID(oTreeNode, sProperty);
            bIsUser = iResult >= DefaultUsers;

            // CSP: Remote operators (10001, 10014, 10015, 10016) are not treated as
            // default users for node types other than the User node
            if (m_oEnv.IsPanel_2_15_And_Above && (oTreeNode.GetNodeName() != "USER"))
            {
                // Only the four remote IDs are exempted; DirectAccess and other IDs at or above
                // DefaultUsers keep the threshold result.
                if (iResult == RemoteAccess || iResult == RemoteAccessLevel1 || iResult == RemoteAccessLevel2 || iResult == RemoteAccessLevel3)
                {
                    bIsUser = false;
                }
            }

            return bIsUser;
        }

        /// <summary>
        /// Uses the cached user ID property name.
        /// </summary>
        public int GetID(IConfigurationNode oTreeNode)
        {
            return GetID(oTreeNode, m_sIDPropertyName);
        }

        /// <summary>
        /// Reads sProperty from the node and parses it as an integer; a null node returns 0. When
        /// the text does not parse, the result is ConvertToInt applied to m_sIDPropertyName, and
        /// the catch block gives that same fallback if anything in the try throws, so callers
        /// receive a number rather than an exception.
        /// </summary>
        public int GetID(IConfigurationNode oTreeNode, string sProperty)
        {
            int iResult = 0;
            string sID = null;

            if (oTreeNode != null)
            {
                sID = oTreeNode.GetPropertyValue(sProperty);

                try
                {
                    // Default users are identified by their IDs only. 
                    if (!int.TryParse(sID, out iResult))
                    {
                        // User is trying to create a user with a non-integer user ID
                        iResult = CBasicHelperClass.ConvertToInt(m_sIDPropertyName);
                    }
                }
                catch (Exception)
                {
                    iResult = CBasicHelperClass.ConvertToInt(m_sIDPropertyName);
                }
            }

            return iResult;
        }

        /// <summary>
        /// Reports that deletion checking is overridden for every user node, which makes
        /// DeletionPossible below the method that decides.
        /// </summary>
        public override bool IsDeletionCheckingOverridden(IConfigurationNode CurrentNode, TreeNode CurrentTreeNode)
        {
            return true;
        }

        /// <summary>
        /// On newer panels a remote operator may be deleted only while another remote operator
        /// remains under the same parent; every other case, including older panels, is decided by
        /// the default-user test.
        /// </summary>
        public override bool DeletionPossible(IConfigurationNode CurrentNode, TreeNode CurrentTreeNode)
        {
            if (m_oEnv.IsPanel_2_15_And_Above)
            {
                if (IsRemoteOperator(CurrentNode))
                {
                    int iRemoteOperatorCount = 0;
                    // Counts remote operators among the siblings, the node itself included; as
                    // soon as a second one is found, deletion is allowed at once and the
                    // default-user test below is skipped. Example: siblings with IDs 10001 and
                    // 10016 return true on reaching 10016.
                    foreach (IConfigurationNode oUser in CurrentNode.m_oParent.m_oSubNodes)
                    {
                        if (IsRemoteOperator(oUser))
                        {
                            iRemoteOperatorCount++;
                            if (iRemoteOperatorCount > 1)
                            {
                                return true;
                            }
                        }
                    }
                    // A count of exactly one means this node is the only remote operator left; a
                    // count of zero falls through to the default-user test.
                    if (iRemoteOperatorCount == 1)
                    {
                        //last remote operator can't be deleted
                        return false;
                    }

                }
            }
            // Otherwise a user whose ID is at or above DefaultUsers, allowing for the remote
            // exception in IsDefaultUser, cannot be deleted.
            return !IsDefaultUser(CurrentNode);
        }

        /// <summary>
        /// Runs the base dependency first, then reapplies SetDefaultUser so built-in users keep
        /// their password-save flag and networked authentication after any addition, deletion or
        /// update; the base result is returned unchanged and SetDefaultUser's result is ignored.
        /// </summary>
        protected override bool ExecuteOnAdditionOnDeletionOnUpdationDependency(Common.IConfigurationNode oCurrentNode, string sModifier)
        {
            bool bResult = base.ExecuteOnAdditionOnDeletionOnUpdationDependency(oCurrentNode, sModifier);
            SetDefaultUser(oCurrentNode);
            return bResult;
        }

        /// <summary>
        /// For DirectAccess, RemoteAccess and the three levels, writes the hash of an empty
        /// password with the predefined salt only when the stored password is empty, so an existing
        /// password is kept. Returns true for those IDs even when nothing was written and false for
        /// all other IDs; IsAnyRemoteOperatorPwdDefault later recognises this same hash.
        /// </summary>
        private bool setDefaultPassword(Common.IConfigurationNode oUserNode)
        {
            string strPassword = m_oEnv.GetResource(Resource.PROPERTYNAMES_PASSWORD);
            int iUserID = GetID(oUserNode);

            // The range test covers 10014, 10015 and 10016; 10001 and 10008 are matched by the two
            // equality checks.
            if ((iUserID == RemoteAccess) || (iUserID == DirectAccess) || (iUserID >= RemoteAccessLevel3 && iUserID <= RemoteAccessLevel1))
            {
                if (string.IsNullOrEmpty(oUserNode.GetPropertyValue(strPassword)))
                {
                    oUserNode.SetPropertyValue(strPassword, CMagicPanelSpecificHelperClass.CreateHashedPasswordWithPredefinedRPSSalt(string.Empty));
                }
                return true;
            }

            return false;
        }


        /// <summary>
        /// Built-in IDs get a name built from resources here; any other ID defers to the base, and
        /// because sDisplayName then stays null the assignment block below is skipped and the base
        /// naming stands.
        /// </summary>
        public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            int iID = 0;
            bool bResult = false;
            string sDisplayName = null;

            iID = GetID(oCurrentNode);
            switch (iID)
            {
                case DirectAccess:
                    bResult = true;
                    // Direct access name: the default node's display name followed by the
                    // direct-access suffix.
                    sDisplayName = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName + " - " + m_sDirectAccess;
                    break;
                case RemoteAccess:
                case RemoteAccessLevel3:
                case RemoteAccessLevel2:
                case RemoteAccessLevel1:
                    bResult = true;
                    // On newer panels the name joins the remote operator node name, the
                    // remote-access suffix and, in parentheses, the remote access level label
                    // followed by the saved value of the remote access level enum read from this
                    // node; older panels use the default display name plus the suffix. Every
                    // remote ID, whatever its level, takes this same branch.
                    sDisplayName = m_oEnv.IsPanel_2_15_And_Above ? m_oEnv.GetResource(Resource.NODENAMES_REMOTE_OPERATOR) + " - " + m_sRemoteAccess + " (" + m_oEnv.GetResource(Resource.CSP_REMOTE_ACCESS) + " " + ((CBasicHelperClass)m_oExtdHelperClass).GetSaveValue(m_oEnv.GetResource(Resource.ENUMS_REMOTE_ACCESS_LEVEL), oCurrentNode) + ")" : oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName + " - " + m_sRemoteAccess;
                    break;
                default:
                    bResult = base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
                    break;
            }

            // The same text goes to the node's display name, its dialog caption and, when a tree
            // node is linked, the WinForms tree node label, so all three stay in step.
            if (sDisplayName != null)
            {
                oCurrentNode.m_sDisplayName = sDisplayName;
                oCurrentNode.m_sDialogCaption = sDisplayName;

                if (oCurrentTreeNode != null)
                {
                    oCurrentTreeNode.Text = sDisplayName;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Returns true when the ID is one of the built-in operators and false for all others,
        /// which are left untouched. For DirectAccess and every remote ID it clears NeverSave on
        /// the password's custom modifier so the password is written out on save; in networked mode
        /// it also sets the authenticate property to NETWORK. SpecialOperator only gets the
        /// networked authenticate value, and its password modifier is left as it is.
        /// </summary>
        public bool SetDefaultUser(Common.IConfigurationNode oUserNode)
        {
            string property = m_oEnv.GetResource(Resource.PROPERTYNAMES_AUTHENTICATE);
            int iUserID = GetID(oUserNode);
            // The password modifier is fetched before the switch but only changed in the
            // DirectAccess and remote branches.
            CPropertyModifiers oMod = oUserNode.GetCustomPropertyModifier(m_oEnv.GetResource(Resource.PROPERTYNAMES_PASSWORD));
            switch (iUserID)
            {
                case DirectAccess:
                    oMod.NeverSave = false;
                    if (m_oEnv.NetworkedMode)
                    {
                        oUserNode.SetPropertyValue(property, "NETWORK");
                    }
                    return true;

                case RemoteAccess:
                case RemoteAccessLevel1:
                case RemoteAccessLevel2:
                case RemoteAccessLevel3:
                    oMod.NeverSave = false;
                    if (m_oEnv.NetworkedMode)
                    {
                        oUserNode.SetPropertyValue(property, "NETWORK");
                    }
                    return true;
                // SpecialOperator (9) is below DefaultUsers, so it is not a default user, yet it
                // still receives the networked authenticate value.
                case SpecialOperator:
                    if (m_oEnv.NetworkedMode)
                    {
                        oUserNode.SetPropertyValue(property, "NETWORK");
                    }
                    return true;
                default:
                    return false;
            }
        }

        // This method sets the Authenticate property to default, if the value of the property is not set (or is not in enums), and also
        // changes the default user's name to the "Direct Access" or "Remote Access"
        public override bool OnLoadFromSavedFile(Common.IConfigurationNode oCurrentNode)
        {
            // Order matters here: the panel's SI type check runs first, then SetDefaultUser, then
            // the base load handling; only after that do newer panels rerun OnAddition, so a
            // remote operator is copied to other panels and given a default password, and then the
            // parent is sorted by user ID.
            CTreeNodePanel oTempPanelNode = null;

            // Looks up the panel node for this user; if none is found the SI type check is skipped
            // and loading continues.
            oTempPanelNode = (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, Resource.TREENODETYPE_PANEL, true);

            if (oTempPanelNode != null)
            {
                oTempPanelNode.CheckForSiType(oCurrentNode, string.Empty, string.Empty, true, false, true);
            }

            SetDefaultUser(oCurrentNode);

            bool bRetVal = base.OnLoadFromSavedFile(oCurrentNode);
            //CSP: To place Button operator or a user other than the default user in its place
            if (m_oEnv.IsPanel_2_15_And_Above)
            {
                OnAddition(oCurrentNode, oCurrentNode.LinkedTreeNode);
                // Sorting the parent by the user ID property puts the loaded users back in ID
                // order after OnAddition may have touched them.
                Addition.SortNodes(oCurrentNode.m_oParent, false, m_oEnv.GetResource(Resource.USER_ID), false, false, "");
            }

            return bRetVal;
        }

        /// <summary>
        /// Lets the base handle the addition first. For a remote operator it then visits every
        /// other panel entry under the nodes node and makes sure its user management node holds a
        /// user with the same ID, creating one from this node's default node when missing, and
        /// finally resets the environment's NewSelectedTreeNode to the added tree node. The return
        /// value comes from setDefaultPassword on newer panels and is true on older ones.
        /// </summary>
        public override bool OnAddition(Common.IConfigurationNode oNewAddedNode, TreeNode oNewAddedTreeNode)
        {
            base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
            if (IsRemoteOperator(oNewAddedNode))
            {
                
                // remoteOperatorsNode is the panel of the new user; matching it in the loop below
                // skips this user's own panel.
                IConfigurationNode remoteOperatorsNode = CExtendedHelperClass.SetSelectedTreeNode(oNewAddedNode, Resource.TREENODETYPE_PANEL, true);
                IConfigurationNode nodes = CExtendedHelperClass.SetSelectedTreeNode(oNewAddedNode, Resource.TREENODETYPE_NODES, true);
                string authenticateProperty = string.Empty;
                string passwordProperty = m_oEnv.GetResource(Resource.PROPERTYNAMES_PASSWORD);
                // Each child of the nodes node is a panel entry; SetSelectedTreeNode finds that
                // entry's user management node, and entries where none is found are skipped.
                foreach (IConfigurationNode node in nodes.m_oSubNodes)
                {
                    if (remoteOperatorsNode == node)
                    {
                        continue;
                    }
                    IConfigurationNode userMgmt = CExtendedHelperClass.SetSelectedTreeNode(node, Resource.TREENODETYPE_USERMANAGEMENT, false);
                    if (userMgmt != null)
                    {
                        bool additionReq = true;
                        // A user with the same ID text means no copy is needed on this panel; its
                        // password is kept in authenticateProperty, which is not reset per panel,
                        // so a later panel that needs a copy reuses the most recent password
                        // found.
                        foreach (IConfigurationNode setupRemoteOperator in userMgmt.m_oSubNodes)
                        {
                            if (setupRemoteOperator.GetPropertyValue(m_oEnv.GetResource(Resource.USER_ID)) == oNewAddedNode.GetPropertyValue(m_oEnv.GetResource(Resource.USER_ID)))
                            {
                                additionReq = false;
                                authenticateProperty = setupRemoteOperator.GetPropertyValue(passwordProperty);
                                break;
                            }
                        }
                        if (additionReq == true)
                        {
                            // The ID used for this check is read from the default node's stored
                            // property list, not from the new node itself.
                            int iUserIdPosition = CDefaultNode.GetPropertyPosition(oNewAddedNode.m_oDefaultNode.m_oPropertyNames, m_oEnv.GetResource(Resource.USER_ID));

                            // A copy is made only when the ID position is above zero and the
                            // stored value parses to at least RemoteAccess (10001); for example a
                            // stored value of 10016 passes, while an unparsable or lower value
                            // adds nothing on that panel.
                            int userId = 0;
                            //Avoid Default user
                            if (iUserIdPosition > 0 && int.TryParse(oNewAddedNode.m_oDefaultNode.m_oProperties[iUserIdPosition].ToString(), out userId) && userId >= RemoteAccess)
                            {
                                // Appends the copy at the bottom, then sorts by user ID so the
                                // list is in ID order before the loop below searches it for the
                                // copy.
                                Addition.AddNodes(userMgmt, userMgmt.LinkedTreeNode, oNewAddedNode.m_oDefaultNode, (int)ADDEDNODEPOSITION.BOTTOM, false,
                                                  3);
                                Addition.SortNodes(userMgmt, false, m_oEnv.GetResource(Resource.USER_ID), false, false, "");
                                // The new copy takes the password found on an existing copy, or an
                                // empty value if none was found before this point.
                                foreach (IConfigurationNode addedCopy in userMgmt.m_oSubNodes)
                                {
                                    // The first child whose ID text matches is taken as the copy
                                    // that receives the password.
                                    if (addedCopy.GetPropertyValue(m_oEnv.GetResource(Resource.USER_ID)) == oNewAddedNode.GetPropertyValue(m_oEnv.GetResource(Resource.USER_ID)))
                                    {
                                        addedCopy.SetPropertyValue(passwordProperty, authenticateProperty);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                //Reset dependency in case networked to non-networked mode
                m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedTreeNode);
                // The remove runs before the attach so the key ends up holding only the newly
                // added tree node.
                m_oEnv.AttachObject(CEnvironmentClassKeys.NewSelectedTreeNode, oNewAddedTreeNode);
            }
                //Ensure default password for remote operators in CSP: #4.1.2
            return !m_oEnv.IsPanel_2_15_And_Above || setDefaultPassword(oNewAddedNode);
        }

        /// <summary>
        /// Calls the base first. In networked mode with old values present, the changed property
        /// names are collected and passed on so copies on other panels are updated; whenever old
        /// values are present, references to the old user ID are rewritten in condition states,
        /// counters, trigger user nodes and exported node properties.
        /// </summary>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode,
            ArrayList oOldProperties)
        {
            bool bRetVal = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
            if (m_oEnv.NetworkedMode && oOldProperties != null)
            {
                ArrayList modifiedPropertyNames = new ArrayList();
                // Compares each current value with the old one at the same position;
                // oOldProperties must hold at least m_iNoOfProperties entries in the same order.
                // The names of properties that differ let UpdateUserPropertiesInCofiguration tell
                // an ID or operator type change from other edits.
                for (int i = 0; i < oCurrentNode.m_iNoOfProperties; i++)
                {
                    if (oCurrentNode.GetPropertyValue(i) != oOldProperties[i].ToString())
                    {
                        modifiedPropertyNames.Add(oCurrentNode.GetPropertyNames()[i].ToString());
                    }
                }
                UpdateUserPropertiesInCofiguration(oCurrentNode, oOldProperties, modifiedPropertyNames);
            }
            if (oOldProperties != null) //Might be null //spr:438951:service tool crashed after import
            {
                // A fresh generic SI dependency object performs the reference updates below.
                CGenericSIDependency oGSIDependency = new CGenericSIDependency(m_oEnv);
                ArrayList alPropertyNumbers = new ArrayList();

                // logical grp node is common in all cases
                IConfigurationNode oLogicalGrpNode =
                    CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, Resource.TREENODETYPE_LOGICAL_GROUPING, true);

                // The old ID is taken from the old list at the ID property's position; both IDs
                // are kept as strings for the comparisons below.
                string strOldUserID = (string)oOldProperties[oCurrentNode.GetPropertyPosition(m_sIDPropertyName)];
                string strNewUserID = oCurrentNode.GetPropertyValue(m_sIDPropertyName);

                // update all users mentioned in counter, condition state and trigger user nodes
                ArrayList alSiDatas = new ArrayList();
                // Each SI data list holds the user SI type, the ID and then "0"; the old and new
                // lists differ only in the ID.
                alSiDatas.Add(MP_CURR_NODETYPES.MP_SI_USER.ToString());
                alSiDatas.Add(strOldUserID);
                alSiDatas.Add("0");

                ArrayList alNewSiData = new ArrayList();
                alNewSiData.Add(MP_CURR_NODETYPES.MP_SI_USER.ToString());
                alNewSiData.Add(strNewUserID);
                alNewSiData.Add("0");

                // Condition states are handled first and counters second, each fetching its
                // property numbers into alPropertyNumbers before UpdatePickedNode replaces the old
                // SI data with the new.
                oGSIDependency.GetPropertyNumbers(alPropertyNumbers, INTERMEDIARYTYPE_CONDITIONSTATE);
                oGSIDependency.UpdatePickedNode(INTERMEDIARYTYPE_CONDITIONSTATE, alSiDatas, alNewSiData, alPropertyNumbers, oLogicalGrpNode);

                oGSIDependency.GetPropertyNumbers(alPropertyNumbers, INTERMEDIARYTYPE_COUNTER);
                oGSIDependency.UpdatePickedNode(INTERMEDIARYTYPE_COUNTER, alSiDatas, alNewSiData, alPropertyNumbers, oLogicalGrpNode);

                // update all users mentioned in trigger user nodes
                UpdateTriggerUserNodes(strOldUserID, strNewUserID, oLogicalGrpNode);
                // Passes the node as CExportableSi (null when it is not one) together with the old
                // and new NODE_TYPE values, the old one read from oOldProperties at that
                // property's position.
                oGSIDependency.UpdateExportedNodeProperties(oCurrentNode as CExportableSi, (string)oOldProperties[oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(Resource.NODE_TYPE))],
                    oCurrentNode.GetPropertyValue(m_oEnv.GetResource(Resource.NODE_TYPE)));
            }
            return bRetVal;
        }

        /// <summary>
        /// This method updates all User IDs which are mentioned in the Trigger User nodes
        /// </summary>
        /// <param name="sOldUserId">old user id</param>
        /// <param name="sNewUserId">new user id</param>
        /// <param name="oLogicalGrpNode">logical grouping node</param>
        private void UpdateTriggerUserNodes(string sOldUserId, string sNewUserId, IConfigurationNode oLogicalGrpNode)
        {
            // A null logical grouping node leaves everything unchanged. Otherwise every descendant
            // with the trigger user node name is collected, and only those whose operator property
            // equals the old ID text exactly are switched to the new ID and renamed through the
            // dependency manager, so the tree text follows the new value.
            if (oLogicalGrpNode != null)
            {
                string sPropertyName = m_oEnv.GetResource(Resource.PROPERTYNAMES_OPERATOR); //Property Name = User ID
                IConfigurationNode oNode = null;
                List<IConfigurationNode> alTriggerUserList = new List<IConfigurationNode>();
                m_oSpHelperClass.GetAllOfSpecificName(alTriggerUserList, oLogicalGrpNode, Resource.NODENAMES_TRIGGER_USER, true);

                foreach (IConfigurationNode oNodeTemp in alTriggerUserList)
                {
                    oNode = oNodeTemp;

                    if (oNode.GetPropertyValue(sPropertyName) == sOldUserId)
                    {
                        oNode.SetPropertyValue(sPropertyName, sNewUserId);
                        base.DependencyManager.UpdateDisplayNameOfNode(oNode, oNode.LinkedTreeNode);
                    }
                }
            }
        }

        /// <summary>
        /// The base assignment runs first, and its result is replaced only for user SI nodes being
        /// numbered on the user ID property in networked mode. There the lowest free number from
        /// iStartsWith upward is chosen, where the taken numbers are the sibling users' IDs plus
        /// the values of user-type entries in the network node's UsedSisAdmin list, so numbers are
        /// unique across the network and not just within this panel.
        /// </summary>
        protected override bool OverRideDefaultAutoIncrFunctionality(IConfigurationNode oCurrentNode,
            string sPropertyName, int iStartsWith, int iEndsWith, string sUniqueFor, string sScopeOfUniqueness)
        {
            bool bIsAlreadyAssigned = base.OverRideDefaultAutoIncrFunctionality(oCurrentNode, sPropertyName,
                                                                                iStartsWith, iEndsWith, sUniqueFor,
                                                                                sScopeOfUniqueness);
            if ((oCurrentNode.GetPropertyValue(m_oEnv.GetResource(Resource.NODE_TYPE)) == MP_CURR_NODETYPES.MP_SI_USER.ToString())
                && sPropertyName == m_oEnv.GetResource(Resource.USER_ID) && m_oEnv.NetworkedMode)
            {
                int iCounter;
                string values = m_oEnv.GetResource(Resource.VALUES);
                CTreeNodeNetwork oNetNode = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode,
                                                              Resource.TREENODETYPE_NETWORK) as CTreeNodeNetwork;

                ArrayList arrUsedNums = new ArrayList();
                // Every sibling ID and every listed value must be an integer string, since
                // int.Parse throws on anything else.
                foreach (IConfigurationNode oSubNode in oCurrentNode.m_oParent.m_oSubNodes)
                {
                    if (oSubNode != oCurrentNode)
                    {
                        arrUsedNums.Add(int.Parse(oSubNode.GetPropertyValue(sPropertyName)));
                    }
                }
                foreach (IConfigurationNode oSubNode in oNetNode.UsedSisAdmin.m_oSubNodes)//Add GLOBAL LIST
                {
                    if (oSubNode.GetPropertyValue(m_oEnv.GetResource(Resource.NODE_TYPE)) == MP_CURR_NODETYPES.MP_SI_USER.ToString())
                    {
                        arrUsedNums.Add(int.Parse(oSubNode.GetPropertyValue(values)));
                    }                    
                }
                // Example: with iStartsWith 1, iEndsWith 50 and taken numbers {1, 2, 4}, the
                // counter passes 1 and 2 and stops at 3. The loop ends on the first unused number
                // or when the counter reaches iEndsWith.
                iCounter = iStartsWith;
                while (arrUsedNums.Contains(iCounter))
                {
                    iCounter++;
                    if (iCounter == iEndsWith)
                    {
                        break;
                    }
                }
                oCurrentNode.SetPropertyValue(sPropertyName, iCounter.ToString());
                bIsAlreadyAssigned = true;
            }
            return bIsAlreadyAssigned;
        }

        /// <summary>
        /// Runs the base check first. Only when the base result is false, in networked mode and for
        /// a user SI node, it gathers the taken numbers the same way as
        /// OverRideDefaultAutoIncrFunctionality; if this node's own ID is among them, an error
        /// message is added and true is returned, otherwise the base result stands.
        /// </summary>
        public override bool CheckForCorrectValues(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode,
            ArrayList oErrors, SortedList oControlPropertyMapping, SortedList oControlList)
        {
            bool bRetVal = base.CheckForCorrectValues(oCurrentNode, oCurrentTreeNode, oErrors, oControlPropertyMapping, oControlList);

            if (m_oEnv.NetworkedMode && oCurrentNode.GetPropertyValue(m_oEnv.GetResource(Resource.NODE_TYPE)) == MP_CURR_NODETYPES.MP_SI_USER.ToString())
            {
                string strID = m_oEnv.GetResource(Resource.USER_ID);
                int mynum = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(strID));
                if (!bRetVal)
                {
                    string values = m_oEnv.GetResource(Resource.VALUES);
                    CTreeNodeNetwork oNetNode = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode,
                                                              Resource.TREENODETYPE_NETWORK) as CTreeNodeNetwork;

                    ArrayList arrUsedNums = new ArrayList();
                    foreach (IConfigurationNode oSubNode in oCurrentNode.m_oParent.m_oSubNodes)
                    {
                        if (oSubNode != oCurrentNode)
                        {
                            arrUsedNums.Add(int.Parse(oSubNode.GetPropertyValue(strID)));
                        }
                    }
                    foreach (IConfigurationNode oSubNode in oNetNode.UsedSisAdmin.m_oSubNodes)//Add GLOBAL LIST
                    {
                        if (oSubNode.GetPropertyValue(m_oEnv.GetResource(Resource.NODE_TYPE)) == MP_CURR_NODETYPES.MP_SI_USER.ToString())
                        {
                            arrUsedNums.Add(int.Parse(oSubNode.GetPropertyValue(values)));
                        }
                    }
                    // The node's own ID must also be an integer string, since int.Parse throws on
                    // anything else.
                    if (arrUsedNums.Contains(int.Parse(oCurrentNode.GetPropertyValue(strID))))
                    {
                        oErrors.Add("Cannot Assign User Id");
                        bRetVal = true;
                       
                    }
                }                
            }
            return bRetVal;
        }

        /// <summary>
        /// Fills oListToFill with the rule state blocks under the panel's logical grouping node and
        /// filters the list in place, keeping only blocks whose activation type node, or
        /// administration type node when there is none, is the remote operator trigger condition
        /// with a login or logoff action and a Direction property equal to sUserId.
        /// </summary>
        public void FillRuleStateBlocksUsesOperator(string sUserId, List<IConfigurationNode> oListToFill,
                                                    IConfigurationNode oAnyNode)
        {
            CTreeNodePanel oPanelNode =
                (CTreeNodePanel)CExtendedHelperClass.SetSelectedTreeNode(oAnyNode, Resource.TREENODETYPE_PANEL);

            m_oSpHelperClass.GetAllOfSpecificName(oListToFill, oPanelNode.LogicalGroupingNode,
                                                  Resource.NODENAMES_RULE_STATE_BLOCK, true, false);
            int i = 0;
            // i advances only for kept blocks; removing a block shifts the next one into index i,
            // so every entry is checked exactly once.
            while (i < oListToFill.Count)
            {
                IConfigurationNode oRSB = oListToFill[i];

                IConfigurationNode oNode = m_oSpHelperClass.SetSelectedPPTypeNode(oRSB, Resource.PROPERTYNAMES_ACTIVATION_TYPE, false);

                if (oNode == null)
                {
                    oNode = m_oSpHelperClass.SetSelectedPPTypeNode(oRSB, Resource.PROPERTYNAMES_ADMINISTRATION_TYPE, false);
                }

                if ((oNode != null) && (oNode.m_sSaveName == m_oEnv.GetResource(Resource.TRIGGERCOND_REMOTEOPERATOR)))
                {
                    string act = oNode.GetPropertyValue(CommonlyUsedResources.Action);
                    // The action value is compared with the display text of the login and logoff
                    // commands, not with their internal names.
                    string login = m_oEnumList.GetDisplayValue(RESOURCESTRINGCONSTANTS.MP_CMD_LOGIN);
                    string logOff = m_oEnumList.GetDisplayValue(RESOURCESTRINGCONSTANTS.MP_CMD_LOGOFF);

                    if (act == login || act == logOff)
                    {
                        if (oNode.GetPropertyValue(CommonlyUsedResources.Direction) == sUserId)
                        {
                            i++;
                            continue;
                        }
                    }
                }
                oListToFill.Remove(oRSB);
            }
        }

        /// <summary>
        /// In networked mode, removes copies of this user from other panels and deletes rule state
        /// blocks that log this user in or out; in every mode, any exported node linked to the user
        /// is removed before the base deletion runs last.
        /// </summary>
        public override bool OnDeletion(Common.IConfigurationNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            if (m_oEnv.NetworkedMode)
            {
                bool bResult = false;
                string userGroupNumber = "";
                int i = 0;
                string sUserId = oNodeToBeDeleted.GetPropertyValue(CommonlyUsedResources.ID);
                List<IConfigurationNode> ruleStateBlocks = new List<IConfigurationNode>();
                string operatorTypeResource = m_oEnv.GetResource(Resource.PROPERTYNAMES_AUTHENTICATE);
                int operatorTypeOfNode = oNodeToBeDeleted.GetPropertyPosition(operatorTypeResource);
                CEnumsTranslater translator = new CEnumsTranslater(m_oEnv);
                // Translates the stored authenticate value into its enum name; LOCAL and GROUP are
                // the names tested here.
                string operatorType = translator.TranslateEnums(oNodeToBeDeleted.GetPropertyValue(operatorTypeResource),
                                m_oEnv.GetResource(91173), false);
                string userIdProperty = m_oEnv.GetResource(Resource.USER_ID);
                int userIdPropos = oNodeToBeDeleted.GetPropertyPosition(userIdProperty);
                IConfigurationNode nodesNode = CExtendedHelperClass.SetSelectedTreeNode(oNodeToBeDeleted, Resource.TREENODETYPE_NODES, true);

                // For GROUP users only panels of the same network group are searched; the group
                // number comes from this user's panel and stays empty when no panel is found.
                if (translator.TranslateEnums(oNodeToBeDeleted.GetPropertyValue(operatorTypeResource),
                                m_oEnv.GetResource(91173), false) == "GROUP")
                {
                    bResult = true;
                    CTreeNodePanel panelNode = CExtendedHelperClass.SetSelectedTreeNode(oNodeToBeDeleted, Resource.TREENODETYPE_PANEL, true) as CTreeNodePanel;
                    if (panelNode != null)
                    {
                        userGroupNumber = panelNode.NetGroup.ToString();
                    }
                }

                // Collects the user management nodes of other panels, leaving out the one that
                // holds this user.
                ArrayList userMgmts = GetUserManagementList(nodesNode, oNodeToBeDeleted, bResult, userGroupNumber, "");
                CDeletion deletion = m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject) as CDeletion;

                // LOCAL users are skipped here, so copies are deleted only for other operator
                // types.
                if (operatorType != "LOCAL")
                {
                    foreach (IConfigurationNode userMgmt in userMgmts)
                    {
                        CExportableSi oUser = userMgmt.GetNode(Resource.NODENAMES_USER, userIdProperty, oNodeToBeDeleted.GetPropertyValue(userIdProperty)) as CExportableSi;
                        // On newer panels a failed lookup under the user node name is retried
                        // under the REMOTE_ACCESS_LEVEL enum name matching the ID, with
                        // RemoteAccess paired with level 4.
                        if (m_oEnv.IsPanel_2_15_And_Above && oUser == null)
                        {
                            if (oNodeToBeDeleted.GetPropertyValue(userIdProperty) == RemoteAccess.ToString())
                            {
                                oUser = userMgmt.GetNode(ENUMS.REMOTE_ACCESS_LEVEL4.ToString(), userIdProperty, oNodeToBeDeleted.GetPropertyValue(userIdProperty)) as CExportableSi;
                            }
                            else if (oNodeToBeDeleted.GetPropertyValue(userIdProperty) == RemoteAccessLevel3.ToString())
                            {
                                oUser = userMgmt.GetNode(ENUMS.REMOTE_ACCESS_LEVEL3.ToString(), userIdProperty, oNodeToBeDeleted.GetPropertyValue(userIdProperty)) as CExportableSi;
                            }
                            else if (oNodeToBeDeleted.GetPropertyValue(userIdProperty) == RemoteAccessLevel2.ToString())
                            {
                                oUser = userMgmt.GetNode(ENUMS.REMOTE_ACCESS_LEVEL2.ToString(), userIdProperty, oNodeToBeDeleted.GetPropertyValue(userIdProperty)) as CExportableSi;
                            }
                            else if (oNodeToBeDeleted.GetPropertyValue(userIdProperty) == RemoteAccessLevel1.ToString())
                            {
                                oUser = userMgmt.GetNode(ENUMS.REMOTE_ACCESS_LEVEL1.ToString(), userIdProperty, oNodeToBeDeleted.GetPropertyValue(userIdProperty)) as CExportableSi;
                            }
                        }
                        if (oUser != null)
                        {
                            // The copy's linked node is deleted first, then the copy itself is
                            // force-deleted.
                            if (oUser.LinkedNode != null)
                            {
                                NodeControl.DeleteNode(oUser.LinkedNode);
                            }
                            deletion.ForcedDeleteNode(oUser, oUser.LinkedTreeNode);
                        }
                    }
                }
                FillRuleStateBlocksUsesOperator(sUserId, ruleStateBlocks, oNodeToBeDeleted);
                // Each pass takes and removes the first block, so i stays 0 and the loop ends when
                // the list is empty; the deletion dependencies of a block run before the block
                // itself is deleted.
                while (i < ruleStateBlocks.Count)
                {
                    IConfigurationNode oRuleStatesBlock = ruleStateBlocks[0];
                    ruleStateBlocks.Remove(oRuleStatesBlock);
                    NodeControl.CallAllDeletionDependencies(oRuleStatesBlock, oRuleStatesBlock.LinkedTreeNode);
                    deletion.DeleteNode(oRuleStatesBlock, oRuleStatesBlock.LinkedTreeNode);
                }
            }

            // This runs in every mode, so an exported node linked to the user is removed even
            // outside networked mode.
            if ((oNodeToBeDeleted is CExportableSi) && (((CExportableSi)oNodeToBeDeleted).LinkedNode != null))
            {
                CExportedSi oExSi = ((CExportableSi)oNodeToBeDeleted).LinkedNode as CExportedSi;
                NodeControl.DeleteNode(oExSi);
            }
            return base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
        }

        /// <summary>
        /// Mirrors an edited user onto copies in other panels' user management nodes. An ID or
        /// operator type change updates copies found by the old ID and creates missing ones for
        /// non-LOCAL users; any other edit does the same only for non-LOCAL users, with extra
        /// lookups for remote operators.
        /// </summary>
        private void UpdateUserPropertiesInCofiguration(Common.IConfigurationNode oCurrentNode,
                                                 ArrayList oOldProperties, ArrayList oModifiedProperties)
        {
            bool bAdd = true;
            string groupNumber = "";
            string operatorTypeResource = m_oEnv.GetResource(Resource.PROPERTYNAMES_AUTHENTICATE);
            int operatorTypeOfNode = oCurrentNode.GetPropertyPosition(operatorTypeResource);
            string userIdResource = m_oEnv.GetResource(Resource.USER_ID);
            int userIdOfNode = oCurrentNode.GetPropertyPosition(userIdResource);
            CTreeNodeNetwork oNetNode = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, Resource.TREENODETYPE_NETWORK) as CTreeNodeNetwork;
            string sUserMang = oNetNode.GetPropertyValue(operatorTypeOfNode);
            CEnumsTranslater translator = new CEnumsTranslater(m_oEnv);
            // Old and new values are translated into enum names so the comparisons below work on
            // LOCAL, GROUP and NETWORK.
            string oldValue = translator.TranslateEnums(oOldProperties[operatorTypeOfNode].ToString(), m_oEnv.GetResource(91173), false);
            string newValue = translator.TranslateEnums(oCurrentNode.GetPropertyValue(operatorTypeResource), m_oEnv.GetResource(91173), false);
            IConfigurationNode nodesNode = CExtendedHelperClass.SetSelectedTreeNode(oCurrentNode, Resource.TREENODETYPE_NODES, true);
            CAddition addition = Addition;
            IDefaultConfigurationNode oDefaultUser = m_oEnv.m_oDefaultNodesTable[Resource.TREENODETYPE_USER];

            // bAdd becomes the group scope passed to GetUserManagementList: it stays true when the
            // operator type is unchanged and when it changes to LOCAL or GROUP, and becomes false
            // only on a change to another type. Example: GROUP to NETWORK gives false, so every
            // other panel is listed; NETWORK to GROUP gives true, but the old scope NETWORK still
            // lists every panel so existing copies are reached.
            if (oldValue != newValue)
            {                
                if (newValue == "LOCAL" || newValue == "GROUP") 
                {
                    bAdd = true;
                }
                else
                {
                    bAdd = false;
                }
            }
                // Group number of this user's panel, or empty when no panel is found.
                groupNumber = GetNetworkGroupNumberOfUser(oCurrentNode);
            ArrayList userMgmts = GetUserManagementList(nodesNode, oCurrentNode, bAdd, groupNumber, oldValue);
            // An ID or operator type change is handled here; edits to other properties go to the
            // else branch.
            if (oModifiedProperties.Contains(operatorTypeResource) || oModifiedProperties.Contains(userIdResource))
            {
                // A user that was and stays LOCAL has no copies to touch, so the list is emptied.
                if ((newValue == "LOCAL") && (oldValue == "LOCAL"))
                {
                    userMgmts.Clear();
                }
                foreach (IConfigurationNode oUserMgmt in userMgmts)
                {
                    // Copies are looked up by the old ID, since the current node may already carry
                    // a new one.
                    IConfigurationNode oUser = oUserMgmt.GetNode(Resource.NODENAMES_USER, userIdResource, oOldProperties[userIdOfNode].ToString());
                    if (oUser != null)
                    {
                        foreach (string sPropertyName in oCurrentNode.GetPropertyNames())
                        {
                            // When the user becomes LOCAL, a copy on a panel of another network
                            // group takes the GROUP display value, while a copy in the same group
                            // takes the current value.
                            if ((sPropertyName == operatorTypeResource) && (newValue == "LOCAL"))
                            {
                                if (groupNumber != GetNetworkGroupNumberOfUser(oUser))
                                {
                                    oUser.SetPropertyValue(sPropertyName, m_oEnumList.GetDisplayValue("GROUP"));
                                }
                                else
                                {
                                    oUser.SetPropertyValue(sPropertyName, oCurrentNode.GetPropertyValue(sPropertyName));
                                }
                            }
                            else
                            {
                                oUser.SetPropertyValue(sPropertyName, oCurrentNode.GetPropertyValue(sPropertyName));
                            }                           
                        }
                        UpdateDisplayNameOfNode(oUser, oUser.LinkedTreeNode);
                    }
                    else
                    {
                        // A missing copy is created from the default user node only for non-LOCAL
                        // types, filled with every current property and renamed; the sort below
                        // runs in either case.
                        if (translator.TranslateEnums(oCurrentNode.GetPropertyValue(operatorTypeResource), m_oEnv.GetResource(91173), false) != "LOCAL")
                        {
                            ArrayList addedNodes = new ArrayList();
                            addition.AddNodes(oUserMgmt, oUserMgmt.LinkedTreeNode, oDefaultUser,
                                (int)ADDEDNODEPOSITION.BOTTOM, true, (int)ADDITIONMODE.NOMODE, false, addedNodes);
                            // addedNodes receives the created nodes, and its first entry is taken
                            // as the new user.
                            IConfigurationNode oNewUser = addedNodes[0] as IConfigurationNode;
                            foreach (string sPropertyName in oCurrentNode.GetPropertyNames())
                            {
                                oNewUser.SetPropertyValue(sPropertyName, oCurrentNode.GetPropertyValue(sPropertyName));
                            }
                            UpdateDisplayNameOfNode(oNewUser, oNewUser.LinkedTreeNode);
                        }
                        addition.SortNodes(oUserMgmt, false, addition.SortRequirement(oDefaultUser), false, false, "");
                    }
                }
            }
            else
            {
                // For other edits LOCAL users are not mirrored at all.
                if (translator.TranslateEnums(oCurrentNode.GetPropertyValue(operatorTypeResource), m_oEnv.GetResource(91173), false) != "LOCAL")
                {
                    foreach (IConfigurationNode oUserMgmt in userMgmts)
                    {
                        IConfigurationNode oUser = oUserMgmt.GetNode(Resource.NODENAMES_USER, userIdResource, oOldProperties[userIdOfNode].ToString());
                        // Fallback for remote operators: the copy is looked up by the level node
                        // name matching the old ID, with RemoteAccess paired with level 4.
                        if (oUser == null)
                        {   
                            int temp = 0;
                            // A value that fails to parse leaves temp at 0, which matches none of
                            // the remote IDs, so oUser stays null.
                            Int32.TryParse(oOldProperties[userIdOfNode].ToString(), out temp);
                            if (temp == RemoteAccessLevel1)
                            {
                                oUser = oUserMgmt.GetNode(Resource.NODENAMES_REMOTEACCESSLEVEL1);
                            }
                            else if (temp == RemoteAccessLevel2)
                            {
                                oUser = oUserMgmt.GetNode(Resource.NODENAMES_REMOTEACCESSLEVEL2);
                            }
                            else if (temp == RemoteAccessLevel3)
                            {
                                oUser = oUserMgmt.GetNode(Resource.NODENAMES_REMOTEACCESSLEVEL3);
                            }
                            else if (temp == RemoteAccess)
                            {
                                oUser = oUserMgmt.GetNode(Resource.NODENAMES_REMOTEACCESSLEVEL4);
                            }
                        }
                        if (oUser != null)
                        {
                            foreach (string sPropertyName in oCurrentNode.GetPropertyNames())
                            {
                                oUser.SetPropertyValue(sPropertyName, oCurrentNode.GetPropertyValue(sPropertyName));
                            }
                            UpdateDisplayNameOfNode(oUser, oUser.LinkedTreeNode);
                            addition.SortNodes(oUserMgmt, false, addition.SortRequirement(oDefaultUser), false, false, "");
                        }
                        else
                        {
                            // Only GROUP and NETWORK users get a new copy where none exists.
                            if (translator.TranslateEnums(oCurrentNode.GetPropertyValue(operatorTypeResource), m_oEnv.GetResource(91173), false) == "GROUP" ||
                                translator.TranslateEnums(oCurrentNode.GetPropertyValue(operatorTypeResource), m_oEnv.GetResource(91173), false) == "NETWORK")
                            {
                                ArrayList addedNodes = new ArrayList();
                                //CSP: To prevent a new remote operator added on update
                                if (m_oEnv.IsPanel_2_15_And_Above && IsRemoteOperator(oCurrentNode))
                                {
                                    // On newer panels a remote operator is never created on
                                    // another panel by an update; this panel is skipped and
                                    // the remaining panels are still updated.
                                    continue;
                                }
                                addition.AddNodes(oUserMgmt, oUserMgmt.LinkedTreeNode, oDefaultUser,
                                    (int)ADDEDNODEPOSITION.BOTTOM, true, (int)ADDITIONMODE.NOMODE, false, addedNodes);
                                IConfigurationNode oNewUser = addedNodes[0] as IConfigurationNode;
                                foreach (string sPropertyName in oCurrentNode.GetPropertyNames())
                                {
                                    oNewUser.SetPropertyValue(sPropertyName, oCurrentNode.GetPropertyValue(sPropertyName));
                                }
                                UpdateDisplayNameOfNode(oNewUser, oNewUser.LinkedTreeNode);
                                addition.SortNodes(oUserMgmt, false, addition.SortRequirement(oDefaultUser), false, false, "");    
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the personalized menu held among currentNode's non-visible sub nodes to
        /// destinationNode, creating the destination's list and menu node from
        /// PersonalizeMenuDefaultNode when its list is empty. When currentNode has no non-visible
        /// sub nodes, a destination that has a personalized menu loses the first entry of its
        /// non-visible list. A null destinationNode changes nothing.
        /// </summary>
        public static void UpdatePersonalizedMenuNode(IConfigurationNode currentNode,
            IConfigurationNode destinationNode, IDefaultConfigurationNode PersonalizeMenuDefaultNode, IDefaultConfigurationNode menuEntryDefaultNode)
        {
            if (currentNode != null && currentNode.m_oNonVisibleSubNodes != null && currentNode.m_oNonVisibleSubNodes.Count > 0)
            {
                IConfigurationNode sourcePersonalizedMenuNode = currentNode.GetNonVisibleNode(Resource.TREENODETYPE_PERSONALIZEDMENU);
                if (sourcePersonalizedMenuNode != null && destinationNode != null)
                {
                    if (destinationNode.m_oNonVisibleSubNodes == null)
                    {
                        destinationNode.m_oNonVisibleSubNodes = new List<IConfigurationNode>();
                    }
                    // A new menu node is made only for an empty list; when entries exist,
                    // GetNonVisibleNode below finds the destination menu node among them.
                    if (destinationNode.m_oNonVisibleSubNodes.Count == 0)
                    {
                        CTreeNode tempNode = new CTreeNode(PersonalizeMenuDefaultNode);
                        destinationNode.m_oNonVisibleSubNodes.Add(tempNode);
                        tempNode.m_oParent = destinationNode;
                    }
                    CopyMenuEntryDetails(sourcePersonalizedMenuNode, destinationNode.GetNonVisibleNode(Resource.TREENODETYPE_PERSONALIZEDMENU), menuEntryDefaultNode);
                }
            }
            else if (destinationNode != null && destinationNode.m_oNonVisibleSubNodes != null && destinationNode.m_oNonVisibleSubNodes.Count > 0 && destinationNode.GetNonVisibleNode(Resource.TREENODETYPE_PERSONALIZEDMENU) != null)
            {
                // Removes index 0, the position where the branch above places the menu node in an
                // empty list.
                destinationNode.m_oNonVisibleSubNodes.Remove(destinationNode.m_oNonVisibleSubNodes[0]);
            }
        }

        /// <summary>
        /// Matches entries by index: for source entry i the destination gets a new entry from
        /// menuEntryDefaultNode when it has fewer than i + 1 entries, then every property is copied
        /// by name. Example: 3 source entries and 1 destination entry give 2 new entries;
        /// destination entries beyond the source count are left as they are.
        /// </summary>
        private static void CopyMenuEntryDetails(IConfigurationNode currentPersonalizedMenuNode,
            IConfigurationNode destinationPersonalizedMenuNode, IDefaultConfigurationNode menuEntryDefaultNode)
        {
            for (int i = 0; i < currentPersonalizedMenuNode.m_oNonVisibleSubNodes.Count; i++)
            {
                if (destinationPersonalizedMenuNode.m_oNonVisibleSubNodes == null || destinationPersonalizedMenuNode.m_oNonVisibleSubNodes.Count < (i + 1))
                {
                    if (destinationPersonalizedMenuNode.m_oNonVisibleSubNodes == null)
                    {
                        destinationPersonalizedMenuNode.m_oNonVisibleSubNodes = new List<IConfigurationNode>();
                    }
                    destinationPersonalizedMenuNode.m_oNonVisibleSubNodes.Add(new CTreeNode(menuEntryDefaultNode));
                }
                foreach (string temp in currentPersonalizedMenuNode.m_oNonVisibleSubNodes[i].GetPropertyNames())
                {
                    destinationPersonalizedMenuNode.m_oNonVisibleSubNodes[i].SetPropertyValue(temp, currentPersonalizedMenuNode.m_oNonVisibleSubNodes[i].GetPropertyValue(temp));
                }
            }
        }

        /// <summary>
        /// Walks each child of oNodes as a network node and collects its panel's user management
        /// node from the logical grouping node, skipping children without a panel and the node that
        /// is oCurrentNode's parent. With bGroupScope true only panels whose NetGroup text equals
        /// sGroupNumber are kept, unless sOldScope is NETWORK, which keeps all of them; with false
        /// every other panel is kept.
        /// </summary>
        public ArrayList GetUserManagementList(IConfigurationNode oNodes, IConfigurationNode oCurrentNode, bool bGroupScope, string sGroupNumber, string sOldScope)
        {
            ArrayList userMgmtList = new ArrayList();
            foreach (IConfigurationNode oUsermgmt in oNodes.m_oSubNodes)
            {
                CTreeNodePanel panelNode = (oUsermgmt as CTreeNodeNetwork).PanelNode;
                if (panelNode != null)
                {
                    IConfigurationNode userMgmt = panelNode.LogicalGroupingNode.GetNode(Resource.TREENODETYPE_USERMANAGEMENT);
                    if (oCurrentNode.m_oParent != userMgmt)
                    {
                        if (bGroupScope)
                        {
                            if ((panelNode.NetGroup.ToString() == sGroupNumber) || (sOldScope == "NETWORK"))
                            {
                                userMgmtList.Add(userMgmt);
                            }
                        }
                        else
                        {
                            userMgmtList.Add(userMgmt);
                        }
                    }
                }
            }
            return userMgmtList;
        }

        /// <summary>
        /// Returns the network group number of the user's panel as text, or an empty string when no
        /// panel is found.
        /// </summary>
        private string GetNetworkGroupNumberOfUser(IConfigurationNode oUserNode)
        {
            string strNetworkGrpNumber = "";
            CTreeNodePanel panelNode = CExtendedHelperClass.SetSelectedTreeNode(oUserNode, Resource.TREENODETYPE_PANEL, true) as CTreeNodePanel;
            if (panelNode != null)
            {
                strNetworkGrpNumber = panelNode.NetGroup.ToString();
            }
            return strNetworkGrpNumber;
        }

        /// <summary>
        /// Compares the ID text with the four remote IDs as strings, so "10001" matches but "
        /// 10001" or "010001" does not; any exception, such as from a null node, gives false.
        /// </summary>
        public bool IsRemoteOperator(IConfigurationNode oUser)
        {
            bool bResult = false;
            try
            {
                if (oUser.GetPropertyValue(m_oEnv.GetResource(Resource.USER_ID)).ToString() == RemoteAccessLevel1.ToString()
                || oUser.GetPropertyValue(m_oEnv.GetResource(Resource.USER_ID)).ToString() == RemoteAccessLevel2.ToString()
                || oUser.GetPropertyValue(m_oEnv.GetResource(Resource.USER_ID)).ToString() == RemoteAccessLevel3.ToString()
                || oUser.GetPropertyValue(m_oEnv.GetResource(Resource.USER_ID)).ToString() == RemoteAccess.ToString())
                {
                    bResult = true;
                }
            }
            catch
            {
                bResult = false;
            }
            return bResult;
        }
        /// <summary>
        /// Searches only when oUserMgmt is itself the user management node. Returns true at the
        /// first remote operator whose password equals the salted hash of an empty string, the
        /// value setDefaultPassword writes, and hands that node back through oRemoteOperator, which
        /// is left unchanged otherwise; any exception yields false.
        /// </summary>
        public bool IsAnyRemoteOperatorPwdDefault(IConfigurationNode oUserMgmt, ref IConfigurationNode oRemoteOperator)
        {
            try
            {
                bool bResult = false;
                string sDefaultPwd = CMagicPanelSpecificHelperClass.CreateHashedPasswordWithPredefinedRPSSalt(CBasicHelperClass.SafeTrim(string.Empty));
                
                if (oUserMgmt.GetNodeName() == Resource.TREENODETYPE_USERMANAGEMENT)
                {
                    foreach (IConfigurationNode current in oUserMgmt.m_oSubNodes)
                    {
                        if (IsRemoteOperator(current))
                        {
                            if (current.GetPropertyValue(m_oEnv.GetResource(Resource.PROPERTYNAMES_PASSWORD)).ToString() == sDefaultPwd)
                            {
                                bResult = true;
                                oRemoteOperator = current;
                                break;
                            }
                        }
                    }
                }
                return bResult;
            }
            catch
            {
                return false;
            }

        }
        
    }
}
