/*
 * Chooses an item style for about entries by resource key, caching each looked-up style per key
 * for the life of this selector.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Ixdalin.BT.RPS.Domain;

namespace Ixdalin.BT.RPS.UI.HomePage.Views
{
    /// <summary>
    /// Selects a style for an AboutEntry based on IsExpandable property.
    /// </summary>
    public class AboutEntryStyleSelector : StyleSelector
    {
        private readonly Dictionary<string, Style> _cache = new Dictionary<string, Style>();

        private const string DefaultStyleKey = "AccordionItemStyle";
        private const string ExpandableStylePrefix = "Expandable";
        private const string HeaderedStylePrefix = "Headered";

        public override Style SelectStyle(object item, DependencyObject container)
        {
            AboutEntry entry = item as AboutEntry;

            // An expandable AboutEntry gives "ExpandableAccordionItemStyle"; any other item,
            // including null or a non-AboutEntry, gives "HeaderedAccordionItemStyle".
            string selectedStyleKey = (entry is not null && entry.IsExpandable ? ExpandableStylePrefix : HeaderedStylePrefix) + DefaultStyleKey;

            if (_cache.TryGetValue(selectedStyleKey, out var cachedStyle))
            {
                return cachedStyle;
            }

            // Without a FrameworkElement there is nowhere to look up resources, so null is
            // returned and nothing is cached.
            if (container is not FrameworkElement element)
            {
                return null;
            }

            Style foundStyle = element.TryFindResource(selectedStyleKey) as Style;
            // A failed lookup caches null as well, so later calls for that key return null without
            // searching again.
            _cache[selectedStyleKey] = foundStyle;
            return foundStyle;
        }
    }

}
