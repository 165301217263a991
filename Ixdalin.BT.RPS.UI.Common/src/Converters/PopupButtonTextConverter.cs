/*
 * Looks up a localized button caption for a popup result in the Message resources.
 */
namespace Ixdalin.BT.RPS.UI.Common.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using global::Localization;
    using Popup;

    public class PopupButtonTextConverter : IValueConverter
    {
        private const string ResourceKeySuffix = "Button";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is PopupDialog.Result result)
            {
                // The key is the enum member name followed by "Button", so Close gives
                // CloseButton; GetString returns null when no resource has that key.
                var resourceKey = result + ResourceKeySuffix;

                return Message.ResourceManager.GetString(resourceKey);
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new InvalidOperationException();
        }
    }
}
