/*
 * Backs a detail page for one video-on-demand channel: it loads the channel's metadata and video
 * list, picks which video to show first, and saves watch history and favourites. `Initial` must
 * store a channel ID before `LoadCommand` runs `Load`, which fetches data, hands it to `BindData`
 * and then chooses `CurrentVideo`. `BindData` fills `Videos` and splits it into `Groups`, either
 * by blocks of `GROUP_COUNT` or by year, and sets the `IsGrid` and `IsGroup` layout flags.
 * `AddRecentCommand` and `AddFavoriteCommand` write sync items for the current account. Both, like
 * `Load`, retry a failed network call once by jumping back to a label.
 */
using WELNOTIA.App.Common;
using WELNOTIA.Data;
using WELNOTIA.Data.Net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Xaml.Controls;

namespace WELNOTIA.App.ViewModel
{
    public class VodChannelDetailViewModel : ValidateBindableBase
    {
        /// <summary>
        /// Size of each numbered block built in `BindData`, so 45 numbered videos become groups of
        /// 20, 20 and 5.
        /// </summary>
        const int GROUP_COUNT = 20;

        bool _isLoading;
        public bool IsLoading
        {
            get { return _isLoading; }
            private set { this.Setproperty(ref _isLoading, value); }
        }

        string _tips;
        public string Tips
        {
            get { return _tips; }
            private set { this.Setproperty(ref _tips, value); }
        }

        string _title;
        public string Title
        {
            get { return _title; }
            private set { this.Setproperty(ref _title, value); }
        }

        string _description;
        public string Description
        {
            get { return _description; }
            private set { this.Setproperty(ref _description, value); }
        }

        string _director;
        public string Director
        {
            get { return _director; }
            private set { this.Setproperty(ref _director, value); }
        }

        string _actor;
        public string Actor
        {
            get { return _actor; }
            private set { this.Setproperty(ref _actor, value); }
        }

        string _year;
        public string Year
        {
            get { return _year; }
            private set { this.Setproperty(ref _year, value); }
        }

        bool _isVIPChannel;
        public bool IsVIPChannel
        {
            get { return _isVIPChannel; }
            private set { this.Setproperty(ref _isVIPChannel, value); }
        }

        bool _isGroup;
        public bool IsGroup
        {
            get { return _isGroup; }
            private set { this.Setproperty(ref _isGroup, value); }
        }

        bool _isGrid;
        public bool IsGrid
        {
            get { return _isGrid; }
            private set { this.Setproperty(ref _isGrid, value); }
        }

        /// <summary>
        /// Selected video; the setter raises `CurrentVideoChanged` only when `Setproperty` returns
        /// true, so assigning the same video again raises nothing.
        /// </summary>
        VodVideoViewModel _currentVideo;
        public VodVideoViewModel CurrentVideo
        {
            get
            {
                return _currentVideo;
            }
            set
            {
                if (this.Setproperty(ref _currentVideo, value) && CurrentVideoChanged != null)
                    CurrentVideoChanged(this, null);
            }
        }
        public event EventHandler CurrentVideoChanged;

        public ObservableCollection<VodVideoGroupViewModel> Groups { get; private set; }

        public ObservableCollection<VodVideoViewModel> Videos { get; private set; }


        DelegateCommand _addRecentCommand;
        public System.Windows.Input.ICommand AddRecentCommand
        {
            get
            {
                // Created lazily on first access; can-execute is false while an `AddRecent` call
                // is in progress. A `TimeSpan` parameter is used as the resume position, and any
                // other parameter saves position zero.
                if (_addRecentCommand == null)
                    _addRecentCommand = new DelegateCommand(param =>
                    {
                        var position = TimeSpan.Zero;
                        if (param is TimeSpan)
                            position = (TimeSpan)param;

                        AddRecent(position);

                    }, param => !_isRecentBusy);
                return _addRecentCommand;
            }
        }

        DelegateCommand _addFavoriteCommand;
        public System.Windows.Input.ICommand AddFavoriteCommand
        {
            get
            {
                // Created lazily; can-execute is false while `AddFavorite` is running, so a second
                // tap cannot start an overlapping save.
                if (_addFavoriteCommand == null)
                    _addFavoriteCommand = new DelegateCommand(param =>
                    {
                        AddFavorite();
                    }, param => !_isFavBusy);
                return _addFavoriteCommand;
            }
        }

