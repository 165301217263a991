/*
 * Attached properties that make the header of a GridView-based ListView clickable for sorting.
 * Setting either Command or Sortable on the list hooks ColumnHeaderClick to button clicks bubbling
 * up from the headers. The handler reads the column's PropertyName and either passes it to the
 * command or, when no command is set and Sortable is true, calls ApplySort on the list's Items
 * view. ApplySort toggles or replaces the last sort description and swaps header content
 * templates, looked up by resource key, using the private SortedColumnHeader property to remember
 * which header to reset.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Ixdalin.BT.RPS.UI.Common
{
    /// <summary>
    /// Provides an attached property for adding sorting functionality to a GridViewColumnHeader.
    /// </summary>
    public class GridViewSortable
    {
        /// <summary>
        /// Going from null to a command adds the click handler, and going back to null removes it;
        /// swapping one command for another leaves the handler as it is.
        /// </summary>
        public static readonly DependencyProperty CommandProperty = DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(GridViewSortable), new UIPropertyMetadata(null, (dependencyObject, propertyChangedEventArgs) =>
        {
            ItemsControl listView = dependencyObject as ItemsControl;

            // When Sortable is already true, the Sortable callback has already attached the
            // handler, so returning here keeps it from being added twice or removed while sorting
            // still needs it.
            if (listView == null || GetSortable(listView))
            {
                return;
            }

            if (propertyChangedEventArgs.OldValue != null && propertyChangedEventArgs.NewValue == null)
            {
                listView.RemoveHandler(ButtonBase.ClickEvent, new RoutedEventHandler(ColumnHeaderClick));
            }

            if (propertyChangedEventArgs.OldValue == null && propertyChangedEventArgs.NewValue != null)
            {
                listView.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(ColumnHeaderClick));
            }
        }));

        /// <summary>
        /// Only a ListView qualifies here, while Command accepts any ItemsControl; the
        /// false-to-true and true-to-false transitions add and remove the same handler.
        /// </summary>
        public static readonly DependencyProperty SortableProperty = DependencyProperty.RegisterAttached("Sortable", typeof(bool), typeof(GridViewSortable), new UIPropertyMetadata(false, (dependencyObject, propertyChangedEventArgs) =>
        {
            ListView listView = dependencyObject as ListView;

            // Mirrors the check in the Command callback: with a command set, that property owns
            // the handler and this callback leaves it untouched.
            if (listView == null || GetCommand(listView) != null)
            {
                return;
            }

            bool oldValue = (bool)propertyChangedEventArgs.OldValue;
            bool newValue = (bool)propertyChangedEventArgs.NewValue;

            if (oldValue && !newValue)
            {
                listView.RemoveHandler(ButtonBase.ClickEvent, new RoutedEventHandler(ColumnHeaderClick));
            }

            if (!oldValue && newValue)
            {
                listView.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(ColumnHeaderClick));
            }
        }));

        /// <summary>
        /// Set on each GridViewColumn, not on the list; clicks on a column whose name is null or
        /// whitespace are ignored.
        /// </summary>
        public static readonly DependencyProperty PropertyNameProperty = DependencyProperty.RegisterAttached("PropertyName", typeof(string), typeof(GridViewSortable), new UIPropertyMetadata(null));

        /// <summary>
        /// The three template properties hold resource keys, not templates; they are set on the
        /// ListView and resolved with FindResource from the clicked header.
        /// </summary>
        public static readonly DependencyProperty ColumnHeaderUnsortedTemplateProperty = DependencyProperty.RegisterAttached("ColumnHeaderUnsortedTemplate", typeof(string), typeof(GridViewSortable), new UIPropertyMetadata(null));

        public static readonly DependencyProperty ColumnHeaderAscendingTemplateProperty = DependencyProperty.RegisterAttached("ColumnHeaderAscendingTemplate", typeof(string), typeof(GridViewSortable), new UIPropertyMetadata(null));

        public static readonly DependencyProperty ColumnHeaderDescendingTemplateProperty = DependencyProperty.RegisterAttached("ColumnHeaderDescendingTemplate", typeof(string), typeof(GridViewSortable), new UIPropertyMetadata(null));

        /// <summary>
        /// Remembers, per ListView, the header that last received a sorted template, so the next
        /// sort can restore its unsorted template.
        /// </summary>
        private static readonly DependencyProperty SortedColumnHeaderProperty = DependencyProperty.RegisterAttached("SortedColumnHeader", typeof(GridViewColumnHeader), typeof(GridViewSortable), new UIPropertyMetadata(null));

        public static ICommand GetCommand(DependencyObject dependencyObject)
        {
            return (ICommand)dependencyObject.GetValue(CommandProperty);
        }

        public static void SetCommand(DependencyObject dependencyObject, ICommand value)
        {
            dependencyObject.SetValue(CommandProperty, value);
        }

        public static bool GetSortable(DependencyObject dependencyObject)
        {
            return (bool)dependencyObject.GetValue(SortableProperty);
        }

        public static void SetSortable(DependencyObject dependencyObject, bool value)
        {
            dependencyObject.SetValue(SortableProperty, value);
        }

        public static string GetPropertyName(DependencyObject dependencyObject)
        {
            return (string)dependencyObject.GetValue(PropertyNameProperty);
        }

        public static void SetPropertyName(DependencyObject dependencyObject, string value)
        {
            dependencyObject.SetValue(PropertyNameProperty, value);
        }

        public static string GetColumnHeaderUnsortedTemplate(DependencyObject dependencyObject)
        {
            return (string)dependencyObject.GetValue(ColumnHeaderUnsortedTemplateProperty);
        }

        public static void SetColumnHeaderUnsortedTemplate(DependencyObject dependencyObject, string value)
        {
            dependencyObject.SetValue(ColumnHeaderUnsortedTemplateProperty, value);
        }

        public static string GetColumnHeaderAscendingTemplate(DependencyObject dependencyObject)
        {
            return (string)dependencyObject.GetValue(ColumnHeaderAscendingTemplateProperty);
        }

        public static void SetColumnHeaderAscendingTemplate(DependencyObject dependencyObject, string value)
        {
            dependencyObject.SetValue(ColumnHeaderAscendingTemplateProperty, value);
        }

        public static string GetColumnHeaderDescendingTemplate(DependencyObject dependencyObject)
        {
            return (string)dependencyObject.GetValue(ColumnHeaderDescendingTemplateProperty);
        }

        public static void SetColumnHeaderDescendingTemplate(DependencyObject dependencyObject, string value)
        {
            dependencyObject.SetValue(ColumnHeaderDescendingTemplateProperty, value);
        }

        private static GridViewColumnHeader GetSortedColumnHeader(DependencyObject dependencyObject)
        {
            return (GridViewColumnHeader)dependencyObject.GetValue(SortedColumnHeaderProperty);
        }

        private static void SetSortedColumnHeader(DependencyObject dependencyObject, GridViewColumnHeader value)
        {
            dependencyObject.SetValue(SortedColumnHeaderProperty, value);
        }

        /// <summary>
        /// Click event handler for the GridViewColumnHeader.
        /// </summary>
        /// <remarks>
        /// If a Command is specified, it will supercede sorting within the app.
        /// </remarks>
        private static void ColumnHeaderClick(object sender, RoutedEventArgs routedEventArgs)
        {
            // The handler sits on the list, so OriginalSource is checked in order to react only to
            // clicks on a header; a header with no Column is skipped.
            GridViewColumnHeader columnHeader = routedEventArgs.OriginalSource as GridViewColumnHeader;

            if (columnHeader == null || columnHeader.Column == null)
            {
                return;
            }

            string propertyName = GetPropertyName(columnHeader.Column);

            if (string.IsNullOrWhiteSpace(propertyName))
            {
                return;
            }

            // The command and the sort settings live on the ListView, which is found by walking up
            // the visual tree from the header.
            ListView listView = GetAncestor<ListView>(columnHeader);

            if (listView == null)
            {
                return;
            }

            ICommand sortCommand = GetCommand(listView);

            // A command takes precedence: it receives the property name and the view is not sorted
            // here, even if Sortable is also true.
            if (sortCommand != null)
            {
                if (sortCommand.CanExecute(propertyName))
                {
                    sortCommand.Execute(propertyName);
                }
            }
            else if (GetSortable(listView))
            {
                // Sorts the list's Items collection view in place.
                ApplySort(listView.Items, propertyName, listView, columnHeader);
            }
        }

        /// <summary>
        /// Returns the closes ancestor of a DependencyObject.
        /// </summary>
        public static T GetAncestor<T>(DependencyObject dependencyObject) where T : DependencyObject
        {
            // The search begins at the parent, so the object itself is never returned even if it
            // is a T.
            DependencyObject target = VisualTreeHelper.GetParent(dependencyObject);

            while (target != null && !(target is T))
            {
                target = VisualTreeHelper.GetParent(target);
            }

            // Null when the root is reached without a match.
            return target == null ? default(T) : (T)target;
        }

        /// <summary>
        /// Applies a sort on the view (collection) using the property name and then on the GridViewColumnHeader.
        /// </summary>
        private static void ApplySort(ICollectionView view, string propertyName, ListView listView, GridViewColumnHeader sortedColumnHeader)
        {
            // Ascending unless the property that is already sorted last is clicked again.
            ListSortDirection sortDirection = ListSortDirection.Ascending;

            if (view.SortDescriptions.Count > 0)
            {
                // Only the last description is compared and replaced, so earlier descriptions stay
                // in place as higher-priority keys. Example: with Name ascending, clicking Name
                // gives Name descending; clicking Age then removes Name and adds Age ascending.
                SortDescription currentSort = view.SortDescriptions.Last();

                if (currentSort.PropertyName == propertyName)
                {
                    sortDirection = currentSort.Direction == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
                }

                view.SortDescriptions.RemoveAt(view.SortDescriptions.Count - 1);

                // The previous header is reset only when an unsorted key is set; this also happens
                // when the same header is clicked again, and that header then gets its new
                // template just below.
                GridViewColumnHeader currentSortedColumnHeader = GetSortedColumnHeader(listView);
                string currentHeaderUnSortedTemplate = GetColumnHeaderUnsortedTemplate(listView);

                if (currentSortedColumnHeader != null && !string.IsNullOrWhiteSpace(currentHeaderUnSortedTemplate))
                {
                    // FindResource throws if the key is not found, and a resource that is not a
                    // DataTemplate yields a null template.
                    currentSortedColumnHeader.ContentTemplate = sortedColumnHeader.FindResource(currentHeaderUnSortedTemplate) as DataTemplate;
                }
            }

            if (!string.IsNullOrEmpty(propertyName))
            {
                view.SortDescriptions.Add(new SortDescription(propertyName, sortDirection));

                string newColumnHeaderAscendingTemplate = GetColumnHeaderAscendingTemplate(listView);
                string newColumnHeaderDescendingTemplate = GetColumnHeaderDescendingTemplate(listView);

                // Both keys must be set, otherwise the clicked header keeps its current template.
                if (!string.IsNullOrWhiteSpace(newColumnHeaderAscendingTemplate) && !string.IsNullOrWhiteSpace(newColumnHeaderDescendingTemplate))
                {
                    sortedColumnHeader.ContentTemplate = sortedColumnHeader.FindResource(sortDirection == ListSortDirection.Ascending ? newColumnHeaderAscendingTemplate : newColumnHeaderDescendingTemplate) as DataTemplate;
                }

                // Recorded even when no templates were applied, so a later unsorted key can still
                // reset this header.
                SetSortedColumnHeader(listView, sortedColumnHeader);
            }
        }
    }
}
