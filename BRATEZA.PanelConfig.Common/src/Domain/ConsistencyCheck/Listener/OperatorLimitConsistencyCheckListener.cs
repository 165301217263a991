/*
 * From account version 3.1 on, raises a fatal item when a UserManagement node holds more operators
 * than the configured User limit minus a reserve of five. Only User children with an Id up to 255
 * are counted.
 */
using BRATEZA.PanelConfig.Common.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    using System.Collections.Generic;
    using System.Linq;
    using Ixdalin.BT.RPS.Domain.Data;
    using Ixdalin.ST.RPS.CrossCutting.DI;
    using Ixdalin.ST.RPS.CrossCutting.l10n;

    [RegisterAs(typeof(IConsistencyCheckListener))]
    public class OperatorLimitConsistencyCheckListener : IConsistencyCheckListener
    {
        /// <summary>
        /// User children with a higher Id are left out of the count.
        /// </summary>
        private const int MaxOperatorId = 255;
        /// <summary>
        /// Subtracted from the configured maximum of User devices to give the number of counted
        /// operators allowed.
        /// </summary>
        private const int NumberOfOperatorsReserved = 5;

        private readonly IDomainContextProvider _domainContextProvider;
        private readonly IConfigurationLimitsApi _configurationLimitsApi;
        private readonly ITranslation _translation;

        public OperatorLimitConsistencyCheckListener(
            IDomainContextProvider domainContextProvider,
            IConfigurationLimitsApi configurationLimitsApi,
            ITranslation translation)
        {
            _domainContextProvider = domainContextProvider;
            _configurationLimitsApi = configurationLimitsApi;
            _translation = translation;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(
            ConsistencyCheckSession consistencyCheckSession,
            IConfigurationNode node,
            IConfigurationNode panelNode,
            IConfigurationNode rootNode)
        {
            // A null node, any other device type, or a version below 3.1 ends the check with no
            // output.
            if (node == null ||
                !node.IsDevice(DeviceNodeName.UserManagement) ||
                _domainContextProvider.GetDomainContext()
                    .AccountVersion.IsLessThan(AccountVersion.Version3Iteration1))
            {
                yield break;
            }

            // Example: a limit of 100 allows 95, so 95 counted users pass and 96 raise the item.
            var maxNumberOfOperators = _configurationLimitsApi.MaxDeviceOf(DeviceNodeName.User, node) -
                                       NumberOfOperatorsReserved;

            if (node.Children(
                    child => child.IsDevice(DeviceNodeName.User) && child.GetPropertyValueAsInteger(DevicePropertyName.Id) <= MaxOperatorId)
                        .Count() <= maxNumberOfOperators)
            {
                yield break;
            }

            // The text comes from the translation lookup for key "95031" with the Operator
            // message, and a null result becomes an empty string; the item has no fix.
            yield return new ConsistencyCheckOutputItem(
                consistencyCheckSession,
                ConsistencyCheckOutputItem.ItemLevel.Fatal,
                _translation.GetString(
                    "95031",
                    Localization.Message.Operator) ?? "",
                node);
        }
    }
}
