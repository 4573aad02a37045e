using WELNOTIA.App.Common;
using WELNOTIA.App.ViewModel;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.ApplicationModel.Activation;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;

namespace WELNOTIA.App
{
    public sealed class VodCategoryPage : Page, Windows.UI.Xaml.Markup.IComponentConnector
    {
        private NavigationHelper _navigationHelper;
        private string _umengPageName = "VodCategoryPage";
        [GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private Page page;
        [GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private Pivot MainPivot;
        [GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private Grid channelsContainer;
        [GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private TextBlock channelSmallTextBlock;
        [GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private GridView channelList;
        [GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private TextBlock channelLargeTextBlock;
        [GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private ListView filterList;
        [GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private TextBlock recommendSmallTextBlock;
        [GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private TextBlock recommendLargeTextBlock;
        [GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private ListView listRecommendGroup;
        [GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private ListView ItemsContainer;
        [GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private TextBlock headerMoreArrow;
        [GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private CommandBar appBar;
        [GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private AppBarButton filterBtn;
        [GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        private AppBarButton refreshBtn;
        private bool _contentLoaded;

        public VodCategoryPage()
        {
            this.InitializeComponent();
            this._navigationHelper = new NavigationHelper(this);
            this.NavigationCacheMode = NavigationCacheMode.Required;
        }

        protected async override void OnNavigatedTo(NavigationEventArgs e)
        {
            this._navigationHelper.OnNavigatedTo(e);
            Uri navigateUri = new Uri(e.Parameter as string);
            if (navigateUri != null && navigateUri.Segments != null && navigateUri.Segments.Length > 0)
            {
                string lastSegment = navigateUri.Segments[navigateUri.Segments.Length - 1];
                if (!string.IsNullOrWhiteSpace(lastSegment))
                {
                    this._umengPageName = lastSegment + "-CategoryPage";
                }
            }
            UmengSDK.UmengAnalytics.TrackPageStart(_umengPageName);
            var vm = this.DataContext as VodCategoryViewModel;
            if (vm != null)
                vm.Initial(navigateUri);
            // Loads the category on arrival; CanExecute skips a reload of what is already shown.
            if (vm != null && vm.AutoLoadCommand.CanExecute(null))
                vm.AutoLoadCommand.Execute(null);
            await Task.Delay(1000);
            if (MainPivot.SelectedIndex == 1)
            {
                appBar.ClosedDisplayMode = AppBarClosedDisplayMode.Compact;
            }
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            this._navigationHelper.OnNavigatedFrom(e);
            if (e.NavigationMode == NavigationMode.Back)
            {
                this.NavigationCacheMode = NavigationCacheMode.Disabled;
            }
            appBar.ClosedDisplayMode = AppBarClosedDisplayMode.Minimal;
            UmengSDK.UmengAnalytics.TrackPageEnd(_umengPageName);
        }

        private void Pivot_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MainPivot.SelectedIndex == 0)
            {
                appBar.PrimaryCommands.Clear();
                appBar.SecondaryCommands.Clear();

                appBar.PrimaryCommands.Add(this.refreshBtn);

                appBar.ClosedDisplayMode = AppBarClosedDisplayMode.Minimal;
            }
            else
            {
                appBar.PrimaryCommands.Clear();
                appBar.SecondaryCommands.Clear();

                appBar.SecondaryCommands.Add(this.refreshBtn);

                appBar.PrimaryCommands.Add(this.filterBtn);

                appBar.ClosedDisplayMode = AppBarClosedDisplayMode.Compact;
            }
        }

        private void filterBtn_Click(object sender, RoutedEventArgs e)
        {
            FlyoutBase.ShowAttachedFlyout(this.channelsContainer);
        }

        public void ScrollTop()
        {
            if (this.channelList.Items.Count > 0)
                this.channelList.ScrollIntoView(this.channelList.Items[0]);
        }

        private void wrapGrid_Loaded(object sender, RoutedEventArgs e)
        {
            var wrapGrid = sender as WrapGrid;
            var vm = this.DataContext as VodCategoryViewModel;

            if (vm.IsShortVideo)
            {
                wrapGrid.ItemWidth = this.channelList.ActualWidth;

                wrapGrid.ItemHeight = 90;
            }
            else
            {
                if (wrapGrid.ActualWidth > 0)
                {
                    if (wrapGrid.ActualWidth > 450)
                    {
                        wrapGrid.ItemWidth = wrapGrid.ActualWidth / 3;

                        wrapGrid.ItemHeight = wrapGrid.ItemWidth / 3 * 4 + 44;//图片宽高比例为3:4，下方字符高闻44
                        return;
                    }

                    wrapGrid.ItemWidth = wrapGrid.ActualWidth / 2;

                    wrapGrid.ItemHeight = wrapGrid.ItemWidth / 3 * 4 + 44;//图片宽高比例为3:4，下方字符高闻44
                }
            }
        }

        private void wrapGrid_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            var wrapGrid = sender as WrapGrid;
            var vm = this.DataContext as VodCategoryViewModel;

            if (wrapGrid.ActualWidth == 0)
            {
                return;
            }

            if (vm.IsShortVideo)
            {
                wrapGrid.ItemWidth = this.channelList.ActualWidth;

                wrapGrid.ItemHeight = 90;
            }
            else
            {
                if (wrapGrid.ActualWidth > 0)
                {
                    if (wrapGrid.ActualWidth > 450)
                    {
                        wrapGrid.ItemWidth = wrapGrid.ActualWidth / 3;

                        wrapGrid.ItemHeight = wrapGrid.ItemWidth / 3 * 4 + 44;//图片宽高比例为3:4，下方字符高闻44
                        return;
                    }

                    wrapGrid.ItemWidth = wrapGrid.ActualWidth / 2;

                    wrapGrid.ItemHeight = wrapGrid.ItemWidth / 3 * 4 + 44;//图片宽高比例为3:4，下方字符高闻44
                }
            }
        }

        private void LiveHeader_Tapped(object sender, TappedRoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(LiveCategoryPage));
        }

        /// <summary>
        /// A tapped slide, recommendation, live event or channel opens what it links to.
        /// </summary>
        private void Item_ItemClick(object sender, ItemClickEventArgs e)
        {
            Router.NavItem(e.ClickedItem);
        }

        private void Slider_ItemClicked(object sender, Controls.Slider.SliderItemClickArgs e)
        {
            Router.NavItem(e.ClickedItem);
        }

        private void RecommendGroup_HeaderTapped(object sender, TappedRoutedEventArgs e)
        {
            Router.NavItem((sender as FrameworkElement).DataContext);
        }

        /// <summary>
        /// A tag picked in a dimension is held by its DimensionViewModel until the flyout is
        /// confirmed; a selection that lets go of every tag changes nothing.
        /// </summary>
        private void FilterDimension_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var dimension = (sender as Controls.FilterDimensionContainer).Dimension;
            var tag = e.AddedItems.FirstOrDefault() as Filter.Tag;
            if (dimension != null && tag != null)
                dimension.SelectedTag = tag;
        }

        private void PickerFlyout_Confirmed(PickerFlyout sender, PickerConfirmedEventArgs args)
        {
            var vm = this.DataContext as VodCategoryViewModel;
            if (vm != null && vm.SetFilterCommand.CanExecute(null))
                vm.SetFilterCommand.Execute(null);
        }

        private void PickerFlyout_Closed(object sender, object e)
        {
            var vm = this.DataContext as VodCategoryViewModel;
            if (vm != null && vm.ResetFilterCommand.CanExecute(null))
                vm.ResetFilterCommand.Execute(null);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///VodCategoryPage.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            page = (global::Windows.UI.Xaml.Controls.Page)this.FindName("page");
            MainPivot = (global::Windows.UI.Xaml.Controls.Pivot)this.FindName("MainPivot");
            channelsContainer = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("channelsContainer");
            channelSmallTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("channelSmallTextBlock");
            channelList = (global::Windows.UI.Xaml.Controls.GridView)this.FindName("channelList");
            channelLargeTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("channelLargeTextBlock");
            filterList = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("filterList");
            recommendSmallTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("recommendSmallTextBlock");
            recommendLargeTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("recommendLargeTextBlock");
            listRecommendGroup = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("listRecommendGroup");
            ItemsContainer = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("ItemsContainer");
            headerMoreArrow = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("headerMoreArrow");
            appBar = (global::Windows.UI.Xaml.Controls.CommandBar)this.FindName("appBar");
            filterBtn = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("filterBtn");
            refreshBtn = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("refreshBtn");
        }

        [GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 4.0.0.0")]
        [DebuggerNonUserCode]
        public void Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    ((global::Windows.UI.Xaml.Controls.Pivot)target).SelectionChanged += this.Pivot_SelectionChanged;
                    break;
                case 2:
                    ((global::Windows.UI.Xaml.FrameworkElement)target).Loaded += this.wrapGrid_Loaded;
                    ((global::Windows.UI.Xaml.FrameworkElement)target).DataContextChanged += this.wrapGrid_DataContextChanged;
                    break;
                case 3:
                    ((global::Windows.UI.Xaml.Controls.Primitives.FlyoutBase)target).Closed += this.PickerFlyout_Closed;
                    break;
                case 4:
                    ((global::Windows.UI.Xaml.UIElement)target).Tapped += this.LiveHeader_Tapped;
                    break;
                case 5:
                    ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)target).Click += this.filterBtn_Click;
                    break;
            }
            this._contentLoaded = true;
        }
    }
}
