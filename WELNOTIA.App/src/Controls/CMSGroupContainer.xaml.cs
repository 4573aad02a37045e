/*
 * Defines a templated control that shows a header and a GridView of items, and lays the items out
 * in a fixed number of equal-width columns. OnApplyTemplate finds the named template parts and
 * hooks the header's Tapped event and the GridView's ItemClick and SizeChanged events. These
 * handlers re-raise HeaderTapped and ItemClick from the control itself. Column width is recomputed
 * whenever ColumnNumber changes or the GridView resizes, by replacing the GridView's
 * ItemContainerStyle, and two cached fields skip the rebuild when neither input has changed.
 * IsHeaderClickEnable both gates HeaderTapped and picks a header visual state, applied on each
 * change and again on Loaded.
 */
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace WELNOTIA.App.Controls
{
    public sealed class CMSGroupContainer : Windows.UI.Xaml.Controls.Control
    {
        private Windows.UI.Xaml.Controls.GridView itemsControl;

        public CMSGroupContainer()
        {
            // Lets the framework find this control's default style, and so its template, by type.
            this.DefaultStyleKey = typeof(CMSGroupContainer);
            // The header visual state is applied on Loaded because it needs the template's states
            // to exist.
            this.Loaded += CMSGroupContainer_Loaded;
        }

        /// <summary>
        /// The template (the default style in App.xaml) supplies the tappable "header" and the
        /// GridView "itemsControl" that shows the items.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Template parts are looked up by name, and either may be absent. A missing part
            // simply gets no handlers, and SetItemWidthByColumn returns early while itemsControl
            // is null.
            var header = GetTemplateChild("header") as UIElement;
            if (header != null)
                header.Tapped += header_Tapped;
            // Kept in a field because SetItemWidthByColumn reads its ActualWidth and replaces its
            // ItemContainerStyle.
            itemsControl = GetTemplateChild("itemsControl") as Windows.UI.Xaml.Controls.GridView;
            if (itemsControl != null)
            {
                itemsControl.ItemClick += itemsControl_ItemClick;
                itemsControl.SizeChanged += itemsControl_SizeChanged;
            }
        }

        public string HeaderText
        {
            get { return GetValue(HeaderTextProperty) as string; }
            set { SetValue(HeaderTextProperty, value); }
        }
        public static DependencyProperty HeaderTextProperty =
            DependencyProperty.RegisterAttached("HeaderText", typeof(string), typeof(CMSGroupContainer), new PropertyMetadata(null));

        public bool IsHeaderClickEnable
        {
            get { return (bool)GetValue(IsHeaderClickEnableProperty); }
            set { SetValue(IsHeaderClickEnableProperty, value); }
        }
        public static DependencyProperty IsHeaderClickEnableProperty =
            DependencyProperty.RegisterAttached("IsHeaderClickEnable", typeof(bool), typeof(CMSGroupContainer), new PropertyMetadata(true, (d, e) =>
            {
                var container = d as CMSGroupContainer;

                if (e.NewValue != e.OldValue || container != null)
                {
                    container.SetHeaderStates((bool)e.NewValue);

                }
            }));

        public Brush HeaderBackground
        {
            get { return GetValue(HeaderBackgroundProperty) as Brush; }
            set { SetValue(HeaderBackgroundProperty, value); }
        }
        public static DependencyProperty HeaderBackgroundProperty =
            DependencyProperty.RegisterAttached("HeaderBackground", typeof(Brush), typeof(CMSGroupContainer), new PropertyMetadata(null));

        public Visibility HeaderVisibility
        {
            get { return (Visibility)GetValue(HeaderVisibilityProperty); }
            set { SetValue(HeaderVisibilityProperty, value); }
        }
        public static DependencyProperty HeaderVisibilityProperty =
            DependencyProperty.RegisterAttached("HeaderVisibility", typeof(Visibility), typeof(CMSGroupContainer), new PropertyMetadata(Visibility.Visible));

        public event EventHandler<TappedRoutedEventArgs> HeaderTapped;
        /// <summary>
        /// Raised only from header_Tapped, and only while IsHeaderClickEnable is true. The sender
        /// is this control, not the header element.
        /// </summary>
        private void OnHeaderTapped(TappedRoutedEventArgs e)
        {
            if (HeaderTapped != null)
            {
                HeaderTapped(this, e);
            }
        }

        public DataTemplate WideBannerItemTemplate
        {
            get { return GetValue(WideBannerItemTemplateProperty) as DataTemplate; }
            set { SetValue(WideBannerItemTemplateProperty, value); }
        }
        public static DependencyProperty WideBannerItemTemplateProperty =
            DependencyProperty.RegisterAttached("WideBannerItemTemplate", typeof(DataTemplate), typeof(CMSGroupContainer), new PropertyMetadata(null));

        public object WideBannerItem
        {
            get { return GetValue(WideBannerItemProperty); }
            set { SetValue(WideBannerItemProperty, value); }
        }
        public static DependencyProperty WideBannerItemProperty =
            DependencyProperty.RegisterAttached("WideBannerItem", typeof(object), typeof(CMSGroupContainer), new PropertyMetadata(null));

        public DataTemplate NarrowBannerItemTemplate
        {
            get { return GetValue(NarrowBannerItemTemplateProperty) as DataTemplate; }
            set { SetValue(NarrowBannerItemTemplateProperty, value); }
        }
        public static DependencyProperty NarrowBannerItemTemplateProperty =
            DependencyProperty.RegisterAttached("NarrowBannerItemTemplate", typeof(DataTemplate), typeof(CMSGroupContainer), new PropertyMetadata(null));

        public object NarrowBannerItem
        {
            get { return GetValue(NarrowBannerItemProperty); }
            set { SetValue(NarrowBannerItemProperty, value); }
        }
        public static DependencyProperty NarrowBannerItemProperty =
            DependencyProperty.RegisterAttached("NarrowBannerItem", typeof(object), typeof(CMSGroupContainer), new PropertyMetadata(null));

        public Visibility BannerVisibility
        {
            get { return (Visibility)GetValue(BannerVisibilityProperty); }
            set { SetValue(BannerVisibilityProperty, value); }
        }
        public static DependencyProperty BannerVisibilityProperty =
            DependencyProperty.RegisterAttached("BannerVisibility", typeof(Visibility), typeof(CMSGroupContainer), new PropertyMetadata(Visibility.Visible));

        public object Items
        {
            get { return GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }
        public static DependencyProperty ItemsProperty =
            DependencyProperty.RegisterAttached("Items", typeof(object), typeof(CMSGroupContainer), new PropertyMetadata(null));

        public DataTemplate ItemTemplate
        {
            get { return GetValue(ItemTemplateProperty) as DataTemplate; }
            set { SetValue(ItemTemplateProperty, value); }
        }
        public static DependencyProperty ItemTemplateProperty =
            DependencyProperty.RegisterAttached("ItemTemplate", typeof(DataTemplate), typeof(CMSGroupContainer), new PropertyMetadata(null));

        public int ColumnNumber
        {
            get { return (int)GetValue(ColumnNumberProperty); }
            set { SetValue(ColumnNumberProperty, value); }
        }
        public static DependencyProperty ColumnNumberProperty =
            DependencyProperty.RegisterAttached("ColumnNumber", typeof(int), typeof(CMSGroupContainer), new PropertyMetadata(1, (d, e) =>
            {
                var container = d as CMSGroupContainer;
                if (e.NewValue != e.OldValue || container != null)
                {
                    container.SetItemWidthByColumn((int)e.NewValue);
                }
            }));
        public event ItemClickEventHandler ItemClick;
        /// <summary>
        /// Forwards the GridView's ItemClick arguments unchanged, with this control as the sender.
        /// </summary>
        public void OnItemClick(ItemClickEventArgs e)
        {
            if (ItemClick != null)
            {
                ItemClick(this, e);
            }
        }
        void CMSGroupContainer_Loaded(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // A property-changed callback does not run for the default value, so without this call
            // the header would get no visual state until IsHeaderClickEnable was changed.
            SetHeaderStates(IsHeaderClickEnable);
        }

        private void itemsControl_ItemClick(object sender, Windows.UI.Xaml.Controls.ItemClickEventArgs e)
        {
            OnItemClick(e);
        }

        private void itemsControl_SizeChanged(object sender, Windows.UI.Xaml.SizeChangedEventArgs e)
        {
            // Item width depends on the GridView's ActualWidth, so every resize recomputes it with
            // the current column count. A change in height alone leaves the width cache matching,
            // and the rebuild is skipped.
            SetItemWidthByColumn(ColumnNumber);
        }

        private void header_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Taps are always received, but the event goes out only while header clicks are
            // enabled.
            if (IsHeaderClickEnable) OnHeaderTapped(e);
        }
        #region 私有

        /// <summary>
        /// 保存当前只计算过的列宽，以便防止重复计算
        /// </summary>
        private double _currentCalculatorWidth;
        /// <summary>
        /// 保存当前只计算过的列数，以便防止重复计算
        /// </summary>
        private double _currentCalculatorColumn;

        /// <summary>
        /// 根据给定的列数同步计算和设置父容器的子列表项容器的宽度
        /// </summary>
        /// <param name="columnNumber">列数</param>
        private void SetItemWidthByColumn(int columnNumber)
        {
            // Before the template is applied there is no GridView to measure, so the call does
            // nothing.
            if (itemsControl == null) return;
            // 如果当前宽度和列数都是已经同设置过的就不在设置
            if (_currentCalculatorWidth == itemsControl.ActualWidth
                    && _currentCalculatorColumn == columnNumber) return;


            // A fresh GridViewItem style is built and assigned as a whole on every recomputation.
            var style = new Windows.UI.Xaml.Style();
            style.TargetType = typeof(Windows.UI.Xaml.Controls.GridViewItem);
            var widthSetter = new Windows.UI.Xaml.Setter();
            widthSetter.Property = Windows.UI.Xaml.Controls.GridViewItem.WidthProperty;
            // Example: with ActualWidth 400 and ColumnNumber 3, this gives 400 / 3 - 10 = 123.33,
            // truncated to 123. The 10 subtracted roughly covers the 9.5 right margin set below,
            // so each column uses about 132.5 of its 133.33 share.
            widthSetter.Value = (int)(itemsControl.ActualWidth / columnNumber - 10);
            style.Setters.Add(widthSetter);
            var marginSetter = new Windows.UI.Xaml.Setter();
            marginSetter.Property = Windows.UI.Xaml.Controls.GridViewItem.MarginProperty;
            // Only right and bottom margins are set, which leaves 9.5 gaps between columns and
            // between rows.
            marginSetter.Value = "0,0,9.5,9.5";
            style.Setters.Add(marginSetter);
            // Each item's content is pinned to the top and stretched across the computed width.
            style.Setters.Add(new Windows.UI.Xaml.Setter(Windows.UI.Xaml.Controls.Control.VerticalContentAlignmentProperty, Windows.UI.Xaml.VerticalAlignment.Top));
            style.Setters.Add(new Windows.UI.Xaml.Setter(Windows.UI.Xaml.Controls.Control.HorizontalContentAlignmentProperty, Windows.UI.Xaml.HorizontalAlignment.Stretch));
            itemsControl.ItemContainerStyle = style;

            // The cache is updated only after the style has been assigned, so an early return
            // keeps the previous values.
            _currentCalculatorWidth = itemsControl.ActualWidth;
            _currentCalculatorColumn = columnNumber;
        }

        private void SetHeaderStates(bool isHeaderClickEnable)
        {
            // The state names must match VisualState names in the control template. Passing true
            // lets the template animate the switch between them.
            if (isHeaderClickEnable)
            {
                Windows.UI.Xaml.VisualStateManager.GoToState(this, "HeaderClickEnable", true);
            }
            else
            {
                Windows.UI.Xaml.VisualStateManager.GoToState(this, "HeaderClickDisable", true);
            }
        }
        #endregion
    }
}
