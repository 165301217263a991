/*
 * A grid in which the row holding the selected AccordionItem takes all remaining space, one star,
 * and the rows of unselected items shrink back to Auto. It hooks the Selected and Unselected
 * routed events of AccordionItem children; other children are ignored.
 */
using System.Windows;
using System.Windows.Controls;

namespace Ixdalin.BT.RPS.UI.Common.CustomControls
{
    public class AccordionPanel : CustomGrid
    {
        public AccordionPanel()
        {
            DefaultLength = GridLength.Auto;
        }

        protected override void HandleChildEventsSubscription(DependencyObject child, bool subscribe)
        {
            if (!(child is AccordionItem accordionItem))
                return;

            if (subscribe)
            {
                accordionItem.Selected += OnItemSelected;
                accordionItem.Unselected += OnItemUnselected;
            }
            else
            {
                accordionItem.Selected -= OnItemSelected;
                accordionItem.Unselected -= OnItemUnselected;
            }
        }

        private void OnItemUnselected(object sender, RoutedEventArgs e)
        {
            AdjustRowHeight(sender, GridLength.Auto);
        }

        private void OnItemSelected(object sender, RoutedEventArgs e)
        {
            AdjustRowHeight(sender, new GridLength(1, GridUnitType.Star));
        }

        /// <summary>
        /// Reads the child's Grid.Row, which is 0 when unset, and sets that row's height.
        /// RowDefinitions must already contain that row.
        /// </summary>
        private void AdjustRowHeight(object child, GridLength height)
        {
            if (!(child is AccordionItem))
                return;

            var value = (child as AccordionItem)?.GetValue(Grid.RowProperty);
            if (!(value is int)) 
                return;
            var row = (int) value;
            RowDefinitions[row].Height = height;
        }
    }
}
