/*
 * Exposes localized resource strings through one shared indexer instance, and tells bindings to
 * refresh whenever the application culture changes.
 */
using System.ComponentModel;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using Localization;

namespace Ixdalin.BT.RPS.UI.Theme.Localization
{
    public class LocalizationSource : INotifyPropertyChanged
    {
        public static readonly LocalizationSource Instance = new LocalizationSource();

        private LocalizationSource()
        {
            AppCulture.OnCultureChange += AppCultureOnOnCultureChange;
        }

        private void AppCultureOnOnCultureChange(object? sender, System.Globalization.CultureInfo e)
        {
            // An empty property name signals that every property, including the indexer, changed,
            // so bound lookups re-read their strings in the new culture.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        public string this[string key] => Message.ResourceManager.GetString(key, AppCulture.CurrentCulture)!;
    }
}
