/*
 * Code-behind for a cached page that lists live sport and game events, reloads its view model when
 * shown, and lets the user jump to a date group through a picker flyout. Tapped list items and
 * slider items both go to Router.NavItem, and the slider is kept at a 16:9 ratio. Page-view
 * tracking starts in OnNavigatedTo and ends in OnNavigatedFrom, so the two calls always come in
 * pairs.
 */
using WELNOTIA.App.Common;
using WELNOTIA.App.Controls;
using WELNOTIA.App.ViewModel;
using System;
using System.Linq;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace WELNOTIA.App
{
    public sealed partial class LiveCategoryPage : Page
    {
        private readonly NavigationHelper _navigationHelper;

        public LiveCategoryPage()
        {
            this.InitializeComponent();
            // Enabled lets the frame reuse this instance between visits, so the constructor may
            // run once while OnNavigatedTo runs on every visit.
            base.NavigationCacheMode = NavigationCacheMode.Enabled;

            _navigationHelper = new NavigationHelper(this);
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            _navigationHelper.OnNavigatedTo(e);
            // Runs on every arrival because the page is cached; CanExecute lets the view model
            // skip a reload.
            var vm = this.DataContext as LiveCategoryViewModel;
            if (vm != null && vm.AutoLoadCommand.CanExecute(null))
                vm.AutoLoadCommand.Execute(null);
            UmengSDK.UmengAnalytics.TrackPageStart("LiveCategoryPage");
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            _navigationHelper.OnNavigatedFrom(e);
            UmengSDK.UmengAnalytics.TrackPageEnd("LiveCategoryPage");
        }

        #region SportEventListView
        private void SportEventListViewGroupGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // The flyout is attached to the list view itself, not to the tapped header grid, so it
            // is shown from the list.
            FlyoutBase.ShowAttachedFlyout(this.SportEventListView);
        }


        private void SportEventListPickerFlyout_ItemsPicked(ListPickerFlyout sender, ItemsPickedEventArgs args)
        {
            // The cast gives null when nothing is picked or the item is not a date grouping, and
            // then nothing scrolls.
            var selectedItem = sender.SelectedItem as IGrouping<DateTime, LiveEventViewModel>;
            if (selectedItem != null)
            {
                // The Count check keeps First from throwing on an empty group; Leading puts the
                // group's first event at the top of the view.
                if (selectedItem.Count() > 0)
                {
                    this.SportEventListView.ScrollIntoView(selectedItem.First(), ScrollIntoViewAlignment.Leading);
                }
            }
        } 
        #endregion

        #region GameEventListView
        private void GameEventListViewGroupGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            FlyoutBase.ShowAttachedFlyout(this.GameEventListView);
        }


        private void GameEventListPickerFlyout_ItemsPicked(ListPickerFlyout sender, ItemsPickedEventArgs args)
        {
            // Same date-jump logic as the sport list, applied to the game list.
            var selectedItem = sender.SelectedItem as IGrouping<DateTime, LiveEventViewModel>;
            if (selectedItem != null)
            {
                if (selectedItem.Count() > 0)
                {
                    this.GameEventListView.ScrollIntoView(selectedItem.First(), ScrollIntoViewAlignment.Leading);
                }
            }
        } 
        #endregion


        /// <summary>
        /// Shows a modal notice with one dismiss command; the await only waits for the dialog to
        /// close and no result is used.
        /// </summary>
        private async void Grid_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            var dialog = new MessageDialog("直播频道即将归来。");
            dialog.Commands.Add(new UICommand("退下"));
            await dialog.ShowAsync();
        }

        /// <summary>
        /// A tapped game or sport event runs its own command: the notice for one on air, a toast
        /// for one ended or not yet started.
        /// </summary>
        private void Item_ItemClick(object sender, ItemClickEventArgs e)
        {
            Router.NavItem(e.ClickedItem);
        }

        private void Slider_ItemClicked(object sender, Controls.Slider.SliderItemClickArgs e)
        {
            Router.NavItem(e.ClickedItem);
        }

        private void Slider_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var slider = sender as Controls.Slider;
            // For example, a width of 400 gives a target height of 400 * 9 / 16 = 225.
            var height = slider.ActualWidth * 9 / 16;
            var offset = slider.ActualHeight - height;
            // Setting Height causes another layout pass and another SizeChanged event; the small
            // tolerance stops the handler from setting a value that already matches.
            if (offset > 0.002 || offset < -0.002)
            {
                slider.Height = height;
            }
        }
    }
}