        DelegateCommand _loadCommand;
        public System.Windows.Input.ICommand LoadCommand
        {
            get
            {
                // Can execute only while not loading and while `Videos` is empty, so it no longer
                // executes once a load has filled the list.
                if (_loadCommand == null)
                    _loadCommand = new DelegateCommand(async param =>
                     {
                         await Load();

                     }, param => !IsLoading && Videos.Count == 0);
                return _loadCommand;
            }
        }

        DelegateCommand _nextVideoCommand;
        public System.Windows.Input.ICommand NextVideoCommand
        {
            get
            {
                // Moves `CurrentVideo` forward through `Videos`: from null to the first video,
                // from index 3 to index 4, and not past the last video. A current video that is
                // not in the list (`IndexOf` returns -1) is left unchanged.
                if (_nextVideoCommand == null)
                    _nextVideoCommand = new DelegateCommand(param =>
                    {
                        if (Videos != null && Videos.Count > 0)
                        {
                            if (CurrentVideo == null)
                                CurrentVideo = Videos.First();
                            else
                            {
                                var currentIndex = Videos.IndexOf(CurrentVideo);
                                if (currentIndex >= 0 && currentIndex < Videos.Count - 1)
                                    CurrentVideo = Videos[currentIndex + 1];
                            }
                        }
                    });
                return _nextVideoCommand;
            }
        }

        public VodChannelDetailViewModel()
        {
            Videos = new ObservableCollection<VodVideoViewModel>();
            Groups = new ObservableCollection<VodVideoGroupViewModel>();
        }

        /// <summary>
        /// Zero means no channel has been set yet; `Load` reads these IDs, so `Initial` must run
        /// first.
        /// </summary>
        int _channelID;
        int _videoID;
        /// <summary>
        /// Only the first call with a non-zero channel ID takes effect; later calls are ignored. A
        /// call with 0 leaves the view model open to a later call.
        /// </summary>
        public void Initial(int channelID)
        {
            if (_channelID != 0)
                return;

            _channelID = channelID;
        }
        /// <summary>
        /// Like the single-argument overload, but also records a video to select after loading; 0
        /// means none was requested.
        /// </summary>
        public void Initial(int channelID, int videoID)
        {
            if (_channelID != 0)
                return;

            _channelID = channelID;
            _videoID = videoID;
        }

