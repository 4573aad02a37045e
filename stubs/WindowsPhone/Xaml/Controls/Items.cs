// Stand-in for the Windows Runtime XAML framework: item lists (ItemsControl, Selector, ListView, GridView,
// ListBox, FlipView, Pivot). Items holds the items, or mirrors ItemsSource (following its collection changes);
// selection is kept and SelectionChanged raised when it changes. Nothing is drawn and no item containers are made.
// Not the phone's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Windows.Foundation.Collections;
using Windows.UI.Xaml.Controls.Primitives;

namespace Windows.UI.Xaml.Controls
{
    public sealed class ItemCollection : ObservableVector<object>
    {
        private readonly ItemsControl _owner;
        private object _source;
        private INotifyCollectionChanged _observed;

        internal ItemCollection(ItemsControl owner)
        {
            this._owner = owner;
        }

        protected override void OnItemAdded(object item)
        {
            // Items of an ItemsSource belong to the source, not to the list.
            if (this._source == null)
                this._owner.Adopt(item as UIElement, true);
        }

        protected override void OnItemRemoved(object item)
        {
            this._owner.Adopt(item, false);
            this._owner.OnItemRemoved(item);
        }

        /// <summary>Makes the list mirror the source, following its changes when it reports them.</summary>
        internal void Mirror(object source)
        {
            if (this._observed != null)
                this._observed.CollectionChanged -= this.Source_CollectionChanged;
            this._observed = null;
            this._source = source;
            this.Reload(source as IEnumerable);
            this._observed = source as INotifyCollectionChanged;
            if (this._observed != null)
                this._observed.CollectionChanged += this.Source_CollectionChanged;
        }

        private void Source_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    for (int i = 0; i < e.NewItems.Count; i++)
                        this.Insert(e.NewStartingIndex < 0 ? this.Count : e.NewStartingIndex + i, e.NewItems[i]);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    for (int i = 0; i < e.OldItems.Count; i++)
                        this.RemoveAt(e.OldStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    for (int i = 0; i < e.NewItems.Count; i++)
                        this[e.NewStartingIndex + i] = e.NewItems[i];
                    break;
                default:
                    this.Reload(sender as IEnumerable);
                    break;
            }
        }

