/*
 * Reorders the children of a panel node by slot number, for both configuration nodes and raw XML
 * nodes. Each EnumerateChildren first asks the successor enumerator for the children, then sorts
 * them with the shared sort algorithm only when the parent is a panel; the children of other
 * parents pass through unchanged.
 */
namespace BRATEZA.PanelConfig.Common.Domain.Configuration.Xml
{
    using System;
    using System.Collections;
    using Ixdalin.BT.RPS.Domain;
    using Ixdalin.BT.RPS.Domain.Data;
    using Ixdalin.BT.RPS.Domain.Extension;
    using Ixdalin.ST.RPS.CrossCutting.Algorithm;
    using BRATEZA.PanelConfig.Common.Domain.Data;
    using BRATEZA.PanelConfig.Common.Helper;
    using System.Collections.Generic;
    using System.Xml;

    internal class PanelModuleChildNodeEnumerator : ChildNodeEnumerator
    {
        private readonly ISortAlgorithm _sortAlgorithm = BubbleSort.Instance;

        public override int GetPriority() => 100;

        public override bool IsEnabled(AccountVersion accountVersion)
        {
            return accountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version2);
        }

        public override IConfigurationNode[] EnumerateChildren(IConfigurationNode node)
        {
            var children = this.Successor?.EnumerateChildren(node);
            // When there is no successor, the children are null and are returned without sorting;
            // a parent that is not a panel keeps the successor's order.
            if (!node.IsDevice(DeviceNodeName.Panel) || children == null)
            {
                return children;
            }

            return this._sortAlgorithm.Perform(children, (Comparison<IConfigurationNode>)((a, b) =>
            {
                var slotA = a.GetPropertyValueAsInteger(DevicePropertyName.Slot);
                var slotB = b.GetPropertyValueAsInteger(DevicePropertyName.Slot);
                // A slot below 1 compares as equal to anything, so that child is not ordered
                // against the others; slots 3 and 1 compare as positive, and the children end up
                // as 1, 3.
                if (slotA < 1 || slotB < 1)
                {
                    return 0;
                }

                return Comparer<int>.Default.Compare(slotA, slotB);
            }));
        }

        public override XmlNode[] EnumerateChildren(XmlNode node, AccountVersion accountVersion)
        {
            var children = this.Successor?.EnumerateChildren(node, accountVersion);
            if (!"PANEL".Equals(node.Name, StringComparison.Ordinal) || children == null)
            {
                return children;
            }

            return this._sortAlgorithm.Perform(children, (Comparison<XmlNode>)((a, b) =>
            {
                // An element with no child nodes cannot hold a slot element, so it compares as
                // equal.
                if (!a.HasChildNodes || !b.HasChildNodes)
                {
                    return 0;
                }

                // Reads the inner XML of the direct child element named slot.
                var slotA = StringParser.ToInt32(a.SelectSingleNode("./slot")?.InnerXml);
                var slotB = StringParser.ToInt32(b.SelectSingleNode("./slot")?.InnerXml);
                if (slotA < 1 || slotB < 1)
                {
                    return 0;
                }

                return Comparer<int>.Default.Compare(slotA, slotB);
            }));
        }
    }
}
