/*
 * Runs the home page. One cached instance reloads its home and sync data each time it is shown,
 * and taps on tiles, headers and account controls become frame navigations or routed item
 * openings. The back command is replaced so that a first press only opens an exit popup for three
 * seconds, and a second press within that window leaves the page or the app. Launches with a vod
 * scheme open the half-screen player, and live-scheme launches only show a dialog. Page start and
 * end are reported to the analytics SDK from the navigation overrides.
 */
using Microsoft.Xaml.Interactivity;
using WELNOTIA.App.Common;
using WELNOTIA.App.ViewModel;
using WELNOTIA.Device;
using System;
using Windows.ApplicationModel.Background;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using System.Threading.Tasks;
using UmengSDK;

namespace WELNOTIA.App
{
    public sealed partial class MainPage : Page
    {
        /// <summary>
        /// Drives the page's navigation lifecycle. Its GoBackCommand replaces the default back
        /// behaviour, and the OnNavigatedTo and OnNavigatedFrom overrides must forward to it.
        /// </summary>
        private readonly NavigationHelper _navigationHelper;

        public MainPage()
        {
            this.InitializeComponent();

            // Required keeps this instance and its view models across navigations, so returning
            // here reuses the page instead of rebuilding it.
            NavigationCacheMode = NavigationCacheMode.Required;

            _navigationHelper = new NavigationHelper(this);
            // Back works in two steps. While ExitPopup is open, a press goes back in the frame
            // when it has history, and otherwise exits the app.
            _navigationHelper.GoBackCommand = new RelayCommand(() =>
            {
                if(ExitPopup.IsOpen)
                {
                    if (this.Frame != null && this.Frame.CanGoBack) this.Frame.GoBack();
                    else Application.Current.Exit();
                }
                else
                {
                    this.ShowExitPopup();
                }
            });
        }

        /// <summary>
        /// This method is async void and is not awaited. The popup stays open for 3000 ms, and a
        /// second back press only counts during that window.
        /// </summary>
        private async void ShowExitPopup()
        {
            ExitPopup.IsOpen = true;
            await Task.Delay(3000);
            ExitPopup.IsOpen = false;
        }

        /// <summary>
        /// Only the vod and live schemes are handled, and for vod the whole URI string becomes the
        /// page parameter. Any other scheme does nothing, and any exception, including one from the
        /// dialog, is caught and ignored.
        /// </summary>
        public async void NavigateToProtocolPage(Uri protocolUri)
        {
            try
            {
                if (protocolUri.Scheme == "vod")
                {
                    this.Frame.Navigate(typeof(HalfScreenVodPage), protocolUri.ToString());
                    return;
                }
                else if(protocolUri.Scheme=="live")
                {
                    var dialog = new MessageDialog("直播频道即将归来。");
                    dialog.Commands.Add(new UICommand("退下"));
                    await dialog.ShowAsync();
                }
            }
            catch { }
        }


        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
             _navigationHelper.OnNavigatedTo(e);
             if (this.DataContext is HomePageViewModel hpvm)
             {
               // The CanExecute guard lets the view model decide whether a load may start now.
               if(hpvm.AutoLoadCommand.CanExecute(null)) hpvm.AutoLoadCommand.Execute(null);
             }
             // The latest history and favourites are read again on every arrival, since a video
             // watched or added meanwhile changes them.
             if (PreviewSyncContainer.DataContext is PreviewSyncViewModel psvm)
             {
               if(psvm.LoadCommand.CanExecute(null)) psvm.LoadCommand.Execute(null);
             }
             UmengSDK.UmengAnalytics.TrackPageStart("MainPage");
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            _navigationHelper.OnNavigatedFrom(e);
            UmengSDK.UmengAnalytics.TrackPageEnd("MainPage");
        }

