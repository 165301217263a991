/*
 * Keeps special-day nodes ordered by a day.month date stored in a property whose name is read from
 * a resource. When a node is added or dragged in, AdjustInsertPosition picks a free date near a
 * neighbouring special day, writes it into the node and returns the index that keeps the siblings
 * in date order. For other moves it only finds the slot that fits the node's existing date. When
 * the date property is edited, OnUpdateOfProperties moves the node to its new sorted place in both
 * the parent's sub-node list and the tree view. GetDate, GetMaxMinValues and GetFreeDay are the
 * shared helpers for parsing dates, finding month lengths and finding the first unused day.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.UTIL;


namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CSpecialDayDependency : CNodeDependency
    {
        /// <summary>
        /// Name of the date property, looked up once in the constructor; every read and write of a
        /// node's date goes through it.
        /// </summary>
        private string m_sDate;

        public CSpecialDayDependency(IEnvironment Env)
            : base(Env)
        {
            m_sDate = m_oEnv.GetResource(69705);
        }

        /// <summary>
        /// Returns true whatever the arguments, so this dependency claims position control for
        /// every insert.
        /// </summary>
        public override bool IsPositionControlOverriden(bool bMaintainInsertPosition, IConfigurationNode oBelowNode, IConfigurationNode oAddedNode)
        {
            return true;
        }

        /// <summary>
        /// Parses the date property as day.month; for example "24.12" gives iDay 24 and iMonth 12.
        /// The value must contain a '.' so that a second part exists.
        /// </summary>
        public void GetDate(ref int iDay, ref int iMonth, IConfigurationNode oNode)
        {
            string[] _oDateSplit = oNode.GetPropertyValue(m_sDate).Split('.');
            iDay = CBasicHelperClass.ConvertToInt(_oDateSplit[0]);
            iMonth = CBasicHelperClass.ConvertToInt(_oDateSplit[1]);
        }

        /// <summary>
        /// Marks, in a bool array of iMax slots, each day taken by a node whose month equals
        /// iMonth, then returns the first unmarked day (1-based) through iFreeDay. Example: iMonth
        /// 3, iMax 31 and nodes 1.3, 2.3 and 5.3 mark slots 0, 1 and 4, so iFreeDay becomes 3 and
        /// true is returned. If all iMax days are taken, false is returned and iFreeDay is left
        /// unchanged.
        /// </summary>
        public bool GetFreeDay(int iMonth, int iMin, int iMax, ref int iFreeDay, List<IConfigurationNode> oAllSpecialDays)
        {
            int _iCounter = 0;
            int _iNodeMonth = 0;
            int _iNodeDay = 0;
            bool[] _bDayIsFilled = new bool[iMax];
            bool _bFreeDay = false;

            for (_iCounter = 0; _iCounter < oAllSpecialDays.Count; _iCounter++)
            {
                IConfigurationNode _oSpecialDayInQestion = oAllSpecialDays[_iCounter];
                GetDate(ref _iNodeDay, ref _iNodeMonth, _oSpecialDayInQestion);
                if (_iNodeMonth == iMonth)
                {
                    // Days are 1-based and slots 0-based, so a node's day must lie in 1..iMax to
                    // fit the array.
                    _bDayIsFilled[_iNodeDay - 1] = true;
                }
            }
            for (_iCounter = 0; _iCounter < iMax; _iCounter++)
            {
                if (_bDayIsFilled[_iCounter] == false)
                {
                    _bFreeDay = true;
                    iFreeDay = _iCounter + 1;
                    break;
                }
            }
            return _bFreeDay;
        }

        /// <summary>
        /// Sets iMin to 1 and iMax to the month's length. February gets 29, so a leap day is always
        /// allowed, and a month outside 1..12 leaves iMax as passed in.
        /// </summary>
        public void GetMaxMinValues(int iMonth, ref int iMax, ref int iMin)
        {
            iMin = 1;
            switch (iMonth)
            {
                case 1: iMax = 31; break;
                case 2: iMax = 29; break;
                case 3: iMax = 31; break;
                case 4: iMax = 30; break;
                case 5: iMax = 31; break;
                case 6: iMax = 30; break;
                case 7: iMax = 31; break;
                case 8: iMax = 31; break;
                case 9: iMax = 30; break;
                case 10: iMax = 31; break;
                case 11: iMax = 30; break;
                case 12: iMax = 31; break;
            }
        }
        /// <summary>
        /// Returns the sub-node index under oBelowNode at which oAddedNode goes so that special
        /// days stay sorted by month, then day. On addition or drag-drop it also gives the node a
        /// free date; otherwise it places the node by its current date. With no special day to
        /// compare against, the node goes to the end.
        /// </summary>
        public override int AdjustInsertPosition(int iSpecifiedPosition,
                                                 bool bMaintainInsertPosition,
                                                 IConfigurationNode oBelowNode,
                                                 IConfigurationNode oAddedNode,
                                                  bool bAdditionOperation,
                                                 DragDropEffects oDragDropEffects)
        {
            int _iPosition = iSpecifiedPosition;
            int _iCurrentMonth = 0;
            int _iCurrentDay = 0;
            IConfigurationNode _oBelowSpecialDay = null;
            List<IConfigurationNode> _oAllSpecialDayPresent = new List<IConfigurationNode>();
            List<IConfigurationNode> _oAllSpecialDayThisMonth = new List<IConfigurationNode>();

            int _iCounter = 0;
            int _iMax = 0;
            int _iMin = 0;
            int _iFreeDay = 0;
            int _iIterMonth = 0;
            bool _bFreeDay = false;
            IConfigurationNode _oSpecialDayInQuestion = null;

            // The reference is the node just before the requested slot; at slot 0 it is the node
            // at index 0 itself.
            if (_iPosition > 0)
            {
                _iPosition--;
            }
            _oBelowSpecialDay = oBelowNode.GetNode(_iPosition);
            // Restores the requested index, which stays the result if the later searches find no
            // slot.
            _iPosition = iSpecifiedPosition;
            ((CBasicHelperClass)m_oExtdHelperClass).GetAllOfSpecificName(_oAllSpecialDayPresent, oBelowNode, oAddedNode.GetNodeName(), false);
            // The added node may already be among the siblings; removing it stops its own date and
            // position from being counted.
            _oAllSpecialDayPresent.Remove(oAddedNode);
            // A neighbour of another node type cannot serve as a date reference, so the first
            // special day is used instead.
            if ((_oBelowSpecialDay != null) && (_oBelowSpecialDay.GetNodeName() != oAddedNode.GetNodeName()))
            {
                _oBelowSpecialDay = null;
            }
            if ((_oBelowSpecialDay == null) && (_oAllSpecialDayPresent.Count > 0))
            {
                _oBelowSpecialDay = _oAllSpecialDayPresent[0];
            }

            if (_oBelowSpecialDay != null)
            {
                // Free dates are searched in the reference month, then the next month, then the
                // previous month, then January to December. Example: with reference 10.4 and all
                // 30 April days taken, May is tried next, and if May 1 is free the node gets 1.5.
                if (bAdditionOperation || (oDragDropEffects != DragDropEffects.None))
                {
                    GetDate(ref _iCurrentDay, ref _iCurrentMonth, _oBelowSpecialDay);
                    GetMaxMinValues(_iCurrentMonth, ref _iMax, ref _iMin);
                    _iIterMonth = _iCurrentMonth;
                    _bFreeDay = GetFreeDay(_iCurrentMonth, _iMin, _iMax, ref _iFreeDay, _oAllSpecialDayPresent);
                    if ((_bFreeDay == false) && (_iCurrentMonth + 1 <= 12))
                    {
                        _iIterMonth = _iCurrentMonth + 1;
                        GetMaxMinValues(_iCurrentMonth + 1, ref _iMax, ref _iMin);
                        _bFreeDay = GetFreeDay(_iCurrentMonth + 1, _iMin, _iMax, ref _iFreeDay, _oAllSpecialDayPresent);
                    }
                    // Runs only if the next-month search failed; for January or December only one
                    // neighbouring month exists.
                    if ((_bFreeDay == false) && (_iCurrentMonth - 1 > 0))
                    {
                        _iIterMonth = _iCurrentMonth - 1;
                        GetMaxMinValues(_iCurrentMonth - 1, ref _iMax, ref _iMin);
                        _bFreeDay = GetFreeDay(_iCurrentMonth - 1, _iMin, _iMax, ref _iFreeDay, _oAllSpecialDayPresent);
                    }
                    if (_bFreeDay == false)
                    {
                        // Leaves _iIterMonth at the month where the free day was found.
                        for (_iCurrentMonth = 1; _iCurrentMonth <= 12; _iCurrentMonth++)
                        {
                            _iIterMonth = _iCurrentMonth;
                            GetMaxMinValues(_iCurrentMonth, ref _iMax, ref _iMin);
                            _bFreeDay = GetFreeDay(_iCurrentMonth, _iMin, _iMax, ref _iFreeDay, _oAllSpecialDayPresent);
                            if (_bFreeDay)
                            {
                                break;
                            }
                        }
                    }
                    // The passes below depend on the list being in tree order, sorted by date.
                    if (_oAllSpecialDayPresent.Count > 0)
                    {
                        for (_iCounter = 0; _iCounter < _oAllSpecialDayPresent.Count; _iCounter++)
                        {
                            _oSpecialDayInQuestion = _oAllSpecialDayPresent[_iCounter];
                            GetDate(ref _iCurrentDay, ref _iCurrentMonth, _oSpecialDayInQuestion);

                            if (_iIterMonth == _iCurrentMonth)
                            {
                                _oAllSpecialDayThisMonth.Add(_oSpecialDayInQuestion);
                            }
                        }
                        // Coarse slot: before the first node whose month is not earlier than the
                        // target month, otherwise just after the last node checked.
                        for (_iCounter = 0; _iCounter < _oAllSpecialDayPresent.Count; _iCounter++)
                        {
                            _oSpecialDayInQuestion = _oAllSpecialDayPresent[_iCounter];
                            GetDate(ref _iCurrentDay, ref _iCurrentMonth, _oSpecialDayInQuestion);

                            if (_iIterMonth <= _iCurrentMonth)
                            {
                                _iPosition = _oSpecialDayInQuestion.m_iIndex;
                                break;
                            }
                            else
                                _iPosition = _oSpecialDayInQuestion.m_iIndex + 1;
                        }
                        // Fine slot within the target month, which overrides the coarse one:
                        // before the first same-month node with a later day, otherwise after the
                        // last of them. The free day itself never occurs among these nodes.
                        // Example: March holding 1.3, 2.3 and 5.3 with free day 3 places the node
                        // before 5.3.
                        for (_iCounter = 0; _iCounter < _oAllSpecialDayThisMonth.Count; _iCounter++)
                        {
                            _oSpecialDayInQuestion = _oAllSpecialDayThisMonth[_iCounter];
                            GetDate(ref _iCurrentDay, ref _iCurrentMonth, _oSpecialDayInQuestion);

                            if (_iFreeDay <= _iCurrentDay)
                            {
                                _iPosition = _oSpecialDayInQuestion.m_iIndex;
                                break;
                            }
                            else
                                _iPosition = _oSpecialDayInQuestion.m_iIndex + 1;
                        }
                    }
                    else
                    {
                        // No other special day remains, so the node is appended after all
                        // sub-nodes.
                        _iPosition = oBelowNode.m_iNoOfSubNodes;
                    }
                    // Written as day.month, the format GetDate parses; free day 3 in month 3 gives
                    // "3.3".
                    oAddedNode.SetPropertyValue(m_sDate, _iFreeDay.ToString() + "." + _iIterMonth.ToString());
                }
                else
                {
                    // Neither an addition nor a drag-drop: the date is kept, and the node goes
                    // before the first special day dated after it. Same-month days on or before
                    // its own day are skipped, so on equal dates the node lands after the existing
                    // one. If no day is later, the requested index stands.
                    int _iOldDay = 0;
                    int _iOldMonth = 0;
                    int _iNewDay = 0;
                    int _iNewMonth = 0;
                    for (_iCounter = 0; _iCounter < _oAllSpecialDayPresent.Count; _iCounter++)
                    {
                        GetDate(ref _iOldDay, ref _iOldMonth, _oAllSpecialDayPresent[_iCounter]);
                        GetDate(ref _iNewDay, ref _iNewMonth, oAddedNode);
                        if (_iNewMonth <= _iOldMonth)
                        {
                            if (_iNewMonth == _iOldMonth)
                            {
                                if (_iNewDay >= _iOldDay)
                                {
                                    continue;
                                }
                                else
                                {
                                    _iPosition = _oAllSpecialDayPresent[_iCounter].m_iIndex;
                                    break;
                                }
                            }
                            else
                            {
                                _iPosition = _oAllSpecialDayPresent[_iCounter].m_iIndex;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // There is no special day to compare with, so the node is appended at the end.
                _iPosition = oBelowNode.m_iNoOfSubNodes;
            }
            return _iPosition;
        }

        /// <summary>
        /// When the date property changes, moves the node among its special-day siblings so
        /// month-then-day order holds, updating both the model list and the tree view, then hands
        /// over to the base handler. If old properties are null or there is no sibling, nothing
        /// moves.
        /// </summary>
        public override bool OnUpdateOfProperties(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode, System.Collections.ArrayList oOldProperties)
        {
            int _iPropertyNo = oCurrentNode.GetPropertyPosition(m_sDate);
            int _iCurrentDay = 0;
            int _iCurrentMonth = 0;
            int _iSubNodeCounter = 0;
            int _iNodeDay = 0;
            int _iNodeMonth = 0;
            IConfigurationNode _oParentOfSpecialDay = null;
            IConfigurationNode _oSpecialDayInQuestion = null;
            IConfigurationNode _oOldInsertPosition = null;
            IConfigurationNode _oNewInsertPosition = null;
            if (oOldProperties != null)
            {
                string _sNewDate = oCurrentNode.GetPropertyValue(_iPropertyNo);
                // Old values are indexed by the same property position as the node's current
                // values.
                string _sOldDate = oOldProperties[_iPropertyNo].ToString();
                List<IConfigurationNode> _oAllSpecialDayInMCNode = new List<IConfigurationNode>();

                if (_sNewDate != _sOldDate)
                {
                    ((CBasicHelperClass)m_oExtdHelperClass).GetAllOfSpecificName(_oAllSpecialDayInMCNode, oCurrentNode.m_oParent, "SPECIALDAY", false);
                    // The node itself is excluded so that it is compared only with its siblings.
                    _oAllSpecialDayInMCNode.Remove(oCurrentNode);
                    if (_oAllSpecialDayInMCNode.Count > 0)
                    {
                        List<IConfigurationNode> _oAllSpecialDayWithSameMonth = new List<IConfigurationNode>();
                        _oParentOfSpecialDay = oCurrentNode.m_oParent;
                        TreeNode _oParentOfSpecialDayInTreeView = _oParentOfSpecialDay.LinkedTreeNode;


                        GetDate(ref _iCurrentDay, ref _iCurrentMonth, oCurrentNode);
                        for (_iSubNodeCounter = 0; _iSubNodeCounter < _oAllSpecialDayInMCNode.Count; _iSubNodeCounter++)
                        {
                            _oSpecialDayInQuestion = _oAllSpecialDayInMCNode[_iSubNodeCounter];
                            GetDate(ref _iNodeDay, ref _iNodeMonth, _oSpecialDayInQuestion);
                            if (_iNodeMonth == _iCurrentMonth)
                            {
                                _oAllSpecialDayWithSameMonth.Add(_oSpecialDayInQuestion);
                            }
                        }

                        // Month pass: insert before the first sibling with the same or a later
                        // month; if there is none, insert after the last sibling.
                        for (_iSubNodeCounter = 0; _iSubNodeCounter < _oAllSpecialDayInMCNode.Count; _iSubNodeCounter++)
                        {
                            _oSpecialDayInQuestion = _oAllSpecialDayInMCNode[_iSubNodeCounter];
                            GetDate(ref _iNodeDay, ref _iNodeMonth, _oSpecialDayInQuestion);
                            if (_iCurrentMonth <= _iNodeMonth)
                            {
                                _oOldInsertPosition = _oSpecialDayInQuestion;
                                break;
                            }
                            _oSpecialDayInQuestion = null;
                        }
                        if (_oOldInsertPosition == null)
                        {
                            _oNewInsertPosition = _oAllSpecialDayInMCNode[_oAllSpecialDayInMCNode.Count - 1];
                        }

                        // When siblings share the month, a day pass replaces the month pass:
                        // insert before the first of them with the same or a later day, otherwise
                        // after the last of them. Example: changing the date to 10.6 among 3.6 and
                        // 20.6 inserts the node before 20.6.
                        if (_oAllSpecialDayWithSameMonth.Count > 0)
                        {
                            _oOldInsertPosition = null;
                            for (_iSubNodeCounter = 0; _iSubNodeCounter < _oAllSpecialDayWithSameMonth.Count; _iSubNodeCounter++)
                            {
                                _oSpecialDayInQuestion = _oAllSpecialDayWithSameMonth[_iSubNodeCounter];
                                GetDate(ref _iNodeDay, ref _iNodeMonth, _oSpecialDayInQuestion);
                                if (_iCurrentDay <= _iNodeDay)
                                {
                                    _oOldInsertPosition = _oSpecialDayInQuestion;
                                    break;
                                }
                                _oSpecialDayInQuestion = null;
                            }
                            if (_oOldInsertPosition == null)
                            {
                                _oNewInsertPosition = _oAllSpecialDayWithSameMonth[_oAllSpecialDayWithSameMonth.Count - 1];
                            }
                        }

                        // A "before" target takes priority over an "after" target. The node is
                        // removed first and then re-inserted at the target's index in both the UI
                        // and m_oSubNodes, which keeps the two in step.
                        if (_oOldInsertPosition != null)
                        {
                            _oParentOfSpecialDay.m_oSubNodes.Remove(oCurrentNode);
                            _oParentOfSpecialDay.RemoveUiNode(oCurrentNode);

                            _oParentOfSpecialDay.InsertUiNode(_oOldInsertPosition.m_iIndex, oCurrentNode);
                            _oParentOfSpecialDay.m_oSubNodes.Insert(_oOldInsertPosition.m_iIndex, oCurrentNode);
                        }
                        else if (_oNewInsertPosition != null)
                        {
                            _oParentOfSpecialDay.m_oSubNodes.Remove(oCurrentNode);
                            _oParentOfSpecialDay.RemoveUiNode(oCurrentNode);

                            // Inserts right after the target if a node follows it; otherwise
                            // appends at the end.
                            if (_oParentOfSpecialDay.GetNode(_oNewInsertPosition.m_iIndex + 1) != null)
                            {
                                _oParentOfSpecialDay.InsertUiNode(_oNewInsertPosition.m_iIndex + 1, oCurrentNode);
                                _oParentOfSpecialDay.m_oSubNodes.Insert(_oNewInsertPosition.m_iIndex + 1, oCurrentNode);
                            }
                            else
                            {
                                _oParentOfSpecialDay.AddUiNode(oCurrentNode);
                                _oParentOfSpecialDay.m_oSubNodes.Add(oCurrentNode);
                            }
                        }
                        // Keeps the moved node selected in the tree view.
                        oCurrentNode.LinkedTreeNode.TreeView.SelectedNode = oCurrentNode.LinkedTreeNode;
                    }
                }
            }
            // The base handler runs in every case, whether or not the node was moved.
            return base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
        }

    }
}
