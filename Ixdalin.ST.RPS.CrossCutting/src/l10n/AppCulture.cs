/*
 * Exposes the application's UI culture as a static property. Its setter applies the culture to the
 * process defaults and to the calling thread, then raises OnCultureChange with a null sender and
 * the new culture.
 */
using System;
using System.Globalization;
using System.Threading;

namespace Ixdalin.ST.RPS.CrossCutting.l10n
{
    public sealed class AppCulture
    {
        public static event EventHandler<CultureInfo> OnCultureChange;
        public static CultureInfo CurrentCulture
        {
            get => CultureInfo.CurrentUICulture;
            set
            {
                CultureInfo.CurrentUICulture = value;

                // The default culture also reaches threads that have not set their own UI culture.
                CultureInfo.DefaultThreadCurrentUICulture = value;
                Thread.CurrentThread.CurrentUICulture = value;

                // forcing clear of current culture data
                CultureInfo.CurrentCulture.ClearCachedData();
                OnCultureChange?.Invoke(null, value);
            }
        }
    }
}
