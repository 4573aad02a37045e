using System;
using WELNOTIA.App.Common;
using WELNOTIA.App.ViewModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace WELNOTIA.App
{
    /// <summary>
    /// Hot keywords and the search history until a search is made, then the feature films and the
    /// other videos found for the keyword.
    /// </summary>
    public sealed partial class SearchPage : Page
    {
        private readonly NavigationHelper _navigationHelper;

        public SearchPage()
        {
            this.InitializeComponent();

            _navigationHelper = new NavigationHelper(this);
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            _navigationHelper.OnNavigatedTo(e);
            // Loads the hot keywords and the search history; CanExecute skips the load when both
            // are already shown.
            var vm = this.DataContext as SearchViewModel;
            if (vm != null && vm.AutoLoadCommand.CanExecute(null))
                vm.AutoLoadCommand.Execute(null);
            UmengSDK.UmengAnalytics.TrackPageStart("SearchPage");
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            _navigationHelper.OnNavigatedFrom(e);
            UmengSDK.UmengAnalytics.TrackPageEnd("SearchPage");
        }

        /// <summary>
        /// Searches for the keyword in the search box (the view model's Keyword).
        /// </summary>
        private void SearchBtn_Click(object sender, RoutedEventArgs e)
        {
            var vm = this.DataContext as SearchViewModel;
            if (vm != null && vm.SearchCommand.CanExecute(null))
                vm.SearchCommand.Execute(null);
        }

        /// <summary>
        /// A tapped hot keyword or history entry becomes the keyword and is searched at once.
        /// </summary>
        private void Keyword_ItemClick(object sender, ItemClickEventArgs e)
        {
            var vm = this.DataContext as SearchViewModel;
            var keyword = e.ClickedItem as String;
            if (vm == null || String.IsNullOrEmpty(keyword))
                return;
            vm.Keyword = keyword;
            if (vm.SearchCommand.CanExecute(null))
                vm.SearchCommand.Execute(null);
        }

        private void ResultList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var itemToNav = e.ClickedItem as VodChannelItemViewModel;
            if (itemToNav != null && itemToNav.NavCommand.CanExecute(null))
                itemToNav.NavCommand.Execute(null);
        }

        private void CleanRecordBtn_Click(object sender, RoutedEventArgs e)
        {
            var vm = this.DataContext as SearchViewModel;
            if (vm != null && vm.CleanRecordCommand.CanExecute(null))
                vm.CleanRecordCommand.Execute(null);
        }

        private void RefreshBtn_Click(object sender, RoutedEventArgs e)
        {
            var vm = this.DataContext as SearchViewModel;
            if (vm != null && vm.RefreshCommand.CanExecute(null))
                vm.RefreshCommand.Execute(null);
        }
    }
}
