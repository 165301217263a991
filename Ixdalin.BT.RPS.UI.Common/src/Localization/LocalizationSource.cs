/*
 * A single shared source of localized strings, read through its indexer from the Message resources
 * in the current AppCulture. It tells bindings to refresh whenever the culture changes.
 */
using System.ComponentModel;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using Message = Localization.Message;

namespace Ixdalin.BT.RPS.UI.Common.Localization
{
    public class LocalizationSource : INotifyPropertyChanged
    {
        public static readonly LocalizationSource Instance = new LocalizationSource();

        private LocalizationSource()
        {
            AppCulture.OnCultureChange += AppCultureOnOnCultureChange;
        }

        private void AppCultureOnOnCultureChange(object sender, System.Globalization.CultureInfo e)
        {
            // An empty property name signals that every property, the indexer included, has
            // changed, so all bindings read their strings again in the new culture.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }
#pragma warning disable IDE1006 // Benennungsstile
        /// <summary>
        /// ResourceManager.GetString returns null for a key it does not have.
        /// </summary>
        public string this[string key] => Message.ResourceManager.GetString(key, AppCulture.CurrentCulture);
#pragma warning restore IDE1006 // Benennungsstile

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
