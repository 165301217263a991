/*
 * From account version 3.1 on, ensures that a StatusAdmin node holds a StatusGroup for every LED
 * the panel family supports at that version. Perform matches each supported LED's
 * SecurityItemNumber against the SiNumber of the existing StatusGroup children and collects the
 * unmatched LEDs in order. One error lists their numbers; its fix calls AddStatusGroupForLed for
 * each. That method builds a StatusGroup with one Status child and attaches both as visible nodes
 * or as non-visible sub nodes, depending on the LED. Exceptions while reading panel data are
 * logged and produce no output.
 */
using BRATEZA.PanelConfig.Common.Domain.Configuration;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ixdalin.BT.RPS.Domain.Data;
    using Ixdalin.BT.RPS.Domain.Extension;
    using Ixdalin.ST.RPS.CrossCutting.DI;
    using Ixdalin.ST.RPS.CrossCutting.Log;
    using Data;
    using Data.Query;
    using Extension;

    [RegisterAs(typeof(IConsistencyCheckListener))]
    internal class MissingSystemStatusGroupConsistencyCheckListener : IConsistencyCheckListener
    {
        private readonly IDomainContextProvider _domainContextProvider;
        private readonly IPanelQuery _panelQuery;
        private readonly IEnvironmentProvider _environmentProvider;
        private readonly ILogger _logger;
        private readonly IConfigurationReaderDispatcher _configurationReaderDispatcher;

        public MissingSystemStatusGroupConsistencyCheckListener(
            IDomainContextProvider domainContextProvider,
            IPanelQuery panelQuery,
            IEnvironmentProvider environmentProvider,
            ILogger logger,
            IConfigurationReaderDispatcher configurationReaderDispatcher)
        {
            _domainContextProvider = domainContextProvider;
            _panelQuery = panelQuery;
            _environmentProvider = environmentProvider;
            _logger = logger;
            _configurationReaderDispatcher = configurationReaderDispatcher;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(
            ConsistencyCheckSession consistencyCheckSession,
            IConfigurationNode node,
            IConfigurationNode panelNode,
            IConfigurationNode rootNode)
        {
            var accountVersion = _domainContextProvider.GetDomainContext().AccountVersion;

            // The version test runs first and needs the domain context even when node is null; a
            // null node then fails the device test.
            if (!accountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version3Iteration1) ||
                node?.IsDevice(DeviceNodeName.StatusAdmin) != true)
            {
                yield break;
            }

            // Filled in the order that GetSupportedLeds returns, so the message and the fix follow
            // that order.
            var missingLedStatusGroups =
                new LinkedList<PanelLed>();
            try
            {
                var panelType = _panelQuery.GetPanelType(panelNode);
                var panelLeds =
                    panelType.FamilyData.GetSupportedLeds(accountVersion);
                for (var i = 0; i < panelLeds.Length; ++i)
                {
                    // Example: with LEDs numbered 10, 11 and 12 and StatusGroup children with
                    // SiNumber 10 and 12, only the LED numbered 11 is added to the list.
                    var statusGroupAlreadyExists =
                        node.ChildrenOf(DeviceNodeName.StatusGroup)
                            .Any(a => a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) ==
                                      panelLeds[i].SecurityItemNumber);

                    if (!statusGroupAlreadyExists)
                    {
                        missingLedStatusGroups.AddLast(panelLeds[i]);
                    }
                }
            }
            catch (Exception exception)
            {
                exception.WithLog(_logger);
                yield break;
            }

            if (missingLedStatusGroups.Count > 0)
            {
                // The message is the localized text followed, in parentheses, by the missing
                // SecurityItemNumbers joined by ", ".
                yield return new ConsistencyCheckOutputItem(
                    consistencyCheckSession,
                    ConsistencyCheckOutputItem.ItemLevel.Error,
                    $"{Localization.Message.MissingSystemStatusGroups} ({string.Join(", ", missingLedStatusGroups.Select(a => a.SecurityItemNumber))})",
                    node,
                    statusAdminNode =>
                    {
                        foreach (var panelLed in missingLedStatusGroups)
                        {
                            AddStatusGroupForLed(panelLed, statusAdminNode);
                        }
                    });
            }
        }

        /// <summary>
        /// Builds the StatusGroup for one LED under the given StatusAdmin node, then a Status child
        /// with SubNumber "1" beneath it. Each node receives its property and the before-load
        /// dispatch before it is attached. The after-load dispatch and display name updates come
        /// only once both nodes are in place, and only for visible nodes.
        /// </summary>
        private void AddStatusGroupForLed(
            PanelLed panelLed,
            IConfigurationNode statusAdminNode)
        {
            var environment = _environmentProvider.GetCurrentEnvironment();
            var accountVersion = _domainContextProvider.GetDomainContext().AccountVersion;
            var statusGroupNode = environment.NodeCreator.CreateNode(DeviceNodeName.StatusGroup);
            statusGroupNode.SetPropertyValue(DevicePropertyName.SiNumber, panelLed.SecurityItemNumber.ToString());
            _configurationReaderDispatcher.DispatchBeforeNodeLoaded(statusGroupNode, accountVersion);
            // Logs and throws if the environment holds no CAddition under the addition key. This
            // happens after the StatusGroup node is created and dispatched, but before anything is
            // attached.
            var addition = environment.GetObject(CEnvironmentClassKeys.AdditionObject) as CAddition
                           ?? throw new InvalidOperationException("Addition was not available in Environment").WithLog(_logger);

            // For a hidden LED, the group is added as a non-visible sub node instead of through
            // the addition object and the linked tree node.
            if (!panelLed.Visible)
            {
                environment.HelperClass.AddToNonVisibleSubNodes(statusAdminNode, statusGroupNode);
            }
            else
            {
                addition.AddNodes(statusAdminNode, statusAdminNode.LinkedTreeNode, statusGroupNode);
            }

            var subStatusNode = environment.NodeCreator.CreateNode(DeviceNodeName.Status);
            subStatusNode.SetPropertyValue(DevicePropertyName.SubNumber, "1");
            _configurationReaderDispatcher.DispatchBeforeNodeLoaded(subStatusNode, accountVersion);
            if (!panelLed.Visible)
            {
                environment.HelperClass.AddToNonVisibleSubNodes(statusGroupNode, subStatusNode);
            }
            else
            {
                addition.AddNodes(statusGroupNode, statusGroupNode.LinkedTreeNode, subStatusNode);
            }

            // The Status child is processed here only when both it and its group are visible.
            if (statusGroupNode.Visible)
            {
                _configurationReaderDispatcher.DispatchAfterNodeLoaded(statusGroupNode, accountVersion);
                environment.DependencyManager.UpdateDisplayNameOfNode(statusGroupNode, statusGroupNode.LinkedTreeNode);

                if (subStatusNode.Visible)
                {
                    _configurationReaderDispatcher.DispatchAfterNodeLoaded(subStatusNode, accountVersion);
                    environment.DependencyManager.UpdateDisplayNameOfNode(subStatusNode, subStatusNode.LinkedTreeNode);
                }
            }
        }
    }
}