        /// <summary>
        /// 加载频道详情和回顾视频
        /// </summary>
        /// <returns></returns>
        private async Task Load(CancellationToken cancellationToken = default(CancellationToken))
        {
            // This guard runs only on entry; a retry jumps to `LOAD` below it, so it does not
            // block itself.
            if (IsLoading)
                return;

            // Counts retries: the first `UnHandleDataException` or `HttpRequestException` re-runs
            // the attempt, and the second one reports failure.
            var loadCount = 0;
        LOAD:
            IsLoading = true;
            // Clears any error left by an earlier failed attempt before this attempt starts.
            RemoveError("IsLoading");
            Tips = "加载中...";
            try
            {
                SyncItem[] syncItems = null;
                // Failures while reading history are swallowed, so `syncItems` stays null, the
                // history step is skipped and the channel still loads.
                try
                {
                    syncItems = await Context.Current.CurrentAccount.GetSyncItems(SyncType.VodVideo);
                }
                catch { }

                var channel = await Context.Current.GetEPGChannel(_channelID, cancellationToken) as VodChannel;

                var videoCollection = await channel.LoadVideo(cancellationToken);

                //BindData绑定属性和视频集合
                BindData(channel, videoCollection);

                // Default selection; it is replaced below by the requested `_videoID` or by a
                // history entry if either matches.
                if (Videos.Count > 0)
                    CurrentVideo = Videos.First();

                //如果当前ViewModel中定义了传送过来的视频ID，则选中它，并显示该视频播放
                //否则尝试推荐历史视频播放

                //传入的视频ID不为空，直接定位选中播放
                if (_videoID != 0)
                {
                    foreach (var video in Videos)
                    {
                        if (video.ID == _videoID)
                        {
                            CurrentVideo = video;
                            Tips = String.Empty;//加载成功，可以隐藏提示文字
                            return;
                        }
                    }
                }

                // Without a requested video, this resumes the first history entry for this channel
                // that matches a listed video, restoring its saved position.
                if (syncItems != null)
                    foreach (var item in syncItems)
                    {
                        if (item.ChannelID == _channelID)
                        {
                            foreach (var video in Videos)
                            {
                                if (video.ID == item.VideoID)
                                {
                                    CurrentVideo = video;
                                    CurrentVideo.CurrentPosition = item.Position;
                                    Tips = String.Empty;//加载成功，可以隐藏提示文字
                                    return;
                                }
                            }
                        }
                    }

                Tips = String.Empty;//加载成功，可以隐藏提示文字

            }
            catch (UnHandleDataException)
            {
                // `goto` leaves the try statement, so the finally clause sets `IsLoading` to
                // false, and `LOAD` then sets it back to true for the second attempt.
                if (loadCount < 1)
                {
                    ++loadCount;
                    goto LOAD;
                }
                // The second failure ends here: the failure tip is shown and registered as a
                // validation error on `IsLoading`.
                IsLoading = false;
                Tips = "加载失败，请检查网络。";
                AddError("IsLoading", Tips);
            }
            catch (HttpRequestException)
            {
                if (loadCount < 1)
                {
                    ++loadCount;
                    goto LOAD;
                }
                IsLoading = false;
                Tips = "加载失败，请检查网络。";
                AddError("IsLoading", Tips);
            }
            finally
            {
                IsLoading = false;
            }
        }
        void BindData(VodChannel channel, VodVideoCollection videoCollection)
        {
            // Copies channel metadata, then rebuilds both collections from scratch. When the
            // collection has no videos, it returns with both lists empty and the layout flags
            // unchanged.
            Title = channel.Title;
            Description = channel.Description;
            Director = channel.Director;
            Actor = channel.Actor;
            Year = channel.Year;

            // Paid channels are treated like VIP channels, and the flag is passed into each video
            // view model.
            IsVIPChannel = channel.IsVIP || channel.IsPay;
            Videos.Clear();
            Groups.Clear();

            if (videoCollection.AllVideos == null || videoCollection.AllVideos.Count() == 0)
                return;

            foreach (var item in videoCollection.AllVideos)
                Videos.Add(new VodVideoViewModel(item, IsVIPChannel));

            // Chooses the grid layout for short titles: a maximum length of 3 is always a grid, 6
            // is a grid only for numbered collections, and 8 or more is a list.
            if (videoCollection.MaxTitleLength < 4)
                IsGrid = true;
            else if (videoCollection.MaxTitleLength < 8 && videoCollection.IsNumber)
                IsGrid = true;
            else
                IsGrid = false;

            //序号，按照序号20一组，没有分组的话，一个列表直接显示
            if (videoCollection.IsNumber)
            {
                IsGroup = true;

                var list = new List<VodVideoViewModel>();

                var group = 0;
                // Whenever `i / GROUP_COUNT` changes (at i = 20, 40, …), the filled list is
                // flushed as a group titled with its first and last titles, such as "1-20". The
                // last, partial group is flushed after the loop.
                for (var i = 0; i < Videos.Count; i++)
                {
                    if (group != i / GROUP_COUNT)
                    {
                        group = i / GROUP_COUNT;

                        if (list.Count != 0)
                        {
                            var title = list.First().Title;
                            // A block holding a single video is titled with that video's title
                            // alone, without a range.
                            if (list.Count > 1)
                                title += "-" + list.Last().Title;
                            Groups.Add(new VodVideoGroupViewModel(title, list));
                            list = new List<VodVideoViewModel>();
                        }
                    }

                    list.Add(Videos[i]);
                }

                if (list.Count != 0)
                {
                    var title = list.First().Title;
                    if (list.Count > 1)
                        title += "-" + list.Last().Title;
                    Groups.Add(new VodVideoGroupViewModel(title, list));
                    list = new List<VodVideoViewModel>();
                    // Ends the method once the final block has been added; `IsGroup` is already
                    // true.
                    return;
                }
            }
            else if (videoCollection.AllVideos.First().Date != default(DateTime))
            {
                IsGroup = true;

                //显示为时间
                var byYear = Videos.GroupBy(e => e.Date.Year);

                foreach (var datas in byYear)
                {
                    if (datas.Count() == 0)
                        continue;

                    var title = datas.Key.ToString();
                    // Videos with no date (default(DateTime), year 1) are shown as the "其他" group.
                    if (String.IsNullOrWhiteSpace(title) || datas.Key == default(DateTime).Year)
                        title = "其他";

                    var groupVideos = new List<VodVideoViewModel>();
                    foreach (var data in datas)
                        groupVideos.Add(data);

                    Groups.Add(new VodVideoGroupViewModel(title, groupVideos));
                }

            }
            else
                IsGroup = false;
        }