        private void Reload(IEnumerable source)
        {
            this.Clear();
            if (source == null)
                return;
            foreach (var item in source)
                this.Add(item);
        }
    }

    public sealed class GroupStyle
    {
        public DataTemplate HeaderTemplate { get; set; }
    }

    public class ItemsControl : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(object), typeof(ItemsControl), new PropertyMetadata(null));

        public ItemsControl()
        {
            this.Items = new ItemCollection(this);
            this.GroupStyle = new ObservableVector<GroupStyle>();
        }

        /// <summary>
        /// Items stays editable while it mirrors an ItemsSource in this stub; on the platform Items
        /// is read-only then, and changing it throws.
        /// </summary>
        public ItemCollection Items { get; private set; }

        public object ItemsSource
        {
            get { return this.GetValue(ItemsSourceProperty); }
            set { this.SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate { get; set; }

        public Style ItemContainerStyle { get; set; }

        public IObservableVector<GroupStyle> GroupStyle { get; private set; }

        internal override IEnumerable<DependencyObject> LogicalChildren
        {
            get
            {
                foreach (var child in base.LogicalChildren)
                    yield return child;
                foreach (var item in this.Items)
                {
                    var element = item as DependencyObject;
                    if (element != null && element.InheritanceParent == this)
                        yield return element;
                }
            }
        }

        internal override void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
        {
            if (dp == ItemsSourceProperty)
                this.Items.Mirror(newValue);
            base.OnValueChanged(dp, oldValue, newValue);
        }

        /// <summary>Stand-in: an item left the list (selection lets go of it).</summary>
        internal virtual void OnItemRemoved(object item)
        {
        }
    }

    public sealed class SelectionChangedEventArgs : RoutedEventArgs
    {
        public SelectionChangedEventArgs(IList<object> removedItems, IList<object> addedItems)
        {
            this.RemovedItems = removedItems ?? new List<object>();
            this.AddedItems = addedItems ?? new List<object>();
        }

        public IList<object> AddedItems { get; private set; }

        public IList<object> RemovedItems { get; private set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public sealed class ItemClickEventArgs : RoutedEventArgs
    {
        public object ClickedItem { get; internal set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public enum ListViewSelectionMode
    {
        None = 0,
        Single = 1,
        Multiple = 2
    }

    public enum ScrollIntoViewAlignment
    {
        Default = 0,
        Leading = 1
    }

    public class ListViewBase : Selector
    {
        private ListViewSelectionMode _selectionMode = ListViewSelectionMode.Single;

        public ListViewBase()
        {
            this.SelectedItems = new List<object>();
        }

        /// <summary>
        /// ItemClick is never raised in this stub, whatever IsItemClickEnabled holds; on the
        /// platform tapping an item raises it when IsItemClickEnabled is true.
        /// </summary>
        public event ItemClickEventHandler ItemClick;

        public ListViewSelectionMode SelectionMode
        {
            get { return this._selectionMode; }
            set
            {
                this._selectionMode = value;
                // Turning selection off lets go of what was selected.
                if (value == ListViewSelectionMode.None)
                {
                    this.SelectedItems.Clear();
                    this.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Kept apart from SelectedItem and SelectedIndex in this stub: selecting an item does not
        /// add it here, and adding an item here neither selects it nor raises SelectionChanged; on
        /// the platform this list reflects the current selection.
        /// </summary>
        public IList<object> SelectedItems { get; private set; }

        public bool IsItemClickEnabled { get; set; }

        public object Header { get; set; }

        /// <summary>Stand-in: the item last brought into view.</summary>
        internal object ScrolledIntoView { get; private set; }

        public void ScrollIntoView(object item)
        {
            this.ScrollIntoView(item, ScrollIntoViewAlignment.Default);
        }

        public void ScrollIntoView(object item, ScrollIntoViewAlignment alignment)
        {
            this.ScrolledIntoView = item;
        }

        internal override void OnItemRemoved(object item)
        {
            this.SelectedItems.Remove(item);
            base.OnItemRemoved(item);
        }
    }

    public class ListView : ListViewBase
    {
    }

    public class GridView : ListViewBase
    {
    }

    public class ListBox : Selector
    {
    }

    public class FlipView : Selector
    {
    }

    public class GridViewItem : SelectorItem
    {
    }

    public sealed class Pivot : ItemsControl
    {
        private int _selectedIndex;

        public event SelectionChangedEventHandler SelectionChanged;

        public object Title { get; set; }

        /// <summary>
        /// IsLocked is only stored in this stub; on the platform a locked pivot shows only its
        /// selected item and the user cannot move to the others.
        /// </summary>
        public bool IsLocked { get; set; }

        /// <summary>The shown pivot item: the first one until another is chosen; -1 while there are none.</summary>
        public int SelectedIndex
        {
            get { return this.Items.Count == 0 ? -1 : Math.Min(this._selectedIndex, this.Items.Count - 1); }
            set
            {
                if (value < 0 || value >= this.Items.Count)
                    throw new ArgumentOutOfRangeException("value");
                var removed = this.SelectedItem;
                this._selectedIndex = value;
                var added = this.SelectedItem;
                if (object.Equals(removed, added))
                    return;
                var handler = this.SelectionChanged;
                if (handler != null)
                    handler(this, new SelectionChangedEventArgs(removed == null ? null : new List<object> { removed }, added == null ? null : new List<object> { added }) { OriginalSource = this });
            }
        }

        public object SelectedItem
        {
            get
            {
                var index = this.SelectedIndex;
                return index < 0 ? null : this.Items[index];
            }
            set { this.SelectedIndex = this.Items.IndexOf(value); }
        }
    }

    public sealed class PivotItem : ContentControl
    {
        public object Header { get; set; }
    }
}

namespace Windows.UI.Xaml.Controls.Primitives
{
    public class SelectorItem : ContentControl
    {
    }

    public class Selector : ItemsControl
    {
        private object _selectedItem;

        public event SelectionChangedEventHandler SelectionChanged;

        public int SelectedIndex
        {
            get { return this._selectedItem == null ? -1 : this.Items.IndexOf(this._selectedItem); }
            set
            {
                if (value < -1 || value >= this.Items.Count)
                    throw new ArgumentOutOfRangeException("value");
                this.Select(value < 0 ? null : this.Items[value]);
            }
        }

        /// <summary>Setting an item that is not in the list clears the selection.</summary>
        public object SelectedItem
        {
            get { return this._selectedItem; }
            set { this.Select(value != null && this.Items.Contains(value) ? value : null); }
        }

        internal override void OnItemRemoved(object item)
        {
            base.OnItemRemoved(item);
            // Selection follows the list: a selected item that leaves it (or a reset) is unselected.
            if (this._selectedItem != null && !this.Items.Contains(this._selectedItem))
                this.Select(null);
        }

        private void Select(object item)
        {
            if (object.Equals(item, this._selectedItem))
                return;
            var removed = this._selectedItem;
            this._selectedItem = item;
            var handler = this.SelectionChanged;
            if (handler != null)
                handler(this, new SelectionChangedEventArgs(removed == null ? null : new List<object> { removed }, item == null ? null : new List<object> { item }) { OriginalSource = this });
        }
    }
}
