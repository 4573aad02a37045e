// Stand-in for the Windows Runtime XAML framework: flyouts and popups (FlyoutBase and its attached flyout, Flyout,
// MenuFlyout, the phone's ListPickerFlyout and PickerFlyout, Popup). Showing one only marks it open and raises its
// events; a pick in a list picker is simulated with the internal Pick. Not the phone's code.
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml.Controls.Primitives;

namespace Windows.UI.Xaml.Controls.Primitives
{
    public enum ComponentResourceLocation
    {
        Application = 0,
        Nested = 1
    }

    public class FlyoutBase : DependencyObject
    {
        public static readonly DependencyProperty AttachedFlyoutProperty =
            DependencyProperty.RegisterAttached("AttachedFlyout", typeof(FlyoutBase), typeof(FlyoutBase), new PropertyMetadata(null));

        public event EventHandler<object> Opening;

        public event EventHandler<object> Opened;

        public event EventHandler<object> Closed;

        /// <summary>Stand-in: whether the flyout is showing, and the element it was shown at.</summary>
        internal bool IsOpen { get; private set; }

        internal FrameworkElement Target { get; private set; }

        public static FlyoutBase GetAttachedFlyout(FrameworkElement element)
        {
            return (FlyoutBase)element.GetValue(AttachedFlyoutProperty);
        }

        public static void SetAttachedFlyout(FrameworkElement element, FlyoutBase value)
        {
            element.Adopt(GetAttachedFlyout(element), false);
            element.SetValue(AttachedFlyoutProperty, value);
            element.Adopt(value, true);
        }

        public static void ShowAttachedFlyout(FrameworkElement flyoutOwner)
        {
            if (flyoutOwner == null)
                throw new ArgumentNullException("flyoutOwner");
            var flyout = GetAttachedFlyout(flyoutOwner);
            if (flyout == null)
                throw new ArgumentException("No flyout is attached to the element.", "flyoutOwner");
            flyout.ShowAt(flyoutOwner);
        }

        public void ShowAt(FrameworkElement placementTarget)
        {
            if (this.IsOpen)
                return;
            this.Target = placementTarget;
            if (this.Opening != null)
                this.Opening(this, null);
            this.IsOpen = true;
            if (this.Opened != null)
                this.Opened(this, null);
        }

        public void Hide()
        {
            if (!this.IsOpen)
                return;
            this.IsOpen = false;
            if (this.Closed != null)
                this.Closed(this, null);
        }
    }

    public class PickerFlyoutBase : FlyoutBase
    {
        public string Title { get; set; }
    }

    public sealed class Popup : FrameworkElement
    {
        public static readonly DependencyProperty ChildProperty =
            DependencyProperty.Register("Child", typeof(UIElement), typeof(Popup), new PropertyMetadata(null));

        public static readonly DependencyProperty IsOpenProperty =
            DependencyProperty.Register("IsOpen", typeof(bool), typeof(Popup), new PropertyMetadata(false));

        public event EventHandler<object> Opened;

        public event EventHandler<object> Closed;

        public UIElement Child
        {
            get { return (UIElement)this.GetValue(ChildProperty); }
            set { this.SetValue(ChildProperty, value); }
        }

        public bool IsOpen
        {
            get { return (bool)this.GetValue(IsOpenProperty); }
            set { this.SetValue(IsOpenProperty, value); }
        }

        public bool IsLightDismissEnabled { get; set; }

        internal override IEnumerable<DependencyObject> LogicalChildren
        {
            get
            {
                foreach (var child in base.LogicalChildren)
                    yield return child;
                if (this.Child != null)
                    yield return this.Child;
            }
        }

        internal override void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
        {
            if (dp == ChildProperty)
            {
                this.Adopt(oldValue, false);
                this.Adopt(newValue, true);
            }
            base.OnValueChanged(dp, oldValue, newValue);
            if (dp == IsOpenProperty && !object.Equals(oldValue, newValue))
            {
                var handler = (bool)newValue ? this.Opened : this.Closed;
                if (handler != null)
                    handler(this, null);
            }
        }
    }
}

