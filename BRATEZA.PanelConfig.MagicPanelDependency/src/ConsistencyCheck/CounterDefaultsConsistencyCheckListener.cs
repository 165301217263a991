/*
 * Checks that a counter-admin device node contains a fixed set of default counters and one default
 * sum counter, and reports a single error item that lists the SI numbers that are absent or set up
 * differently. The check runs only when the domain's account version is Version2 or later. The
 * default nodes are built lazily from the current environment's node creator and kept in two
 * cached arrays guarded by one lock. An environment change clears both caches, so the next read
 * rebuilds them. The error item carries a correction action that adds missing counters through the
 * environment's addition object, and either rewrites an existing sum counter's counter list or
 * adds a new sum counter.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.Collections;
using Ixdalin.ST.RPS.CrossCutting.DI;
using System;
using System.Collections.Generic;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using static BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.ConsistencyCheckOutputItem;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using Localization;

namespace  BRATEZA.PanelConfig.MagicPanelDependency.ConsistencyCheck
{
    using Ixdalin.BT.RPS.Domain.Extension;

    [RegisterAs(typeof(IConsistencyCheckListener))]
    internal class CounterDefaultsConsistencyCheckListener : IConsistencyCheckListener
    {
        /// <summary>
        /// Shared by the property getters, the environment-change handler and the correction
        /// action, so a cache reset cannot interleave with a rebuild. Monitor locks are reentrant,
        /// so the correction action can take this lock and then read the properties, which take it
        /// again, without deadlocking.
        /// </summary>
        private readonly object _syncRoot = new object();

        private readonly IEnvironmentProvider _environmentProvider;

        private readonly IDomainContextProvider _domainContextProvider;

        /// <summary>
        /// Cache of the four default Counter nodes (SI numbers 1 to 4). It is null until first read
        /// and again after an environment change.
        /// </summary>
        private IConfigurationNode[] _defaultCounters;

        /// <summary>
        /// Cache of the default Devcounter nodes; it holds only SI number 5, whose Counter values
        /// are "2" and "4".
        /// </summary>
        private IConfigurationNode[] _defaultSumCounters;

        /// <summary>
        /// Callers always read through these properties rather than the fields, so the lazy build
        /// happens under the lock.
        /// </summary>
        private IConfigurationNode[] DefaultCounters
        {
            get
            {
                lock (_syncRoot)
                {
                    return GetDefaultCounters();
                }
            }
        }

        private IConfigurationNode[] DefaultSumCounters
        {
            get
            {
                lock (_syncRoot)
                {
                    return GetDefaultSumCounters();
                }
            }
        }

        /// <summary>
        /// Properties merged into every default counter in GetDefaultCounters. None of these keys
        /// appears in the per-counter dictionaries; a key present in both would make ToDictionary
        /// throw ArgumentException.
        /// </summary>
        private readonly Dictionary<DevicePropertyName, string> _baseCounterProperties
            = new Dictionary<DevicePropertyName, string>
            {
                {DevicePropertyName.Condition, "EQ"},
                {DevicePropertyName.Subject, "MP_SI_ANY"},
                {DevicePropertyName.SubjectNumber, "*"},
                {DevicePropertyName.SubjectSubNumber, "*"},
                {DevicePropertyName.IsRemote, "ST_NO"},
            };

        public CounterDefaultsConsistencyCheckListener(
            IEnvironmentProvider environmentProvider,
            IDomainContextProvider domainContextProvider)
        {
            _environmentProvider = environmentProvider;
            _domainContextProvider = domainContextProvider;
            // Nulling both caches makes the next getter rebuild the nodes with the new
            // environment's node creator instead of keeping nodes from the old one.
            _environmentProvider.EnvironmentChanged += (_, __) =>
            {
                // cache reset needed
                lock(_syncRoot)
                {
                    _defaultCounters = _defaultSumCounters = null;
                }
            };
        }

        /// <summary>
        /// Returns either no items or exactly one error item for the given node; the session is
        /// passed through to the item, and panelNode and rootNode are not read.
        /// </summary>
        public IEnumerable<ConsistencyCheckOutputItem> Perform(
            ConsistencyCheckSession consistencyCheckSession,
            IConfigurationNode node,
            IConfigurationNode panelNode,
            IConfigurationNode rootNode)
        {
            // A null node fails the null-conditional test because null == true is false, so a null
            // node yields an empty result rather than an exception.
            if (!_domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version2)
                && node?.IsDevice(DeviceNodeName.CounterAdmin) == true)
            {
                var missingCounterSiNumbers = new LinkedList<int>();
                var missingSumCounterSiNumbers = new LinkedList<int>();

                // A default counter counts as present when any indexed Counter child has the same
                // SI number; the label, state and other properties are not compared. For example,
                // children with SI numbers 1, 2 and 4 leave only 3 in the missing list.
                foreach (var defaultCounter in DefaultCounters)
                {
                    var defaultCounterSiNumber =
                        defaultCounter.GetPropertyValueAsInteger(DevicePropertyName.SiNumber);
                    var isPresent = node.ChildrenOf(DeviceNodeName.Counter)
                                        .Any(a => a.HasIndex &&
                                                  a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) ==
                                                  defaultCounterSiNumber);
                    if (!isPresent)
                    {
                        missingCounterSiNumbers.AddLast(defaultCounterSiNumber);
                    }
                }

                foreach (var defaultSumCounter in DefaultSumCounters)
                {
                    var defaultSumCounterSiNumber =
                        defaultSumCounter.GetPropertyValueAsInteger(DevicePropertyName.SiNumber);
                    // Takes the first indexed Devcounter child with the same SI number, drops its
                    // blank Counter values and compares the rest with the default list using
                    // IsEquivalentTo. If there is no such child the chain yields null, and null !=
                    // true, so a missing sum counter and a mismatched one both end up in the list.
                    var isSumCounterPlausible =
                        node.ChildrenOf(DeviceNodeName.Devcounter)
                            .FirstOrDefault(a => a.HasIndex &&
                                                 a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) ==
                                                 defaultSumCounterSiNumber)
                            ?.GetMultiplePropertyValues(DevicePropertyName.Counter)
                            .WithoutEmptyOrWhiteSpace()
                            .IsEquivalentTo(defaultSumCounter.GetMultiplePropertyValues(DevicePropertyName.Counter));
                    if (isSumCounterPlausible != true)
                    {
                        missingSumCounterSiNumbers.AddLast(defaultSumCounterSiNumber);
                    }
                }

                // Both lists go into one message, counters first, joined by commas; a missing
                // counter 3 and a wrong sum counter 5 give "3,5".
                if (missingCounterSiNumbers.First != null || missingSumCounterSiNumbers.First != null)
                {
                    return new[]
                    {
                        new ConsistencyCheckOutputItem(
                            consistencyCheckSession,
                            ItemLevel.Error,
                            string.Format(
                                Message.CountersXAreMissingOrHaveIncorrectConfiguration,
                                $"{string.Join(",", missingCounterSiNumbers.Concat(missingSumCounterSiNumbers))}"),
                            node,
                            _ =>
                            {
                                // The action reuses the node and the lists captured by this check,
                                // so it corrects what was found at check time, not the node's
                                // state when the action runs.
                                lock (_syncRoot)
                                {
                                    CorrectDefaultCounters(node,
                                        missingCounterSiNumbers.ToArray(),
                                        missingSumCounterSiNumbers.ToArray());
                                }
                            }),
                    };
                }
            }

            return Enumerable.Empty<ConsistencyCheckOutputItem>();
        }

        private void CorrectDefaultCounters(IConfigurationNode node, int[] missingCounterSiNumbers, int[] missingSumCounterSiNumbers)
        {
            // The direct cast throws InvalidCastException if the environment holds a different
            // type under this key.
            var additionObject = (CAddition)_environmentProvider
                                            .GetCurrentEnvironment()
                                            .GetObject(CEnvironmentClassKeys.AdditionObject);
            // Each default counter whose SI number is in the list is wrapped in a new
            // CTreeNodeCounter built from the cached default node. Nodes are added in the order of
            // the default array, not the order of the missing list.
            if (missingCounterSiNumbers.Length > 0)
            {
                foreach (var defaultCounter in DefaultCounters)
                {
                    if(missingCounterSiNumbers.Contains(
                        defaultCounter.GetPropertyValueAsInteger(DevicePropertyName.SiNumber)))
                    {
                        additionObject.AddNodes(
                            node,
                            node.LinkedTreeNode,
                            new CTreeNodeCounter(defaultCounter, false, false));
                    }
                }
            }
            if (missingSumCounterSiNumbers.Length > 0)
            {
                foreach (var defaultSumCounter in DefaultSumCounters)
                {
                    var sumCounterSiNumber = defaultSumCounter.GetPropertyValueAsInteger(DevicePropertyName.SiNumber);
                    if (missingSumCounterSiNumbers.Contains(sumCounterSiNumber))
                    {
                        // Unlike the check in Perform, this lookup does not filter on HasIndex, so
                        // any Devcounter child with the SI number, indexed or not, is updated in
                        // place instead of gaining a sibling.
                        var inDomainDevcounter =
                            node.ChildrenOf(DeviceNodeName.Devcounter)
                                .FirstOrDefault(a => a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) ==
                                                     sumCounterSiNumber);
                        if (inDomainDevcounter != null)
                        {
                            inDomainDevcounter.SetMultiplePropertyValues(DevicePropertyName.Counter, defaultSumCounter.GetMultiplePropertyValues(DevicePropertyName.Counter));
                        }
                        else
                        {
                            // A new sum counter node is created from the default and explicitly
                            // given the default's counter list before it is added under the node.
                            var cTreeNodeCounter = new CTreeNodeCounter(defaultSumCounter, false, false);
                            cTreeNodeCounter.SetMultiplePropertyValues(DevicePropertyName.Counter, defaultSumCounter.GetMultiplePropertyValues(DevicePropertyName.Counter));
                            additionObject.AddNodes(node, node.LinkedTreeNode, cTreeNodeCounter);
                        }
                    }
                }
            } 
        }

        /// <summary>
        /// Reads and writes the cache field without locking, so callers must hold the lock. Each
        /// counter combines its own SI number, label and state with the base properties.
        /// </summary>
        private IConfigurationNode[] GetDefaultCounters()
        {
            if (_defaultCounters != null) {return _defaultCounters;}

            var nodeCreator = _environmentProvider.GetCurrentEnvironment().NodeCreator;
            return (_defaultCounters = new[]
            {
                nodeCreator
                    .CreateNode(DeviceNodeName.Counter)
                    .WithProperties(
                        new Dictionary<DevicePropertyName, string>
                            {
                                {DevicePropertyName.SiNumber, "1"},
                                {DevicePropertyName.Label, Message.CounterFire},
                                {DevicePropertyName.Cstate, "MP_ET_FIRE"}
                            }
                            .Concat(_baseCounterProperties)
                            .ToDictionary(a=>a.Key, a=>a.Value)),
                nodeCreator
                    .CreateNode(DeviceNodeName.Counter)
                    .WithProperties(
                        new Dictionary<DevicePropertyName, string>
                            {
                                {DevicePropertyName.SiNumber, "2"},
                                {DevicePropertyName.Label, Message.CounterTrouble},
                                {DevicePropertyName.Cstate, "MP_ET_TROUBLE"}
                            }
                            .Concat(_baseCounterProperties)
                            .ToDictionary(a=>a.Key, a=>a.Value)),
                nodeCreator
                    .CreateNode(DeviceNodeName.Counter)
                    .WithProperties(
                        new Dictionary<DevicePropertyName, string>
                            {
                                {DevicePropertyName.SiNumber, "3"},
                                {DevicePropertyName.Label, Message.CounterSupervision},
                                {DevicePropertyName.Cstate, "MP_ET_SUPERVISORY"}
                            }
                            .Concat(_baseCounterProperties)
                            .ToDictionary(a=>a.Key, a=>a.Value)),
                nodeCreator
                    .CreateNode(DeviceNodeName.Counter)
                    .WithProperties(
                        new Dictionary<DevicePropertyName, string>
                            {
                                {DevicePropertyName.SiNumber, "4"},
                                {DevicePropertyName.Label, Message.CounterPowerFail},
                                {DevicePropertyName.Cstate, "MP_ET_POWERFAIL"}
                            }
                            .Concat(_baseCounterProperties)
                            .ToDictionary(a=>a.Key, a=>a.Value)),
            });
        }

        /// <summary>
        /// Builds the single Devcounter with SI number 5, whose Counter property lists SI numbers 2
        /// and 4. It has no base properties, unlike the counters, and the caller must hold the
        /// lock.
        /// </summary>
        private IConfigurationNode[] GetDefaultSumCounters()
        {
            if (_defaultSumCounters != null) {return _defaultSumCounters;}

            var nodeCreator = _environmentProvider.GetCurrentEnvironment().NodeCreator;
            return (_defaultSumCounters = new[]
            {
                nodeCreator
                    .CreateNode(DeviceNodeName.Devcounter)
                    .WithProperties(new Dictionary<DevicePropertyName, string>
                    {
                        {DevicePropertyName.SiNumber, "5"},
                        {DevicePropertyName.Label, Message.AllTroubles},
                    })
                    .WithPropertyMultiple(DevicePropertyName.Counter, new[] { "2", "4" }),
            });
        }
    }
}
