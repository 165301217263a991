/*
 * Multi-value converter that takes an ItemsControl and a popup result, finds the PopupButton item
 * carrying that result, and returns the first visual child of the item's generated container. A
 * single shared instance is exposed, and the markup extension hands that instance to XAML so
 * markup can use it without declaring a resource.
 */
namespace Ixdalin.BT.RPS.UI.Common.Converters
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Markup;
    using System.Windows.Media;
    using Popup;

    public class FindPopupButtonFromItemsControlContainerConverter : IMultiValueConverter
    {
        public static readonly FindPopupButtonFromItemsControlContainerConverter Instance =
            new FindPopupButtonFromItemsControlContainerConverter();

        private FindPopupButtonFromItemsControlContainerConverter()
        {
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            PopupDialog.Result result;

            // Expects the ItemsControl first and the result second; any other input yields
            // UnsetValue, so the binding falls back to its fallback value.
            if (values?.Length >= 2 && values[0] is ItemsControl itemsControl && values[1] is PopupDialog.Result resultValue)
            {
                result = resultValue;
            }
            else
            {
                return DependencyProperty.UnsetValue;
            }

            // The first button with a matching result wins if several share it; with no match,
            // currentItem stays null.
            var currentItem = itemsControl.ItemContainerGenerator.Items
                .FirstOrDefault(e => e is PopupButton popupButton && popupButton.Result == result);

            var container = itemsControl.ItemContainerGenerator.ContainerFromItem(currentItem);

            // The container is null when the generator has not created one for the item, and the
            // converter then returns UnsetValue.
            if (container != null)
            {
                // Takes the container's first visual child, so what comes back depends on the
                // container's template.
                return VisualTreeHelper.GetChild(container, 0);
            }

            return DependencyProperty.UnsetValue;
        }

        object[] IMultiValueConverter.ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class FindPopupButtonFromItemsControlContainerConverterExtension : MarkupExtension
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return FindPopupButtonFromItemsControlContainerConverter.Instance;
        }
    }
}
