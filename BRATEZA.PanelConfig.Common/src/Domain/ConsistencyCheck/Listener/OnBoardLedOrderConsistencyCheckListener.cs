/*
 * From account version 4.6 on, reports an error when the first sub nodes of an Onboard node are
 * not the panel family's LEDs in Port order 1 to n. AreLedsSorted checks the positions. The fix
 * moves every LED child to the front, sorted by Port, and marks the configuration changed.
 */
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    using System.Collections.Generic;
    using System.Linq;
    using Ixdalin.BT.RPS.Domain.Data;
    using Ixdalin.ST.RPS.CrossCutting.DI;
    using Data;
    using Data.Query;
    using Ixdalin.BT.RPS.Domain.Extension;
    using Dependency;
    using Device;
    using Extension;

    [RegisterAs(typeof(IConsistencyCheckListener))]
    internal class OnBoardLedOrderConsistencyCheckListener : IConsistencyCheckListener
    {
        private readonly IDomainContextProvider _domainContextProvider;
        private readonly IEnvironmentProvider _environmentProvider;
        private readonly IPanelQuery _panelQuery;

        public OnBoardLedOrderConsistencyCheckListener(IDomainContextProvider domainContextProvider, IEnvironmentProvider environmentProvider, IPanelQuery panelQuery)
        {
            _domainContextProvider = domainContextProvider;
            _environmentProvider = environmentProvider;
            _panelQuery = panelQuery;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(
            ConsistencyCheckSession consistencyCheckSession,
            IConfigurationNode node,
            IConfigurationNode panelNode,
            IConfigurationNode rootNode)
        {
            if (node.IsDevice(DeviceNodeName.Onboard) != true || _domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version4Iteration6))
            {
                yield break;
            }

            // The expected LED count comes from the family data of the panel type found for this
            // node.
            if (AreLedsSorted(node.m_oSubNodes, _panelQuery.GetPanelType(node).FamilyData.Leds.Length))
            {
                yield break;
            }

            yield return new ConsistencyCheckOutputItem(
               consistencyCheckSession,
               ConsistencyCheckOutputItem.ItemLevel.Error,
               Localization.Message.LedsAreNotInRightOrder,
               node,
                configurationNode =>
                {
                    // The sorted LEDs go back at the start of the sub nodes, ahead of all other sub
                    // nodes, which keep their relative order.
                    var ledsConfigurationNodes = configurationNode.ChildrenOf(DeviceNodeName.Led);
                    // Every sub node found among the LED children is removed before they are
                    // reinserted, so none appears twice.
                    configurationNode.m_oSubNodes.RemoveAll(item => ledsConfigurationNodes.Contains(item));
                    // Sorts the LED array in place by ascending Port before it goes back at index
                    // 0.
                    System.Array.Sort(ledsConfigurationNodes, (left, right) => Comparer<int>.Default.Compare(left.GetPropertyValueAsInteger(DevicePropertyName.Port), right.GetPropertyValueAsInteger(DevicePropertyName.Port)));
                    configurationNode.m_oSubNodes.InsertRange(0, ledsConfigurationNodes);
                    _environmentProvider.MarkConfigurationChangedAs(true);
                });
        }

        /// <summary>
        /// Position i must hold a Led whose Port is i + 1, for every i below numberOfLeds; nodes
        /// beyond that count are not examined. Example: with 3 LEDs, [Led 1, Led 2, Led 3, other]
        /// passes, while [Led 1, other, Led 2, Led 3] fails at index 1. A numberOfLeds of 0 returns
        /// true.
        /// </summary>
        public static bool AreLedsSorted(IList<IConfigurationNode> subNodes, int numberOfLeds)
        {
            for (var currentIndex = 0; currentIndex < numberOfLeds; currentIndex++)
            {
                if (!subNodes[currentIndex].IsDevice(DeviceNodeName.Led) || subNodes[currentIndex].GetPropertyValueAsInteger(DevicePropertyName.Port) != currentIndex + 1)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