        bool _isRecentBusy;
        /// <summary>
        /// `async void`, so callers cannot await it; `_isRecentBusy` blocks overlapping calls and
        /// drives the command's can-execute.
        /// </summary>
        async void AddRecent(TimeSpan position)
        {
            if (_isRecentBusy)
                return;

            var loadCount = 0;
        LOAD:
            _isRecentBusy = true;
            try
            {
                // With no selected video, nothing is saved; the finally clause still clears the
                // busy flag.
                if (CurrentVideo == null)
                    return;

                string title = null;
                // In grid layout, video titles tend to be short labels, so the channel title is
                // put in front: channel "Show" and video "12" give "Show 12". If the two titles
                // are equal, the video title is used alone.
                if (IsGrid && Title != CurrentVideo.Title)
                    title = Title + " " + CurrentVideo.Title;
                else
                    title = CurrentVideo.Title;

                await Context.Current.CurrentAccount.AddSyncItem(_channelID, CurrentVideo.ID, title, position, SyncType.VodVideo);
            }
            catch (UnHandleDataException)
            {
                // Each of the three handled exception types retries once; after the second failure
                // the save is dropped without telling the user.
                if (loadCount < 1)
                {
                    ++loadCount;
                    goto LOAD;
                }
            }
            catch (HttpRequestException)
            {
                if (loadCount < 1)
                {
                    ++loadCount;
                    goto LOAD;
                }
            }
            catch (UnauthorizedAccessException)
            {
                if (loadCount < 1)
                {
                    ++loadCount;
                    goto LOAD;
                }
            }
            finally
            {
                _isRecentBusy = false;
            }
        }

        bool _isFavBusy;
        /// <summary>
        /// Saves the whole channel as a favourite, as a `VodChannel` sync item with video ID 0 and
        /// zero position. The save is retried once and an error toast is shown if the retry also
        /// fails.
        /// </summary>
        async void AddFavorite()
        {
            if (_isFavBusy)
                return;

            var loadCount = 0;
        LOAD:
            _isFavBusy = true;
            try
            {
                // With an empty Title nothing is saved, and no success toast is shown.
                if (!String.IsNullOrEmpty(Title))
                {
                    await Context.Current.CurrentAccount.AddSyncItem(_channelID, 0, Title, default(TimeSpan), SyncType.VodChannel);
                    Controls.ToastFlyout.ShowToastFlyout("WELNOTIA", "收藏已经添加");
                }
            }
            catch (UnHandleDataException)
            {
                // A retry re-runs the guarded block, so only one success toast can appear even
                // after a retry.
                if (loadCount < 1)
                {
                    ++loadCount;
                    goto LOAD;
                }
                Controls.ToastFlyout.ShowToastFlyout("WELNOTIA", "收藏出错了");
            }
            catch (HttpRequestException)
            {
                if (loadCount < 1)
                {
                    ++loadCount;
                    goto LOAD;
                }
                Controls.ToastFlyout.ShowToastFlyout("WELNOTIA", "收藏出错了");
            }
            catch (UnauthorizedAccessException)
            {
                if (loadCount < 1)
                {
                    ++loadCount;
                    goto LOAD;
                }
                Controls.ToastFlyout.ShowToastFlyout("WELNOTIA", "收藏出错了");
            }
            finally
            {
                _isFavBusy = false;
            }
        }
    }
}
