/*
 * A Grid that stacks its children in a single column of rows (vertical) or a single row of columns
 * (horizontal). It adds a star-sized row or column for each child and sets the child's Grid.Row or
 * Grid.Column index itself. Children added before the grid has loaded are queued and placed in
 * OnLoaded, after the placeholder rows or columns from InitialItemsCount are cleared. Removing a
 * child deletes its row or column and shifts every later child back by one. A lock guards the
 * queue and the index bookkeeping, and derived classes hook per-child events through
 * HandleChildEventsSubscription.
 */
namespace Ixdalin.BT.RPS.UI.Common.CustomControls
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public class CustomGrid : Grid
    {
        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register(
                nameof(Orientation),
                typeof(Orientation),
                typeof(CustomGrid),
                new PropertyMetadata(Orientation.Vertical, InitialStructureChanged));

        /// <summary>
        /// Sets how many rows or columns exist before loading, so the grid has structure up front;
        /// OnLoaded discards them.
        /// </summary>
        public static readonly DependencyProperty InitialItemsCountProperty =
            DependencyProperty.Register(
                nameof(InitialItemsCount),
                typeof(int),
                typeof(CustomGrid),
                new PropertyMetadata(0, InitialStructureChanged));

        /// <summary>
        /// Holds children that arrive before Loaded; OnLoaded processes the list once and then
        /// empties it.
        /// </summary>
        private readonly List<DependencyObject> _postponedChildren = new List<DependencyObject>();
        private readonly object _sync = new object();

        public CustomGrid()
        {
            // Each new row or column gets one star, so all of them share the available space
            // equally.
            DefaultLength = new GridLength(1, GridUnitType.Star);
            Loaded += OnLoaded;
        }

        public Orientation Orientation
        {
            get => (Orientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        public int InitialItemsCount
        {
            get => (int)GetValue(InitialItemsCountProperty);
            set => SetValue(InitialItemsCountProperty, value);
        }

        /// <summary>
        /// Only rows or columns created after a change use the new length.
        /// </summary>
        protected GridLength DefaultLength { get; set; }

        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            if (visualAdded is not null)
            {
                // Before loading, children are queued so that OnLoaded can place them after it
                // clears the initial structure.
                if (IsLoaded)
                {
                    ProcessChildAdding(visualAdded);
                }
                else
                {
                    PostponeChildAdding(visualAdded);
                }
            }

            if (visualRemoved is not null)
            {
                ProcessChildRemoving(visualRemoved);
            }

            base.OnVisualChildrenChanged(visualAdded, visualRemoved);
        }

        /// <summary>
        /// Called with true when a child receives its slot and with false when it is removed; the
        /// empty body leaves this to subclasses.
        /// </summary>
        protected virtual void HandleChildEventsSubscription(DependencyObject child, bool subscribe)
        {
        }

        private static void InitialStructureChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as CustomGrid)?.UpdateInitialStructure();
        }

        /// <summary>
        /// Rebuilds from scratch whenever Orientation or InitialItemsCount changes; for example,
        /// InitialItemsCount 3 in vertical orientation gives three star rows and no columns.
        /// </summary>
        private void UpdateInitialStructure()
        {
            ColumnDefinitions.Clear();
            RowDefinitions.Clear();

            for (var i = 0; i < InitialItemsCount; i++)
            {
                if (Orientation == Orientation.Vertical)
                {
                    RowDefinitions.Add(new RowDefinition { Height = DefaultLength });
                }
                else
                {
                    ColumnDefinitions.Add(new ColumnDefinition { Width = DefaultLength });
                }
            }
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Clearing removes the InitialItemsCount placeholders, so queued children get their
            // own rows or columns starting at index 0.
            ColumnDefinitions.Clear();
            RowDefinitions.Clear();

            lock (_sync)
            {
                // Children are processed in arrival order, so the first one added lands in row or
                // column 0.
                _postponedChildren.ForEach(ProcessChildAdding);
                _postponedChildren.Clear();
            }
        }

        private void ProcessChildAdding(DependencyObject child)
        {
            lock (_sync)
            {
                int index;
                DependencyProperty childLocationIndex;

                if (Orientation == Orientation.Vertical)
                {
                    RowDefinitions.Add(new RowDefinition { Height = DefaultLength });
                    // The child takes the new last index; with two rows already present, it gets
                    // row 2.
                    index = RowDefinitions.Count - 1;
                    childLocationIndex = RowProperty;
                }
                else
                {
                    ColumnDefinitions.Add(new ColumnDefinition { Width = DefaultLength });
                    index = ColumnDefinitions.Count - 1;
                    childLocationIndex = ColumnProperty;
                }

                child.SetValue(childLocationIndex, index);
                HandleChildEventsSubscription(child, true);
            }
        }

        private void PostponeChildAdding(DependencyObject child)
        {
            lock (_sync)
            {
                _postponedChildren.Add(child);
            }
        }

        private void ProcessChildRemoving(DependencyObject child)
        {
            // Reads the index property and the definitions that match the current Orientation.
            var locationIndex = Orientation == Orientation.Vertical ? RowProperty : ColumnProperty;
            var structures = Orientation == Orientation.Vertical
                ? (System.Collections.IList)RowDefinitions
                : ColumnDefinitions;

            lock (_sync)
            {
                // Row and Column default to 0, so the type check passes for any child; the count
                // check skips indices with no matching definition.
                if (child.GetValue(locationIndex) is int removedLocation && structures.Count > removedLocation)
                {
                    structures.RemoveAt(removedLocation);

                    // Keeps indices contiguous: removing row 1 of rows 0 to 3 moves the children
                    // in rows 2 and 3 to rows 1 and 2.
                    for (int i = 0, count = VisualChildrenCount; i < count; i++)
                    {
                        if (GetVisualChild(i) is Visual visual)
                        {
                            int visualLocationIndex = (int)visual.GetValue(locationIndex);

                            if (visualLocationIndex > removedLocation)
                            {
                                visual.SetValue(locationIndex, visualLocationIndex - 1);
                            }
                        }
                    }
                }

                // Unsubscribes even when no row or column was removed.
                HandleChildEventsSubscription(child, false);
            }
        }
    }
}
