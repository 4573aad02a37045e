/*
 * Runs a video-on-demand page whose player takes a 16:9 strip in portrait and the whole screen in
 * landscape, with the channel's video list beside it. Navigation turns the page parameter into
 * album, channel or video IDs for the view model and starts loading. The view model's
 * CurrentVideoChanged then sets the player's DataContext and quality list, and the chosen quality
 * reaches the MediaElement through SetSource. Orientation events switch visual states and resize
 * the player, and network changes can pause playback on cellular data. Player state changes hold
 * or release the screen-on request and show or hide the controls, and all sensor, display and
 * network handlers are removed again on leaving the page.
 */
using WELNOTIA.App.ViewModel;
using System;
using System.Linq;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Graphics.Display;
using Windows.Networking.Connectivity;
using Windows.Phone.UI.Input;
using Windows.System.Display;
using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;
using Windows.UI.ViewManagement;
using Coding4Fun.Toolkit.Controls;
using Windows.Devices.Sensors;
using UmengSDK;
using Windows.UI.Core;

namespace WELNOTIA.App
{
    /// <summary>
    /// 可用于自身或导航至 Frame 内部的空白页。
    /// </summary>
    public sealed partial class HalfScreenVodPage : Page
    {
        private readonly WELNOTIA.App.Common.NavigationHelper _navigationHelper;

        /// <summary>
        /// Device sensor whose upright reading lets the page rotate back to portrait after the
        /// full-screen button has locked it to landscape.
        /// </summary>
        private SimpleOrientationSensor _orientationSensor;

        public HalfScreenVodPage()
        {
            this.InitializeComponent();

            _navigationHelper = new WELNOTIA.App.Common.NavigationHelper(this);
            // Back first leaves full screen and multi-select mode; only then does it leave the page.
            _navigationHelper.GoBackCommand = new WELNOTIA.App.Common.RelayCommand(ExitFullScreenOrGoBack);
            _orientationSensor = SimpleOrientationSensor.GetDefault();

            // The view model comes from the page's DataContext. Without it the video group source
            // stays empty and current-video changes are never observed.
            var vm = DataContext as VodChannelDetailViewModel;
            if (vm != null)
            {
                VideoGroupSource.Source = vm.Groups;
                vm.CurrentVideoChanged += HalfScreenVodPage_CurrentVideoChanged;
            }
        }

