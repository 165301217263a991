/*
 * A ListView whose item containers are AccordionItems, and which keeps a stack of selected item
 * ids so that it can restore the selection after the items are replaced. HeaderMemberPath and
 * IdMemberPath are bound onto each container when it is created. They are bound again onto
 * existing containers when either path changes. After ItemsSource changes, the control waits until
 * the containers are generated, and then, through WaitForChildrenLoadingHelper, until they have
 * loaded. It then selects the most recently selected id that matches one of the new containers.
 * OnSelectionChanged feeds the stack, and the restore rebuilds it, because selecting an item
 * raises SelectionChanged again.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Ixdalin.BT.RPS.UI.Common.CustomControls
{
    public class AccordionControl : ListView
    {
        public static readonly DependencyProperty HeaderMemberPathProperty;

        public static readonly DependencyProperty IdMemberPathProperty;

        /// <summary>
        /// Helper of the wait in progress; it is replaced on each wait, so only the latest wait can
        /// restore the selection.
        /// </summary>
        private WaitForChildrenLoadingHelper _helper;

        static AccordionControl()
        {
            HeaderMemberPathProperty = DependencyProperty.Register("HeaderMemberPath", typeof(string),
                typeof(AccordionControl), new PropertyMetadata(string.Empty, OnHeaderMemberPathPropertyChanged));

            IdMemberPathProperty = DependencyProperty.Register("IdMemberPath", typeof(string), typeof(AccordionControl),
                new PropertyMetadata(string.Empty, OnIdMemberPathPropertyChanged));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(AccordionControl),
                new FrameworkPropertyMetadata(typeof(AccordionControl)));
        }

        public AccordionControl()
        {
            SelectionChanged += OnSelectionChanged;
        }

        public string
            HeaderMemberPath //Now items can have an header but not should have and the header each child is bound to the given property
        {
            get { return (string) GetValue(HeaderMemberPathProperty); }
            set { SetValue(HeaderMemberPathProperty, value); }
        }

        public string IdMemberPath
        {
            get { return (string) GetValue(IdMemberPathProperty); }
            set { SetValue(IdMemberPathProperty, value); }
        }

        /// <summary>
        /// Each generated container gets its Bindings here, relative to its DataContext, which the
        /// ItemsControl sets to the item. A null or empty path leaves that property unbound.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            var container = new AccordionItem();

            SetContainerBinding(container, HeaderMemberPath, AccordionItem.HeaderProperty);
            SetContainerBinding(container, IdMemberPath, AccordionItem.IdProperty);

            return container;
        }

        private static void SetContainerBinding(AccordionItem container, string bindingPath,
            DependencyProperty targetProperty)
        {
            if (container == null || string.IsNullOrEmpty(bindingPath))
                return;

            var binding = new Binding(bindingPath);
            container.SetBinding(targetProperty, binding);
        }

        /// <summary>
        /// Rebinds only containers that already exist; items without a container get the binding
        /// later from GetContainerForItemOverride. Only a null path returns early.
        /// </summary>
        private static void SetBindingToAllItems(DependencyObject sender, DependencyProperty bindingPathProperty,
            DependencyProperty targetProperty)
        {
            var accordionControl = sender as AccordionControl;
            var bindingPath = (string) accordionControl?.GetValue(bindingPathProperty);

            if (bindingPath == null)
                return;

            foreach (var item in accordionControl.Items)
                if (accordionControl.ItemContainerGenerator.ContainerFromItem(item) is AccordionItem accordionItem)
                {
                    var binding = new Binding(bindingPath);
                    accordionItem.SetBinding(targetProperty, binding);
                }
        }

        /// <summary>
        /// Detaches the previous helper first, so a wait started for an earlier ItemsSource can no
        /// longer trigger a restore once a newer wait begins.
        /// </summary>
        private void WaitForItemsLoading()
        {
            if (_helper != null)
                _helper.Loaded -= OnChildrenLoaded;

            _helper = new WaitForChildrenLoadingHelper();
            _helper.Loaded += OnChildrenLoaded;
            _helper.WaitForItemsLoading(Items.Count, index => ItemContainerGenerator.ContainerFromIndex(index) as FrameworkElement);
        }

        /// <summary>
        /// If containers already exist, the wait starts now; otherwise it starts from
        /// OnGeneratorStatusChanged once generation finishes.
        /// </summary>
        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);

            if (ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
                WaitForItemsLoading();
            else
                ItemContainerGenerator.StatusChanged += OnGeneratorStatusChanged;
        }

        private static void OnHeaderMemberPathPropertyChanged(DependencyObject sender,
            DependencyPropertyChangedEventArgs args)
        {
            SetBindingToAllItems(sender, HeaderMemberPathProperty, AccordionItem.HeaderProperty);
        }

        private static void OnIdMemberPathPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs eventArgs)
        {
            SetBindingToAllItems(sender, IdMemberPathProperty, AccordionItem.IdProperty);
        }

        /// <summary>
        /// Selected ids in order of selection, most recent last. Ids of items that leave the
        /// collection stay here, which is what lets TryRestoreSelection find them in a new
        /// ItemsSource.
        /// </summary>
        private List<string> _lastSelectedItemIds = new List<string>();

        /// <summary>
        /// Removals are processed only when the event adds nothing, so switching from A to B pushes
        /// B and leaves A's id on the stack. A removed item that is no longer in Items is skipped,
        /// so its id stays for a later restore.
        /// </summary>
        private void OnSelectionChanged(object sender, SelectionChangedEventArgs eventArgs)
        {
            if (eventArgs.AddedItems != null && eventArgs.AddedItems.Count > 0)
            {
                foreach (var addedItem in eventArgs.AddedItems)
                    if (ItemContainerGenerator.ContainerFromItem(addedItem) is AccordionItem accordionItem)
                        PushToSelectionStack(accordionItem.Id);
            }
            else if (eventArgs.RemovedItems != null && eventArgs.RemovedItems.Count > 0)
            {
                foreach (var o in eventArgs.RemovedItems)
                {
                    if (!Items.Contains(o))
                        continue;
                    if (ItemContainerGenerator.ContainerFromItem(o) is AccordionItem accordionItem2 && _lastSelectedItemIds.Contains(accordionItem2.Id))
                        _lastSelectedItemIds.Remove(accordionItem2.Id);
                }
                    
            }
        }

        /// <summary>
        /// Unsubscribes at the first ContainersGenerated status, so the wait starts once per
        /// subscription.
        /// </summary>
        private void OnGeneratorStatusChanged(object sender, System.EventArgs eventArgs)
        {
            if (ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
            {
                ItemContainerGenerator.StatusChanged -= OnGeneratorStatusChanged;
                WaitForItemsLoading();
            }
        }

        private void OnChildrenLoaded(object sender, System.EventArgs eventArgs)
        {
            ((WaitForChildrenLoadingHelper) sender).Loaded -= OnChildrenLoaded;
            TryRestoreSelection();
        }

        private void TryRestoreSelection()
        {
            // copy and the field are the same list: Reverse works in place, and the field then
            // gets a fresh list, which collects the selections made during the restore. Example:
            // [a, b, c] is walked as c, b, a. The first id with a matching container is selected
            // and the method returns; the remaining ids are dropped.
            List<string> copy = _lastSelectedItemIds;
            copy.Reverse();
            _lastSelectedItemIds = new List<string>();
            foreach (var copyItem in copy)
            {
                foreach (var item in Items)
                    if (ItemContainerGenerator.ContainerFromItem(item) is AccordionItem accordionItem &&
                        accordionItem.Id == copyItem)
                    {
                        // Setting IsSelected raises SelectionChanged, which pushes this id onto
                        // the fresh stack.
                        accordionItem.IsSelected = true;
                        accordionItem.BringIntoView();
                        return;
                    }
            }
        }

        /// <summary>
        /// Moves an id to the top: with [a, b], pushing a gives [b, a], so no id appears twice.
        /// </summary>
        private void PushToSelectionStack(string itemId)
        {
            if (_lastSelectedItemIds.Contains(itemId))
                _lastSelectedItemIds.Remove(itemId);
            _lastSelectedItemIds.Add(itemId);
        }
    }
}