namespace Windows.UI.Xaml.Controls
{
    public class Flyout : FlyoutBase
    {
        public UIElement Content { get; set; }
    }

    public class MenuFlyoutItemBase : Control
    {
    }

    public class MenuFlyoutItem : MenuFlyoutItemBase
    {
        public event RoutedEventHandler Click;

        public string Text { get; set; }

        public ICommand Command { get; set; }

        public object CommandParameter { get; set; }

        /// <summary>Stand-in: the item is tapped; its flyout closes.</summary>
        internal void PerformClick()
        {
            var handler = this.Click;
            if (handler != null)
                handler(this, new RoutedEventArgs { OriginalSource = this });
            var command = this.Command;
            if (command != null && command.CanExecute(this.CommandParameter))
                command.Execute(this.CommandParameter);
            var flyout = this.InheritanceParent as FlyoutBase;
            if (flyout != null)
                flyout.Hide();
        }
    }

    public sealed class MenuFlyout : FlyoutBase
    {
        private readonly ItemList _items;

        public MenuFlyout()
        {
            this._items = new ItemList(this);
        }

        public IList<MenuFlyoutItemBase> Items
        {
            get { return this._items; }
        }

        internal override IEnumerable<DependencyObject> LogicalChildren
        {
            get { return this._items; }
        }

        private sealed class ItemList : ObservableVector<MenuFlyoutItemBase>
        {
            private readonly MenuFlyout _owner;

            public ItemList(MenuFlyout owner)
            {
                this._owner = owner;
            }

            protected override void OnItemAdded(MenuFlyoutItemBase item)
            {
                this._owner.Adopt(item, true);
            }

            protected override void OnItemRemoved(MenuFlyoutItemBase item)
            {
                this._owner.Adopt(item, false);
            }
        }
    }

    public enum ListPickerFlyoutSelectionMode
    {
        Single = 0,
        Multiple = 1
    }

    public sealed class ItemsPickedEventArgs : DependencyObject
    {
        internal ItemsPickedEventArgs(IList<object> addedItems, IList<object> removedItems)
        {
            this.AddedItems = addedItems;
            this.RemovedItems = removedItems;
        }

        public IList<object> AddedItems { get; private set; }

        public IList<object> RemovedItems { get; private set; }
    }

    public sealed class ListPickerFlyout : PickerFlyoutBase
    {
        public ListPickerFlyout()
        {
            this.SelectedItems = new List<object>();
            this.SelectedIndex = -1;
        }

        public event TypedEventHandler<ListPickerFlyout, ItemsPickedEventArgs> ItemsPicked;

        public object ItemsSource { get; set; }

        public DataTemplate ItemTemplate { get; set; }

        public ListPickerFlyoutSelectionMode SelectionMode { get; set; }

        public object SelectedItem { get; set; }

        public int SelectedIndex { get; set; }

        public IList<object> SelectedItems { get; private set; }

        /// <summary>Stand-in: the user picks an item of ItemsSource; ItemsPicked is raised and the picker closes.</summary>
        internal void Pick(object item)
        {
            var removed = this.SelectedItem == null ? new List<object>() : new List<object> { this.SelectedItem };
            this.SelectedItem = item;
            this.SelectedIndex = IndexOf(this.ItemsSource as global::System.Collections.IEnumerable, item);
            this.SelectedItems.Clear();
            this.SelectedItems.Add(item);
            var handler = this.ItemsPicked;
            if (handler != null)
                handler(this, new ItemsPickedEventArgs(new List<object> { item }, removed));
            this.Hide();
        }

        private static int IndexOf(global::System.Collections.IEnumerable items, object item)
        {
            if (items == null)
                return -1;
            int index = 0;
            foreach (var candidate in items)
            {
                if (object.Equals(candidate, item))
                    return index;
                index++;
            }
            return -1;
        }
    }

    public sealed class PickerFlyout : PickerFlyoutBase
    {
        public UIElement Content { get; set; }

        public bool ConfirmationButtonsVisible { get; set; }
    }
}