        protected async override void OnNavigatedTo(NavigationEventArgs e)
        {
           
            _navigationHelper.OnNavigatedTo(e);
            // These three subscriptions are paired with the removals in OnNavigatedFrom, so a
            // cached page does not keep reacting after it is left.
            _orientationSensor.OrientationChanged +=
                    orientationSensor_OrientationChanged;
            DisplayInformation.GetForCurrentView().OrientationChanged += HalfScreenVodPage_OrientationChanged;
            NetworkInformation.NetworkStatusChanged += NetworkInformation_NetworkStatusChanged;

            var vm = DataContext as VodChannelDetailViewModel;
            if (vm == null) return;
            // A parameter that is not an absolute URI string must be a boxed int channel ID,
            // because the else branch casts it directly.
            if (Uri.IsWellFormedUriString(e.Parameter.ToString(), UriKind.Absolute))
            {
                //系统内部调用
                var uri = new Uri(e.Parameter.ToString());
                switch (uri.Scheme)
                {
                    case "app":
                        var query = uri.Query;
                        // An app link without type=vod only shows a notice and returns, so neither
                        // the load command nor page tracking runs.
                        if (query == null || !query.Contains("type=vod"))
                        {
                            var messageBox = new MessageDialog("直播频道即将归来。");
                            messageBox.Commands.Add(new UICommand("退下"));
                            await messageBox.ShowAsync();
                            return;
                        }
                        // Splits the query into name=value pairs. A non-numeric vid or sid makes
                        // Convert.ToInt32 throw, and a missing one stays 0.
                        var ts = query.TrimStart('?').Split(new[] {'&'});
                        var vid = 0;//传入的频道ID
                        var sid = 0;//传入的专辑ID

                        foreach (var t in ts)
                        {
                            if (t.StartsWith("vid=")) vid = Convert.ToInt32(t.Remove(0, 4));
                            if (t.StartsWith("sid=")) sid = Convert.ToInt32(t.Remove(0, 4));
                        }

                        //mref的参数对应id
                        //如果vid存在,sid也存在,那么vid是视频ID,sid是专辑ID
                        //如果vid存在,sid不存在,那么vid是专辑ID
                        var albumId = sid != 0 ? sid : vid;
                        // For example, ?type=vod&vid=12&sid=34 gives album 34 and video 12, while
                        // ?type=vod&vid=12 gives album 12 and video 0, which takes the
                        // single-argument Initial.
                        var videoId = sid != 0 ? vid : 0;

                        if (videoId == 0)
                            vm.Initial(albumId);
                        else
                            vm.Initial(albumId, videoId);

                        
                        break;

                    case "vod":
                        //查询指定点播页
                        var channelId = Convert.ToInt32(uri.Host);
                        var playId = 0; //如果未在URL指定要播放的视频点播ID,设为0
                        if (uri.Query != null && !string.IsNullOrEmpty(uri.Query))
                        {
                            var qs = uri.Query.TrimStart('?').Split('&');
                            foreach (
                                var q in
                                    qs.Where(q => q.StartsWith("pid=")))
                            {
                                // Only the first pid pair is read. If TryParse fails, playId is
                                // set to 0 and the channel opens with no chosen video.
                                int.TryParse(q.Substring(4, q.Length - 4), out playId);
                                break;
                            }
                        }

                        if (playId == 0)
                            vm.Initial(channelId);
                        else
                            vm.Initial(channelId, playId);
                        
                        break;
                }
               
            }
            else
            {
                vm.Initial((int)e.Parameter);
                
            }

            // Loads the channel and its episodes; the episode it picks becomes CurrentVideo.
            if (vm.LoadCommand.CanExecute(null))
                vm.LoadCommand.Execute(null);

            // Pairs with TrackPageEnd in OnNavigatedFrom, so the analytics page timing covers the
            // visit.
            UmengAnalytics.TrackPageStart("HalfScreenVodPage");
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            _navigationHelper.OnNavigatedFrom(e);
            _orientationSensor.OrientationChanged -=
                    orientationSensor_OrientationChanged;
            DisplayInformation.GetForCurrentView().OrientationChanged -= HalfScreenVodPage_OrientationChanged;
            NetworkInformation.NetworkStatusChanged -= NetworkInformation_NetworkStatusChanged;

            // Turning caching off on a back navigation means a later visit builds a fresh page
            // instead of reusing this one.
            if (e.NavigationMode==NavigationMode.Back)
            {
                //当用户按返回键后立即销毁内存,避免资源泄露
                NavigationCacheMode = NavigationCacheMode.Disabled;
            }

            // Resets rotation to portrait only, so the pages after this one do not inherit the
            // landscape lock.
            DisplayInformation.AutoRotationPreferences = DisplayOrientations.Portrait;

            var vm = DataContext as VodChannelDetailViewModel;
            if (vm != null)
            {
                // Passes the current playback position so the view model can record the video in
                // recent history with where playback stopped.
                if (vm.AddRecentCommand.CanExecute(MediaElement.Position))
                {
                    vm.AddRecentCommand.Execute(MediaElement.Position);
                }
            }
            UmengAnalytics.TrackPageEnd("HalfScreenVodPage");

            //强制关闭屏幕常亮请求
            if (_displayRequest != null)
            {
                _displayRequest.RequestRelease();
                _displayRequest = null;
            }
        }

        private void orientationSensor_OrientationChanged(
                    SimpleOrientationSensor sender,
                    SimpleOrientationSensorOrientationChangedEventArgs args)
        {
            var orientation = args.Orientation;
            // Only the upright reading widens the preferences again. After the full-screen button
            // allows landscape only, holding the phone upright lets the display return to
            // portrait.
            if (orientation == SimpleOrientation.NotRotated)
            {
                DisplayInformation.AutoRotationPreferences = DisplayOrientations.Landscape | DisplayOrientations.Portrait | DisplayOrientations.LandscapeFlipped;
            }
        }

