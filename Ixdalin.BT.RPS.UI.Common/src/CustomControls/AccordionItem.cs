/*
 * A ListViewItem that carries a header and an id, which AccordionControl binds from its member
 * paths, plus two switches. IsSelectableOnInnerClick attaches or detaches a PreviewMouseDown
 * handler, so that any mouse press inside the item, including on inner content, selects it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Ixdalin.BT.RPS.UI.Common.CustomControls
{
    public class AccordionItem : ListViewItem
    {
        public static readonly DependencyProperty HeaderProperty;

        public static readonly DependencyProperty IdProperty;

        public static readonly DependencyProperty IsExpandableProperty;

        public static readonly DependencyProperty IsSelectableOnInnerClickProperty;

        static AccordionItem()
        {
            HeaderProperty = DependencyProperty.Register("Header", typeof(string), typeof(AccordionItem));

            IdProperty = DependencyProperty.Register("Id", typeof(string), typeof(AccordionItem));

            IsExpandableProperty = DependencyProperty.Register("IsExpandable", typeof(bool), typeof(AccordionItem));

            IsSelectableOnInnerClickProperty = DependencyProperty.Register("IsSelectableOnInnerClick", typeof(bool),
                typeof(AccordionItem), new PropertyMetadata(false, IsSelectableOnInnerClickChanged));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(AccordionItem),
                new FrameworkPropertyMetadata(typeof(AccordionItem)));
        }

        public string Header
        {
            get { return (string) GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public string Id
        {
            get => (string) GetValue(IdProperty);
            set => SetValue(IdProperty, value);
        }

        public bool IsExpandable
        {
            get { return (bool) GetValue(IsExpandableProperty); }
            set { SetValue(IsExpandableProperty, value); }
        }

        public bool IsSelectableOnInnerClick
        {
            get { return (bool) GetValue(IsSelectableOnInnerClickProperty); }
            set { SetValue(IsSelectableOnInnerClickProperty, value); }
        }

        /// <summary>
        /// Runs only when the value actually changes, so setting true twice never attaches the
        /// handler twice. A sender that is not an AccordionItem is ignored.
        /// </summary>
        private static void IsSelectableOnInnerClickChanged(DependencyObject sender,
            DependencyPropertyChangedEventArgs args)
        {
            var accordionItem = sender as AccordionItem;

            if ((bool) args.NewValue)
            {
                if (accordionItem != null)
                    accordionItem.PreviewMouseDown += accordionItem.OnPreviewMouseDown;
            }
            else
            {
                if (accordionItem != null)
                    accordionItem.PreviewMouseDown -= accordionItem.OnPreviewMouseDown;
            }
        }

        /// <summary>
        /// PreviewMouseDown tunnels through the item before it reaches the clicked element. This
        /// therefore runs before inner controls handle the press, and the item is selected even
        /// when they mark the bubbling event handled.
        /// </summary>
        private void OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            IsSelected = true;
        }
    }
}
