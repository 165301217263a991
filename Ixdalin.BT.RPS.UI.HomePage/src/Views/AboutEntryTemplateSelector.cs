/*
 * Returns the "AboutEntryTemplate" data template from the container's resources for AboutEntry
 * items, and null for any other item or a container that is not a FrameworkElement.
 */
using System.Windows;
using System.Windows.Controls;
using Ixdalin.BT.RPS.Domain;

namespace Ixdalin.BT.RPS.UI.HomePage.Views
{
    public class AboutEntryTemplateSelector : DataTemplateSelector
    {

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is not AboutEntry)
            {
                return null;
            }

            FrameworkElement element = container as FrameworkElement;
            if (element == null)
            {
                return null;
            }

            // The template is looked up on every call with no caching; a missing resource yields
            // null.
            return element.TryFindResource("AboutEntryTemplate") as DataTemplate;
        }
    }

}
