/*
 * Counts down the Loaded events of a set of children and raises Loaded once all of them have
 * loaded; null or already loaded children count at once.
 */
using System;
using System.Windows;

namespace Ixdalin.BT.RPS.UI.Common.CustomControls
{
    public class WaitForChildrenLoadingHelper
    {
        private int _itemsToBeLoaded;

        /// <summary>
        /// Starts with an empty handler, so it can be raised without a null check.
        /// </summary>
        public event EventHandler Loaded = (e, s) => { };

        public void WaitForItemsLoading(int countOfItemsToBeLoaded, Func<int, FrameworkElement> childrenByIndexAccessor)
        {
            // Set before the loop, so immediate decrements count down from the full total.
            // Example: with three children and one already loaded, the count is 2 after the loop,
            // and Loaded fires when the other two load. If every child is already loaded, Loaded
            // fires inside this call, so handlers must be attached first. With zero children
            // nothing decrements and Loaded never fires.
            _itemsToBeLoaded = countOfItemsToBeLoaded;
            for (var i = 0; i < countOfItemsToBeLoaded; i++)
            {
                var child = childrenByIndexAccessor(i);
                
                if (child != null && !child.IsLoaded)
                {
                    child.Loaded += (s, e) => ItemLoadedHandler();
                }
                else
                {
                    ItemLoadedHandler();
                }
            }
        }

        private void ItemLoadedHandler()
        {
            _itemsToBeLoaded--;
            if (_itemsToBeLoaded == 0)
                Loaded(this, EventArgs.Empty);
        }
    }
}