        private void searchBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(SearchPage));
        }

        /// <summary>
        /// The tap has three outcomes. When not logged in and idle, it opens the login page unless
        /// the account already reports online. When logged in and idle, it shows the flyout
        /// attached to the sender, which must be a Grid. While loading, taps are ignored.
        /// </summary>
        private void AccountInfoContainer_Tapped(object sender, TappedRoutedEventArgs e)
        {
            var avm = (sender as FrameworkElement).DataContext as AccountViewModel;
            if (avm == null) 
                return;
            if (!avm.IsLoggedIn && !avm.IsLoading)
            {
                if (!Context.Current.CurrentAccount.IsOnline)
                    this.Frame.Navigate(typeof(LoginRegPage));
            }
            else if (avm.IsLoggedIn && !avm.IsLoading)
            {
                FlyoutBase.ShowAttachedFlyout((sender as Grid));
            }
        }

        private void GetVipBtn_Click(object sender, RoutedEventArgs e)
        {
            // Opens the VIP page only when the current account is online; otherwise the click is
            // ignored.
            if (Context.Current.CurrentAccount.IsOnline)
                this.Frame.Navigate(typeof(VIPWebPage));
        }

        private void GetVipBtn_Tapped(object sender,TappedRoutedEventArgs e)
        {
            // Marking the tap handled stops it from bubbling to ancestor Tapped handlers, so the
            // Click handler is the button's only action.
            e.Handled = true;
        }

        private void GetVIPMenuItem_Click(object sender,RoutedEventArgs e)
        {
            if (Context.Current.CurrentAccount.IsOnline)
                this.Frame.Navigate(typeof(VIPWebPage));
        }

        /// <summary>
        /// A tapped category tile, recommendation, or latest history or favourite entry opens what
        /// it links to.
        /// </summary>
        private void Item_ItemClick(object sender, ItemClickEventArgs e)
        {
            Router.NavItem(e.ClickedItem);
        }

        private void Flip_ItemClicked(object sender, Controls.Flip.FlipItemClickArgs e)
        {
            Router.NavItem(e.ClickedItem);
        }

        /// <summary>
        /// The container's DataContext is its recommendation group, whose header opens the group's
        /// link.
        /// </summary>
        private void RecommendGroup_HeaderTapped(object sender, TappedRoutedEventArgs e)
        {
            Router.NavItem((sender as FrameworkElement).DataContext);
        }

        private void RecentHeader_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // SyncPage takes a string key that picks the list it shows: Recent here, and Favorite
            // in the handler below.
            this.Frame.Navigate(typeof(SyncPage),"Recent");
        }

        private void FavoritesHeader_Tapped(object sender, TappedRoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(SyncPage),"Favorite");
        }

        /// <summary>
        /// Replaces any registration named UpdateTileTask with a new one. This happens only when
        /// access is granted with real-time connectivity; any other status registers nothing.
        /// Failures are sent to analytics.
        /// </summary>
        async private void RegisterBackgroundTask()
        {
            try
            {
                var taskName = "UpdateTileTask";
                var taskEntryPoint = "WELNOTIA.App.BackgroundTasks.UpdateTileTask";
                var access = await BackgroundExecutionManager.RequestAccessAsync();
                if (access == BackgroundAccessStatus.AllowedMayUseActiveRealTimeConnectivity ||
                    access == BackgroundAccessStatus.AllowedWithAlwaysOnRealTimeConnectivity)
                {
                    foreach (var t in BackgroundTaskRegistration.AllTasks)
                    {
                        // Unregister(true) also cancels a running instance, so only the new
                        // registration remains afterwards.
                        if (t.Value.Name == taskName) t.Value.Unregister(true);
                    }

                    var taskBuilder = new BackgroundTaskBuilder()
                    {
                        Name = taskName,
                        TaskEntryPoint = taskEntryPoint
                    };

                    // This is a repeating trigger every 15 minutes, because oneShot is false.
                    taskBuilder.SetTrigger(new TimeTrigger(15, false));

                    taskBuilder.Register();
                }

            }
            catch (Exception ex)
            {
                UmengAnalytics.TrackException(ex,"");
            }
        }

        private void AboutUsBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(AboutUs));
        }
    }
}
