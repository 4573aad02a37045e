/*
 * Shows two pivot tabs of synced items, favorites at index 0 and recents at index 1, each backed
 * by a view model taken from its pivot item's DataContext. A string navigation parameter can
 * preselect a tab, and then both tabs' view models are told to load. The select button puts the
 * current tab's list into multi-selection and locks the pivot. A delete or the back command leaves
 * that mode and restores the same button visibility, and list taps do not navigate while it is
 * active.
 */
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.Foundation.Collections;
using WELNOTIA.App.Common;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using WELNOTIA.App.ViewModel;

namespace WELNOTIA.App
{
    /// <summary>
    /// 可用于自身或导航至 Frame 内部的空白页。
    /// </summary>
    public sealed partial class SyncPage : Page
    {

        /// <summary>
        /// Handles back-key and navigation state for this page; the page's navigation overrides
        /// below must forward to it.
        /// </summary>
        private NavigationHelper _navigationHelper;
        
        public SyncPage()
        {
            this.InitializeComponent();

            this._navigationHelper = new NavigationHelper(this);
            // While the pivot is locked in selection mode, back only leaves that mode and the page
            // stays; the frame navigates back only from the unlocked state.
            this._navigationHelper.GoBackCommand = new RelayCommand(() =>
            {
                //菜单状态的处理
                if (!MainPivot.IsLocked)
                {
                    //回退导航的正常处理
                    if (this.Frame != null && this.Frame.CanGoBack)
                        this.Frame.GoBack();
                }
                else
                {
                    // Repeats the reset at the end of DeleteBtn_Click: both lists return to no
                    // selection, and select and refresh replace delete.
                    MainPivot.IsLocked = false;
                    FavoriteList.SelectionMode = ListViewSelectionMode.None;
                    RecentList.SelectionMode = ListViewSelectionMode.None;
                    this.DeleteBtn.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                    this.SelectBtn.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.RefreshBtn.Visibility = Windows.UI.Xaml.Visibility.Visible;
                }
            });

        }

        #region NavigationHelper 注册

        /// <summary>
        /// 填充页面中显示的内容。
        /// </summary>
        /// <param name="e">事件数据，其中提供用于
        /// 此页的导航参数。</param>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            this._navigationHelper.OnNavigatedTo(e);

            // Only the exact strings "Recent" and "Favorite" pick a tab; any other parameter,
            // including null, leaves the current index unchanged.
            if (e.Parameter as String == "Recent")
                this.MainPivot.SelectedIndex = 1;
            else if (e.Parameter as String == "Favorite")
                this.MainPivot.SelectedIndex = 0;

            // Both tabs load on arrival; the refresh button reloads them the same way.
            foreach (var pivotItem in new[] { this.FavoritePivotItem, this.RecentPivotItem })
            {
                // A tab whose DataContext is not a SyncViewModel, or whose load command refuses,
                // is skipped.
                var vModel = pivotItem.DataContext as SyncViewModel;
                if (vModel != null && vModel.LoadCommand.CanExecute(null))
                    vModel.LoadCommand.Execute(null);
            }

            UmengSDK.UmengAnalytics.TrackPageStart("SyncPage");
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            this._navigationHelper.OnNavigatedFrom(e);
            UmengSDK.UmengAnalytics.TrackPageEnd("SyncPage");
        }

        #endregion

        /// <summary>
        /// Only the visible tab's list enters multi-selection, and locking the pivot keeps the user
        /// from swiping to the other tab while it does.
        /// </summary>
        private void SelectBtn_Click(object sender, RoutedEventArgs e)
        {
            if (this.MainPivot.SelectedIndex == 0)
            {
                this.MainPivot.IsLocked = true;
                this.FavoriteList.SelectionMode = ListViewSelectionMode.Multiple;
            }
            else if (this.MainPivot.SelectedIndex == 1)
            {
                this.MainPivot.IsLocked = true;
                this.RecentList.SelectionMode = ListViewSelectionMode.Multiple;
            }
            // These visibility changes run for any index; the back command or a completed delete
            // undoes them.
            this.DeleteBtn.Visibility = Windows.UI.Xaml.Visibility.Visible;
            this.SelectBtn.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            this.RefreshBtn.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
        }

        private void DeleteBtn_Click(object sender, RoutedEventArgs e)
        {
            // The view model and the selected items are always taken from the same tab.
            var vModel = default(SyncViewModel);
            var itemsToDel = new List<SyncItemViewModel>();
            //multi delete
            if (MainPivot.SelectedIndex == 0)
            {
                vModel = this.FavoritePivotItem.DataContext as SyncViewModel;
                foreach (var i in FavoriteList.SelectedItems)
                {
                    var itemToDel = i as SyncItemViewModel;
                    itemsToDel.Add(itemToDel);
                }
            }
            else if (MainPivot.SelectedIndex == 1)
            {
                vModel = this.RecentPivotItem.DataContext as SyncViewModel;
                foreach (var i in RecentList.SelectedItems)
                {
                    var itemToDel = i as SyncItemViewModel;
                    itemsToDel.Add(itemToDel);
                }
            }
            else
            {
                return;
            }


            // If no view model was found or the command refuses the items, the method returns
            // before the reset below, so the page stays in selection mode with its items still
            // selected.
            if (vModel != null && vModel.DeleteCommand.CanExecute(itemsToDel))
            {
                vModel.DeleteCommand.Execute(itemsToDel);
            }
            else
                return;

            MainPivot.IsLocked = false;
            FavoriteList.SelectionMode = ListViewSelectionMode.None;
            RecentList.SelectionMode = ListViewSelectionMode.None;
            this.DeleteBtn.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            this.SelectBtn.Visibility = Windows.UI.Xaml.Visibility.Visible;
            this.RefreshBtn.Visibility = Windows.UI.Xaml.Visibility.Visible;
        }

        /// <summary>
        /// Taps are ignored in multi-selection; otherwise the tapped item's own NavCommand does the
        /// navigation.
        /// </summary>
        private void RecentList_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (RecentList.SelectionMode != ListViewSelectionMode.Multiple)
            {
                var itemToNav = e.ClickedItem as SyncItemViewModel;
                if (itemToNav != null && itemToNav.NavCommand.CanExecute(null))
                {
                    itemToNav.NavCommand.Execute(null);
                }
            }
        }

        private void FavoriteList_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (FavoriteList.SelectionMode != ListViewSelectionMode.Multiple)
            {
                var itemToNav = e.ClickedItem as SyncItemViewModel;
                if (itemToNav != null && itemToNav.NavCommand.CanExecute(null))
                {
                    itemToNav.NavCommand.Execute(null);
                }
            }
        }

        private void RefreshBtn_Click(object sender, RoutedEventArgs e)
        {
            // Each tab is cast to its own type here, FavoritesViewModel and RecentsViewModel; a
            // tab whose DataContext is of another type is not reloaded.
            var favoriteModel = this.FavoritePivotItem.DataContext as FavoritesViewModel;
            if (favoriteModel != null && favoriteModel.LoadCommand.CanExecute(null))
            {
                favoriteModel.LoadCommand.Execute(null);
            }

            var recentModel = this.RecentPivotItem.DataContext as RecentsViewModel;
            if (recentModel != null && recentModel.LoadCommand.CanExecute(null))
            {
                recentModel.LoadCommand.Execute(null);
            }
        }
    }
}
