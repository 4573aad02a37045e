// Stand-in for the Windows Runtime XAML framework: flyouts and popups (FlyoutBase and its attached flyout, Flyout,
// MenuFlyout, the phone's ListPickerFlyout and PickerFlyout, Popup). Showing one only marks it open and raises its
// events. Not the phone's code.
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
        Application = 0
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

        /// <summary>
        /// IsLightDismissEnabled is only stored in this stub; on the platform a tap outside an open
        /// popup with it set closes the popup.
        /// </summary>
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
        /// <summary>
        /// Nothing in this stub raises Click or runs Command; on the platform a tapped item raises
        /// Click, runs its command with CommandParameter and closes the menu.
        /// </summary>
        public event RoutedEventHandler Click;

        public string Text { get; set; }

        public ICommand Command { get; set; }

        public object CommandParameter { get; set; }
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

    /// <summary>
    /// Empty in this stub; on the platform these arguments carry the AddedItems and RemovedItems of
    /// the pick.
    /// </summary>
    public sealed class ItemsPickedEventArgs : DependencyObject
    {
    }

    public sealed class ListPickerFlyout : PickerFlyoutBase
    {
        /// <summary>
        /// Nothing in this stub raises ItemsPicked or sets SelectedItem; on the platform picking an
        /// item from the shown list does both.
        /// </summary>
        public event TypedEventHandler<ListPickerFlyout, ItemsPickedEventArgs> ItemsPicked;

        public object ItemsSource { get; set; }

        public DataTemplate ItemTemplate { get; set; }

        public object SelectedItem { get; set; }
    }

    public sealed class PickerConfirmedEventArgs : DependencyObject
    {
    }

    public sealed class PickerFlyout : PickerFlyoutBase
    {
        public event TypedEventHandler<PickerFlyout, PickerConfirmedEventArgs> Confirmed;

        public UIElement Content { get; set; }

        public bool ConfirmationButtonsVisible { get; set; }

        /// <summary>Stand-in: the confirmation button is tapped: Confirmed is raised, then the flyout closes.</summary>
        internal void PerformConfirm()
        {
            if (this.Confirmed != null)
                this.Confirmed(this, new PickerConfirmedEventArgs());
            this.Hide();
        }
    }
}
