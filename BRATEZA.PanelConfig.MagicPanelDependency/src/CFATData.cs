/*
 * Keeps a sorted map from SI type strings to integer offsets, plus a panel scope, and uses them to
 * collect, for the scoped panel, the nodes of every mapped SI type except LED devices.
 */
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using System;
using System.Collections;
using System.Collections.Generic;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CFATData
    {
        #region Properties

        /// <summary>
        /// Keyed by SI type string, and SortedList keeps the keys in sorted order, so node
        /// collection visits SI types in that order.
        /// </summary>
        private readonly SortedList _data = new SortedList();

        private IConfigurationNode _panelScope;

        /// <summary>
        /// Sentinel returned by GetSiTypeOffset for an unmapped SI type; Int32.MinValue keeps it
        /// apart from ordinary offsets.
        /// </summary>
        public static int NOT_TRANSMITTED
        {
            get { return Int32.MinValue; }
        }

        public IConfigurationNode PanelInQuestion
        {
            get { return _panelScope; }
            set
            {
                // A node that is not itself a panel is replaced by the result of SelfOrFirstParent
                // for Panel, so later lookups run against a panel-level node.
                _panelScope = value.IsDevice(DeviceNodeName.Panel)
                    ? value
                    : value.SelfOrFirstParent(DeviceNodeName.Panel);
            }
        }

        #endregion

        #region Methods

        public void AddSiTypeOffsetMapping(String sSiType, Int32 iOffset)
        {
            // The first mapping wins: a duplicate SI type is ignored instead of reaching
            // SortedList.Add, which would throw on a duplicate key.
            if (_data.ContainsKey(sSiType))
                return;

            _data.Add(sSiType, iOffset);
            return;
        }

        public void ClearSiTypeOffsetMapping()
        {
            _data.Clear();
        }

        public Int32 GetSiTypeOffset(String sSiType)
        {
            if (!_data.ContainsKey(sSiType)) return NOT_TRANSMITTED;
            return (Int32)_data[sSiType];
        }

        public void GetNodesToCheckFatConsistency(List<IConfigurationNode> nodesList)
        {
            if (nodesList == null || PanelInQuestion == null) return;
            var panel = PanelInQuestion as CTreeNodePanel;

            for (Int32 i = 0; i < _data.Keys.Count; i++)
            {
                // Each mapped SI type adds its matching nodes to the caller's list; the list is
                // not cleared first, so earlier entries stay.
                panel.GetSiTypeList(_data.GetKey(i).ToString(), nodesList);
            }

            // LED nodes are dropped only after all types are collected, which also removes any LED
            // nodes the caller added beforehand.
            nodesList.RemoveAll(node => node.IsDevice(DeviceNodeName.Led));
        }

        #endregion
    }
}
