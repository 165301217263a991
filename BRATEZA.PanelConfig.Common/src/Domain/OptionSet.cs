using Ixdalin.BT.RPS.Domain;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using System.Collections.Generic;
using System.Linq;

namespace BRATEZA.PanelConfig.Common.Domain;

/// <summary>
/// This class contains the data for xml generation of option set data for device properties.
/// You need an OptionSet for every type of property. The data is stored in so called OptionSetDataHolder.
/// An OptionSet has one or more alias names for the element.
/// An OptionSet can consists of one or more OptionSetItems.
/// The item can have following fields:
/// - key is the base property value that must be unique for a given alias
/// - textOverride is a text that is not consider in the translation data file
/// - translationKey is independent from the key and used for translation purposes.
/// </summary>
public class OptionSet
{
    /// <summary>
    /// the alias parameter is used for legacy generation of the SplitterData.ini.
    /// The items are converted to comma separated lists: keys 1,2,3 and corresponding texts aA,bB,cC
    /// => 1,2,3;aA,bB,cC
    /// To convert the property keys to i18n keys the index must match.
    /// </summary>
    public string[] Aliases { get; }

    public IReadOnlyList<OptionSetItem> Items => _items;

    readonly List<OptionSetItem> _items = [];

    private OptionSet(string[] aliases)
    {
        this.Aliases = aliases;
    }

    internal OptionSet(string[] aliases, IEnumerable<OptionSetItem> items) : this(aliases)
    {
        AddRange(items);
    }

    internal OptionSet(string[] aliases, IEnumerable<string> items) : this(aliases)
    {
        AddRange(items.Select(item => new OptionSetItem(item)));
    }

    OptionSet AddRange(IEnumerable<OptionSetItem> items)
    {
        _items.AddRange(items);
        return this;
    }

    /// <summary>
    /// Builds "keys;texts", for example "1,2;aA,bB". Keys and texts share one order, so index i of
    /// each belongs together.
    /// </summary>
    public string ToLegacyEnum(ITranslation translation, ISiTypeTranslator siTypeTranslator)
    {
        // order by descending because this felt like a natural sorting, when the last items is 
        // the default (needed for e.g. SI properties as they are translated after the enums by the android client)
        var sortedItems = _items.OrderByDescending(item => item.GetPriority()).ToArray();
        var keys = new string[sortedItems.Length];
        var texts = new string[sortedItems.Length];

        for (var index = 0; index < sortedItems.Length; index++)
        {
            keys[index] = sortedItems[index].Key;
            // Commas and semicolons inside a text are replaced with '-' so they cannot break the
            // list or section separators.
            texts[index] = sortedItems[index].GetText(translation, siTypeTranslator).Replace(',', '-').Replace(';', '-');
        }

        // Keys are not escaped, so a key that contains ',' or ';' would shift the pairing.
        return string.Join(",", keys) + ";" + string.Join(",", texts);
    }
}