        /// <summary>
        /// Responds to the orientation the display actually takes, not to sensor readings. Portrait
        /// restores the info panel, app bar and status bar, and both landscape orientations hide
        /// them for full screen.
        /// </summary>
        async void HalfScreenVodPage_OrientationChanged(DisplayInformation sender, object args)
        {
            var statusBar = StatusBar.GetForCurrentView();

            if (DisplayInformation.GetForCurrentView().CurrentOrientation == DisplayOrientations.Portrait)
            {
                VideoInfoContainer.Visibility = Visibility.Visible;
                AppBar.Visibility = Visibility.Visible;

                await statusBar.ShowAsync();

                VisualStateManager.GoToState(this, NormalState.Name, true);
                // Called after the state change so the player is resized for the new orientation
                // even if no SizeChanged follows.
                SetPlayerContainerSize();
            }
            else if(DisplayInformation.GetForCurrentView().CurrentOrientation == DisplayOrientations.LandscapeFlipped||
                DisplayInformation.GetForCurrentView().CurrentOrientation == DisplayOrientations.Landscape)
                
            {
                VideoInfoContainer.Visibility = Visibility.Collapsed;
                AppBar.Visibility = Visibility.Collapsed;

                await statusBar.HideAsync();

                VisualStateManager.GoToState(this, FullScreenState.Name, true);
                SetPlayerContainerSize();
            }
            
        }

        private void ScreenBtn_Click(object sender, RoutedEventArgs e)
        {
            // From portrait this allows landscape only, which forces the display to turn. In
            // landscape the button does nothing.
            if (DisplayInformation.GetForCurrentView().CurrentOrientation == DisplayOrientations.Portrait)
            {
                DisplayInformation.AutoRotationPreferences = DisplayOrientations.Landscape | DisplayOrientations.LandscapeFlipped;
            }
        }

        private void HalfScreenVodPage_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            SetPlayerContainerSize();
        }
         
        public void SetPlayerContainerSize()
        {
            // In portrait the player keeps 16:9 at full page width, so a page 480 wide gives a
            // height of 480/16*9 = 270. Other orientations, such as PortraitFlipped, leave the
            // size unchanged.
            if (DisplayInformation.GetForCurrentView().CurrentOrientation == DisplayOrientations.Portrait)
            {
                PlayerContainer.Height = ActualWidth/16*9;
                PlayerContainer.Width = ActualWidth;
            }
            else if(DisplayInformation.GetForCurrentView().CurrentOrientation == DisplayOrientations.LandscapeFlipped
                ||DisplayInformation.GetForCurrentView().CurrentOrientation == DisplayOrientations.Landscape)
            {
                PlayerContainer.Height = ActualHeight;
                PlayerContainer.Width = ActualWidth;
            }
        }

