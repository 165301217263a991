/*
 * Gathers the option sets from every IOptionSetData source into one ordered list and an alias
 * index, and then answers lookups by alias. The constructor flattens the sources in order and
 * hands each set to Add. Add appends the set and registers each of its aliases, so an alias used
 * by two sets aborts construction with an InvalidOperationException. The indexer returns null for
 * an unknown alias instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRATEZA.PanelConfig.Common.Domain
{
    /// <summary>
    /// Option Set Provider
    /// </summary>
    ///  <inheritdoc cref="IOptionSetProvider" />
    public class OptionSetProvider : IOptionSetProvider
    {
        ///  <inheritdoc/>
        public IReadOnlyList<OptionSet> Items => _items;

        ///  <inheritdoc/>
        public OptionSet this[string alias]
        {
            get
            {
                // Dictionary.TryGetValue throws ArgumentNullException for a null alias; only
                // missing keys map to null.
                if (!_optionSetByAlias.TryGetValue(alias, out var optionSet))
                    return null;

                return optionSet;
            }
        }

        private readonly List<OptionSet> _items = new List<OptionSet>();
        private readonly Dictionary<string, OptionSet> _optionSetByAlias = new Dictionary<string, OptionSet>();

        public OptionSetProvider(IEnumerable<IOptionSetData> data)
        {
            foreach (var optionSet in data.SelectMany(item => item.Items))
            {
                Add(optionSet);
            }
        }

        private void Add(OptionSet optionSet)
        {
            _items.Add(optionSet);
            foreach (var alias in optionSet.Aliases)
            {
                if (_optionSetByAlias.ContainsKey(alias))
                    throw new InvalidOperationException(
                        $"Duplicate alias `{alias}` for {nameof(IOptionSetProvider)}");
                _optionSetByAlias.Add(alias, optionSet);
            }
        }
    }
}
