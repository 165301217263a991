/*
 * Hands each node's before-load and after-load events to every injected IConfigurationReader in
 * turn; OverrideXmlRead is not dispatched here.
 */
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.Common.Domain.Configuration
{
    /// <summary>
    /// Calls the registered readers in their registration order.
    /// </summary>
    [RegisterAs(typeof(IConfigurationReaderDispatcher))]
    public class ConfigurationReaderDispatcher : IConfigurationReaderDispatcher
    {
        private readonly IConfigurationReader[] _readers;

        public ConfigurationReaderDispatcher(IEnumerable<IConfigurationReader> readers)
        {
            // A null sequence yields an empty array, so both dispatch methods do nothing; the
            // array is copied once, so readers added to the sequence later are not called.
            _readers = readers?.ToArray() ?? new IConfigurationReader[0];
        }

        public void DispatchBeforeNodeLoaded(IConfigurationNode node, AccountVersion accountVersion)
        {
            foreach (var reader in _readers)
            {
                // An exception from a reader ends the loop, so later readers miss this node.
                reader.BeforeNodeLoaded(node, accountVersion);
            }
        }

        public void DispatchAfterNodeLoaded(IConfigurationNode node, AccountVersion accountVersion)
        {
            foreach (var reader in _readers)
            {
                reader.AfterNodeLoaded(node, accountVersion);
            }
        }
    }
}