        async void NetworkInformation_NetworkStatusChanged(object sender)
        {
            // Network changes are reported off the UI thread, so the check runs on the dispatcher,
            // where the MediaElement and dialogs may be used.
            await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, async () =>
            {
                // No prompt is needed when nothing is loaded or playback is stopped.
                if (MediaElement.CurrentState == MediaElementState.Closed || MediaElement.CurrentState == MediaElementState.Stopped)
                {
                    return;
                }
                await CheckNetwork();
            });
        }

        private async Task<bool> CheckNetwork()
        {
            //检查是否有网络存在
            ConnectionProfile profile = NetworkInformation.GetInternetConnectionProfile();
            // With no internet profile the check still returns true, so playback is only blocked
            // on a cellular connection.
            if (profile == null)
            {
                return true;
            }
            //检查是否是在使用流量
            if (profile.IsWwanConnectionProfile &&
                 Frame.CurrentSourcePageType == GetType())
            {
                MediaElement.Pause();
                var md = new MessageDialog("正在使用移动网络播放!");
                md.Commands.Add(new UICommand("朕知道了"));
                // The dialog ignores input for a short delay after it appears, so a stray tap
                // cannot dismiss it unseen.
                md.Options = MessageDialogOptions.AcceptUserInputAfterDelay;
                await md.ShowAsync();
                return false;
            }
            return true;
        }

        private void Border_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var border = sender as Border;
            if (border == null)
                return;
            // Sizing waits until the list has a measured width, because a zero width would give
            // negative item widths.
            if (VideoGridView.ActualWidth != 0)
            {
                if ((DataContext as VodChannelDetailViewModel).IsGrid)
                {
                    // In grid mode, a list wider than 400 fits four items per row and a narrower
                    // one fits three, each with 10 of margin. For example, a width of 480 gives
                    // 480/4-10 = 110.
                    if (VideoGridView.ActualWidth >= 450)
                    {
                        border.Width = VideoGridView.ActualWidth / 4 - 10;
                    }
                    else if (VideoGridView.ActualWidth > 400)
                    {
                        border.Width = VideoGridView.ActualWidth / 4 - 10;
                    }
                    else
                    {
                        border.Width = VideoGridView.ActualWidth / 3 - 10;
                    }
                }
                else
                {
                    // In list mode each item spans the list width minus 15.
                    border.Width = VideoGridView.ActualWidth - 15;
                }
            }
        }

        private async void DownloadButton_Click(object sender, RoutedEventArgs e)
        {
            MessageDialog md = new MessageDialog("此处正在施工,下载即将回来。");
            md.Commands.Add(new UICommand("退下"));
            await md.ShowAsync();
        }

        private void ConfirmButton_Click(object sender, RoutedEventArgs e)
        {
            // MainPivot.IsLocked and SelectionMode Multiple together act as the page's
            // multi-select mode. Confirm leaves it and restores the normal buttons.
            if (VideoGridView.SelectionMode == ListViewSelectionMode.None)
                return;
            VideoGridView.SelectionMode = ListViewSelectionMode.None;
            MainPivot.IsLocked = false;

            DownloadButton.Visibility = Visibility.Visible;
            AddFavButton.Visibility = Visibility.Visible;
            ConfirmButton.Visibility = Visibility.Collapsed;
        }

        private void VideoGridView_ItemClick(object sender, ItemClickEventArgs e)
        {
            // In normal mode a click makes the item the current video, which raises
            // CurrentVideoChanged and starts playback.
            if (VideoGridView.SelectionMode == ListViewSelectionMode.None)
            {
                var vm = DataContext as VodChannelDetailViewModel;
                vm.CurrentVideo = e.ClickedItem as VodVideoViewModel;
            }

            if (VideoGridView.SelectionMode == ListViewSelectionMode.Multiple)
            {
                var vvm = e.ClickedItem as VodVideoViewModel;
                // In multi-select mode, videos already downloaded cannot be added to the
                // selection.
                if (vvm.IsDownload)
                {
                    return;
                }
                VideoGridView.SelectedItems.Add(vvm);
            }
        }

        public void ScrollToCurrentVideo()
        {
            // The player's DataContext is the current video, so the list scrolls to the item now
            // playing.
            if (PlayerContainer.DataContext != null)
                VideoGridView.ScrollIntoView(PlayerContainer.DataContext);
        }

        private void VideoGroupHeader_Tapped(object sender, TappedRoutedEventArgs e)
        {
            FlyoutBase.ShowAttachedFlyout(VideoGridView);
        }

        private void ListPickerFlyout_ItemsPicked(ListPickerFlyout sender, ItemsPickedEventArgs args)
        {
            if (sender != null && sender.SelectedItem != null)
            {
                var vvgvm = sender.SelectedItem as VodVideoGroupViewModel;
                if (vvgvm != null && vvgvm.Videos != null && vvgvm.Videos.Count > 0)
                {
                    // Scrolls so the picked group's first video sits at the top of the list. Empty
                    // groups are skipped.
                    VideoGridView.ScrollIntoView(vvgvm.Videos.First(),ScrollIntoViewAlignment.Leading);
                }
            }
        }

        private void MainPivot_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The second pivot item hides the download button, and every other item shows it.
            if (MainPivot.SelectedIndex == 1)
            {
                DownloadButton.Visibility = Visibility.Collapsed;
            }
            else
            {
                DownloadButton.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// The new current video becomes the player's DataContext and its qualities fill the list.
        /// Its play info is then loaded, and the quality it picks gives the player its source.
        /// </summary>
        void HalfScreenVodPage_CurrentVideoChanged(object sender, EventArgs e)
        {
            // The old video's handler is removed first, so its later property changes cannot
            // change this page's quality list or alert.
            var oldVideo = PlayerContainer.DataContext as VodVideoViewModel;
            if (oldVideo != null)
                oldVideo.PropertyChanged -= CurrentVideo_PropertyChanged;

            var video = (sender as VodChannelDetailViewModel).CurrentVideo;
            PlayerContainer.DataContext = video;
            PlayInfoList.ItemsSource = video == null ? null : video.PlayInfos;
            // Nothing is chosen yet, so the player stops and the first source set resumes from the
            // video's saved position.
            SetSource();
            if (video == null)
                return;
            // Videos that may not be played show the VIP alert over the player. The
            // PropertyChanged handler keeps this up to date afterwards.
            VIPAlertContainer.Visibility = video.AllowPlay ? Visibility.Collapsed : Visibility.Visible;
            video.PropertyChanged += CurrentVideo_PropertyChanged;
            if (video.LoadCommand.CanExecute(null))
                video.LoadCommand.Execute(null);
        }

        /// <summary>
        /// The quality the video picks is selected in the list, and a video the account may not
        /// play shows the VIP alert.
        /// </summary>
        void CurrentVideo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var video = sender as VodVideoViewModel;
            // Choosing the item in PlayInfoList raises its SelectionChanged, which calls
            // SetSource, so a quality picked by the video reaches the player.
            if (e.PropertyName == "CurrentPlayerInfo")
                PlayInfoList.SelectedItem = video.CurrentPlayerInfo;
            else if (e.PropertyName == "AllowPlay")
                VIPAlertContainer.Visibility = video.AllowPlay ? Visibility.Collapsed : Visibility.Visible;
        }

        private void PlayInfoList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SetSource();
        }

        public async void SetSource()
        {
            
            // Calls come from a new current video, a quality change or the play button. An empty
            // selection stops the player and sets the flag, so the next source resumes from the
            // video's saved position.
            var playInfo = PlayInfoList.SelectedItem as PlayInfoViewModel;
            if (playInfo == null)
            {
                MediaElement.Stop();
                _isResetPos = true;
                return;
            }
            MediaElement.Source = playInfo.Location;
            // The saved position is applied only to the first source after a reset. Switching
            // quality mid-video keeps the player's own handling of Position.
            if (_isResetPos)
            {
                var video = PlayerContainer.DataContext as VodVideoViewModel;
                if (video != null)
                {
                    MediaElement.Position = video.CurrentPosition;
                }
            }

            _isResetPos = false;
            // When the check refuses, for example on cellular data, AutoPlay is turned off so the
            // new source does not start by itself.
            if (!await CheckNetwork())
            {
                MediaElement.AutoPlay = false;
                MediaElement.Stop();
                return;
            }
            MediaElement.AutoPlay = true;
            MediaElement.Play();
        }

        private void PlayBtn_Click(object sender, RoutedEventArgs e)
        {
            if (MediaElement.CurrentState == MediaElementState.Playing)
            {
                MediaElement.Pause();
                return;
            }
            // A closed player has no media, so the selected quality is loaded again before Play.
            if (MediaElement.CurrentState == MediaElementState.Closed)
            {
                SetSource();
            }
            MediaElement.Play();
        }

        private void PlayerContainer_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Taps that did not land on the video surface itself, such as on HUD buttons, are
            // marked handled and do not toggle the controls.
            if (e.OriginalSource != MediaElement)
            {
                e.Handled = true;
                return;
            }
            if (PlayerHUDStates.CurrentState == HiddenState)
            {
                // Showing the controls restarts the idle clock that AutoHidden measures against.
                _tapTime = DateTime.Now;
                VisualStateManager.GoToState(this, VisibleState.Name, true);
                AutoHidden();
            }
            else if (PlayerHUDStates.CurrentState == VisibleState || PlayerHUDStates.CurrentState == null) //如果可视，则隐藏(默认状态为Null)
            {
                VisualStateManager.GoToState(this, HiddenState.Name, true);
            }

        }

        /// <summary>
        /// Time of the last interaction with the player or controls. AutoHidden measures idle time
        /// from it.
        /// </summary>
        DateTime _tapTime;

        //自动隐藏
        private async void AutoHidden()
        {
            // Checks every 5 seconds and hides the controls once 10 seconds pass since _tapTime. A
            // tap at 0 and a move at 7 give checks at 5, 10 and 15, then hiding at about 20.
            if (PlayerHUDStates.CurrentState != VisibleState && PlayerHUDStates.CurrentState != null) return;

            //检查是否在计时10秒以内有过操作
            var elapsed = (DateTime.Now - _tapTime);
            while (elapsed.TotalSeconds < 10)
            {
                await Task.Delay(TimeSpan.FromSeconds(5));
                elapsed = (DateTime.Now - _tapTime);
            }
            VisualStateManager.GoToState(this, HiddenState.Name, true);
        }

        private void PlayerHUDGrid_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Taps, holds and pointer moves on the controls only push the idle clock forward,
            // which keeps AutoHidden waiting.
            _tapTime = DateTime.Now;
        }

        private void PlayerHUDGrid_Holding(object sender, HoldingRoutedEventArgs e)
        {
            _tapTime = DateTime.Now;
        }

        private void PlayerHUDGrid_PointerMoved(object sender, PointerRoutedEventArgs e)
        {
            _tapTime = DateTime.Now;
        }

        //DisplayRequest,win8.1 api实现
        private DisplayRequest _displayRequest;

        private void MediaElement_CurrentStateChanged(object sender, RoutedEventArgs e)
        {
            _tapTime = DateTime.Now;
            if (MediaElement.CurrentState == MediaElementState.Opening ||
                MediaElement.CurrentState == MediaElementState.Buffering ||
                MediaElement.CurrentState == MediaElementState.Playing)
            {
                // The null check keeps one active request at a time, so each RequestActive is
                // matched by one RequestRelease.
                if (_displayRequest == null)
                {
                    _displayRequest = new DisplayRequest();
                    _displayRequest.RequestActive();
                }
                // Opening and buffering keep the controls shown. Reaching Playing starts the
                // auto-hide wait.
                if (MediaElement.CurrentState != MediaElementState.Playing)
                {
                    VisualStateManager.GoToState(this, VisibleState.Name, true);
                }
                else
                {
                    AutoHidden();
                }
            }
            else
            {
                // Paused, stopped, closed and failed states release the screen-on request and keep
                // the controls visible.
                if (_displayRequest != null)
                {
                    _displayRequest.RequestRelease();
                    _displayRequest = null;
                }
                VisualStateManager.GoToState(this, VisibleState.Name, true);
            }
        }

        /// <summary>
        /// Tapping the quality list or its button toggles the list's visibility. Picking an item is
        /// handled by SelectionChanged.
        /// </summary>
        private void PlayInfoList_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (PlayInfoList.Visibility == Visibility.Visible)
            {
                PlayInfoList.Visibility = Visibility.Collapsed;
            }
            else
            {
                PlayInfoList.Visibility = Visibility.Visible;
            }
        }

        private void PlayInfoBtn_Click(object sender, RoutedEventArgs e)
        {
            if (PlayInfoList.Visibility == Visibility.Visible)
            {
                PlayInfoList.Visibility = Visibility.Collapsed;
            }
            else
            {
                PlayInfoList.Visibility = Visibility.Visible;
            }
        }

        private void MediaElement_MediaFailed(object sender, ExceptionRoutedEventArgs e)
        {
            // Playback failures are reported to analytics with the player's error message and are
            // not shown to the user.
            UmengAnalytics.TrackError("MediaElementError:" + e.ErrorMessage);
        }

        private void HyperlinkButton_Click(object sender, RoutedEventArgs e)
        {
            // Users who are not signed in go to the login page first. Signed-in users open the VIP
            // page.
            if (!Context.Current.CurrentAccount.IsOnline)
            {
                Frame.Navigate(typeof(LoginRegPage));
                return;
            }
            Frame.Navigate(typeof(VIPWebPage));
        }

        private void PlayerContainer_ManipulationInertiaStarting(object sender, ManipulationInertiaStartingRoutedEventArgs e)
        {
            // A very large deceleration stops inertia almost at once, so ManipulationCompleted,
            // which commits the seek, fires soon after the finger lifts.
            e.TranslationBehavior.DesiredDeceleration = 1e8;
        }
        /// <summary>
        /// True while a horizontal drag is seeking. _seekPos holds the target position, and
        /// _isResetPos marks that the next source should resume from the video's saved position.
        /// </summary>
        private bool _isSeekPos = false; 
        private TimeSpan _seekPos;
        bool _isResetPos = false;
        private void PlayerContainer_ManipulationCompleted(object sender, ManipulationCompletedRoutedEventArgs e)
        {
            // When the drag ends, the player jumps to the target, resumes and hides the seek
            // overlay.
            if (_isSeekPos)
            {
                _isSeekPos = false;
                MediaElement.Position = _seekPos;
                MediaElement.Play();
                SeekContainer.Visibility = Visibility.Collapsed;
            }
        }

        private void PlayerContainer_ManipulationDelta(object sender, ManipulationDeltaRoutedEventArgs e)
        {
            
                if (!_isSeekPos)
                {
                    // A seek can start only once media is past Opening, that is buffering,
                    // playing, paused or stopped, and only when the drag is more horizontal than
                    // vertical.
                    if (MediaElement.CurrentState > MediaElementState.Opening)
                    {
                    if (e.Delta.Translation.X != 0 &&
                           Math.Abs(e.Delta.Translation.X) > Math.Abs(e.Delta.Translation.Y) )
                       
                    {
                        _isSeekPos = true;
                        MediaElement.Pause();
                        SeekContainer.Visibility = Visibility.Visible;
                        // The seek starts from the current playback position, and each later delta
                        // moves it.
                        _seekPos = MediaElement.Position;
                        
                    }
                        
                    }
                }
            if (_isSeekPos)
            {
                // Each pixel of horizontal drag moves 1000/7 ms, so 70 pixels to the right move
                // forward 10 seconds and dragging left moves back.
                _seekPos = _seekPos.Add(new TimeSpan(0, 0, 0, 0, (int) (e.Delta.Translation.X * 1000/7)));
                // The target is clamped between zero and the media's natural duration.
                if (_seekPos.TotalMilliseconds < 0)
                {
                    _seekPos = TimeSpan.FromMilliseconds(0);
                }
                else if (_seekPos > MediaElement.NaturalDuration.TimeSpan)
                {
                    _seekPos = MediaElement.NaturalDuration.TimeSpan;
                }
                SeekTextBlock.Text = _seekPos.ToString("mm\\:ss");
                // The symbol compares the target with where playback paused, not with the previous
                // delta.
                if (_seekPos < MediaElement.Position)
                {
                    SeekSymbolTextBlock.Text = "⏪";
                }
                else
                {
                    SeekSymbolTextBlock.Text = "⏩";
                }
            }
        }

        private void ExitFullScreenOrGoBack()
        {
            // Back leaves the page only in portrait when multi-select is off. Otherwise it first
            // turns the display back to portrait and ends multi-select.
            if (!MainPivot.IsLocked && DisplayInformation.GetForCurrentView().CurrentOrientation == DisplayOrientations.Portrait)
            {
                if (Frame != null && Frame.CanGoBack)
                {
                    Frame.GoBack();
                }
            }
            else
            {
                if (DisplayInformation.GetForCurrentView().CurrentOrientation == DisplayOrientations.LandscapeFlipped
                    || DisplayInformation.GetForCurrentView().CurrentOrientation == DisplayOrientations.Landscape)
                {
                    DisplayInformation.AutoRotationPreferences = DisplayOrientations.Portrait;
                }
                MainPivot.IsLocked = false;
                VideoGridView.SelectionMode = ListViewSelectionMode.None;

                DownloadButton.Visibility = Visibility.Visible;
                AddFavButton.Visibility = Visibility.Visible;
                ConfirmButton.Visibility = Visibility.Collapsed;
            }
        }
    }
}
