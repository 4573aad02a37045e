/*
 * Backs a video category page. Initial takes the page's Uri once and sets the title from its last
 * segment and the short-video flag. Load, run by the auto-load and refresh commands, builds the
 * category from that Uri and fetches it with one retry. It then binds slides, recommendation
 * groups, filter dimensions, at most five live events for sport categories, and a channel list.
 * Choosing a tag whose sub-dimension has more than one tag inserts that sub-dimension after its
 * parent, and applying filters rebuilds the channel list. Initial must run before Load, since both
 * read the stored Uri.
 */
using WELNOTIA.App.Common;
using WELNOTIA.Data;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Threading;
using System.Windows.Input;

namespace WELNOTIA.App.ViewModel
{
    /// <summary>
    /// 分类
    /// </summary>
    public class VodCategoryViewModel : ValidateBindableBase
    {
        private string _title;
        private VodChannelCollection _vodChannels;
        private bool _isLoading;
        private bool _isShortVideo;
        private string _tips;

        /// <summary>
        /// Built by the first Load from _location and reused by every later load, retry and filter
        /// change; null until then.
        /// </summary>
        private VodCategory _category;
        /// <summary>
        /// Set only by the first Initial call; later calls return without changing it.
        /// </summary>
        private Uri _location;
        /// <summary>
        /// Counts retries within one Load call; reset at its start so each call gets one retry
        /// after a failed attempt.
        /// </summary>
        private int _retryCount;

        /// <summary>
        /// 分类
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }
            private set
            {
                Setproperty(ref _title, value);
            }
        }

        /// <summary>
        /// 幻灯推荐项
        /// </summary>
        public ObservableCollection<RecommendViewModel> SlideItems { get; private set; }

        /// <summary>
        /// 推荐配置
        /// </summary>
        public ObservableCollection<RecommendGroupViewModel> RecommendGroups { get; private set; }

        /// <summary>
        /// 赛事
        /// </summary>
        public ObservableCollection<LiveEventViewModel> LiveEvents { get; private set; }

        /// <summary>
        /// 频道
        /// </summary>
        public VodChannelCollection VodChannels
        {
            get
            {
                return _vodChannels;
            }
            private set
            {
                Setproperty(ref _vodChannels, value);
            }
        }

        /// <summary>
        /// 筛选项
        /// </summary>
        public ObservableCollection<DimensionViewModel> FilterDimensions { get; private set; }

        /// <summary>
        /// 正在加载
        /// </summary>
        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            private set
            {
                Setproperty(ref _isLoading, value);
            }
        }

        /// <summary>
        /// Set by CheckIsShortVideo: a path ending in one of the listed long-form names is short
        /// only when its filter has dimension "4" on tag "1"; every other path is short.
        /// </summary>
        public bool IsShortVideo
        {
            get
            {
                return _isShortVideo;
            }
            private set
            {
                Setproperty(ref _isShortVideo, value);
            }
        }

        /// <summary>
        /// 提示
        /// </summary>
        public string Tips
        {
            get
            {
                return _tips;
            }
            private set
            {
                Setproperty(ref _tips, value);
            }
        }

        private DelegateCommand _autoLoadCommand;
        public ICommand AutoLoadCommand
        {
            get
            {
                return _autoLoadCommand ?? (_autoLoadCommand = new DelegateCommand(
                    param =>
                    {
                        Load();
                    },
                    param =>
                    {
                        // Runnable when no load is in progress and either a collection is still
                        // empty or errors are recorded. For example, after a successful load of a
                        // category with no "t_slide_1" group, SlideItems stays empty, so the
                        // command remains runnable.
                        return !IsLoading && ((RecommendGroups.Count < 1 || SlideItems.Count < 1 || FilterDimensions.Count < 1) || HasErrors);
                    }));
            }
        }

        private DelegateCommand _refreshCommand;
        public ICommand RefreshCommand
        {
            get
            {
                return _refreshCommand ?? (_refreshCommand = new DelegateCommand(
                    param =>
                    {
                        Load();
                    },
                    param =>
                    {
                        // Refresh reloads whatever is already bound, and Load itself also returns
                        // at once while a load is running.
                        return !IsLoading;
                    }));
            }
        }
        
        private DelegateCommand _setFilterCommand;
        public ICommand SetFilterCommand
        {
            get
            {
                return _setFilterCommand ?? (_setFilterCommand = new DelegateCommand(
                    param =>                    
                    {
                        // Every dimension's Confirm is called, even after one reports a change, so
                        // all pending selections are committed together.
                        bool hasChanged = false;
                        foreach (var item in FilterDimensions)
                        {
                            if (item.Confirm())
                                hasChanged = true;
                        }

                        if (hasChanged)
                        {
                            CheckIsShortVideo();
                            // A new collection is built from the same category and assigned, which
                            // raises the property change so bound views switch to it; nothing is
                            // reloaded here.
                            this.VodChannels = new VodChannelCollection(_category);
                        }
                    })
                    );
            }
        }

        private DelegateCommand _resetFilterCommand;
        public ICommand ResetFilterCommand
        {
            get
            {
                return _resetFilterCommand ?? (_resetFilterCommand = new DelegateCommand(
                    param =>
                    {
                        foreach (var item in FilterDimensions)
                        {
                            // Cancel runs on each dimension; the channel list is not rebuilt.
                            item.Cancel();
                        }
                    }
                ));
            }
        }

        public VodCategoryViewModel()
        {
            this.SlideItems = new ObservableCollection<RecommendViewModel>();
            this.RecommendGroups = new ObservableCollection<RecommendGroupViewModel>();
            this.FilterDimensions = new ObservableCollection<DimensionViewModel>();
            this.LiveEvents = new ObservableCollection<LiveEventViewModel>();

            // Subscribed before any dimension is added, so each dimension added later gets its
            // SelectionChanged handler. This includes sub-dimensions inserted by the selection
            // handler.
            this.FilterDimensions.CollectionChanged += FilterDimensions_CollectionChanged;
        }

        private void FilterDimensions_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove change subscriptions.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (e.NewItems != null)
                    {
                        foreach (var item in e.NewItems)
                        {
                            var dimension = item as DimensionViewModel;
                            dimension.SelectionChanged += VodCategoryViewModel_SelectionChanged;
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (e.OldItems != null)
                    {
                        foreach (var item in e.OldItems)
                        {
                            var dimension = item as DimensionViewModel;
                            dimension.SelectionChanged -= VodCategoryViewModel_SelectionChanged;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        void VodCategoryViewModel_SelectionChanged(object sender, DimensionViewModel.SelectedTagChangeArgs e)
        {
            // Events from senders that are not DimensionViewModel are ignored.
            var dimension = sender as DimensionViewModel;
            if (dimension == null)
            {
                return;
            }

            // The sub-dimension shown for the previously selected tag is found by ID and removed,
            // and the removal unsubscribes it. If no entry matches, removedItem stays null and
            // Remove changes nothing.
            if (e.OldTag != null && e.OldTag.SubDimension != null)
            {
                DimensionViewModel removedItem = null;
                foreach (var item in FilterDimensions)
                {
                    if (item.Dimension.ID == e.OldTag.SubDimension.ID)
                    {
                        removedItem = item;
                        break;
                    }
                }
                FilterDimensions.Remove(removedItem);
            }

            var subDimension = dimension.SelectedTag.SubDimension;
            if (subDimension != null && subDimension.Tags != null && subDimension.Tags.Length > 1)
            {
                // The index is read after the removal above, so the new sub-dimension lands
                // directly after its parent: a parent at index 2 gets its child at index 3.
                // Sub-dimensions with one tag or fewer are not shown.
                int index = FilterDimensions.IndexOf(dimension);
                FilterDimensions.Insert(index + 1, new DimensionViewModel(subDimension));
            }
        }

        public void Initial(Uri location)
        {
            if (_location != null)
                return;
            _location = location;
            // Segments keeps trailing slashes, so for a path "/vod/movie" the last segment is
            // "movie". A path of "/vod/movie/" gives "movie/", which matches no case and leaves
            // Title unset.
            var segments = _location.Segments;
            if (segments != null && segments.Length > 0)
            {
                switch (segments[segments.Length - 1])
                {
                    case "live":
                        this.Title = "直播";
                        break;
                    case "movie":
                        this.Title = "电影";
                        break;
                    case "tv":
                        this.Title = "电视剧";
                        break;
                    case "cartoon":
                        this.Title = "动漫";
                        break;
                    case "zongyi":
                        this.Title = "综艺";
                        break;
                    case "8":
                        this.Title = "娱乐";
                        break;
                    case "news":
                        this.Title = "热点";
                        break;
                    case "sports":
                        this.Title = "体育";
                        break;
                    case "travel":
                        this.Title = "旅游";
                        break;
                    case "viptv":
                        this.Title = "VIP尊享";
                        break;
                    case "in":
                        this.Title = "时尚";
                        break;
                    case "finance":
                        this.Title = "财经";
                        break;
                    case "joke":
                        this.Title = "搞笑";
                        break;
                    case "documentary":
                        this.Title = "纪录片";
                        break;
                    case "game":
                        this.Title = "游戏";
                        break;
                    case "kid":
                        this.Title = "亲子";
                        break;
                    case "auto":
                        this.Title = "汽车";
                        break;
                    case "charts":
                        this.Title = "排行榜";
                        break;
                    case "music":
                        this.Title = "音乐";
                        break;
                }

                // Runs while _category is still null, so long-form paths start with IsShortVideo
                // false until a load reads the filter.
                CheckIsShortVideo();
            }
        }

        /// <summary>
        /// 检测是不是视频短文件
        /// </summary>
        private void CheckIsShortVideo()
        {
            // EndsWith compares the raw path text, so any path ending in these letters counts; for
            // example "/vod/mytv" matches "tv".
            string path = _location.LocalPath;
            if (path.EndsWith("movie") || path.EndsWith("tv") || path.EndsWith("cartoon")
                || path.EndsWith("zongyi") || path.EndsWith("viptv") || path.EndsWith("kid"))
            {
                if (_category != null && _category.Filter != null && _category.Filter.Dimensions != null)
                {
                    foreach (var dimension in _category.Filter.Dimensions)
                    {
                        // The first dimension "4" whose selected tag is "1" marks the long-form
                        // category as short video and returns.
                        if (dimension.ID == "4")
                        {
                            if (dimension.SelectedTag.ID == "1")
                            {
                                this.IsShortVideo = true;
                                return;
                            }
                        }
                    }
                }
                this.IsShortVideo = false;
            }
            else
            {
                this.IsShortVideo = true;
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private async void Load(CancellationToken token = default(CancellationToken))
        {
            // A second call while loading returns at once, so the commands cannot start
            // overlapping loads.
            if (IsLoading)
            {
                return;
            }
            _retryCount = 0;

            // Each attempt first clears the "IsLoading" error left by a previous failure, so that
            // error does not carry into this attempt.
            RETRY:
            RemoveError("IsLoading");
            IsLoading = true;
            Tips = "加载中...";

            try
            {
                // The category is built only once; if building succeeded but a later step failed,
                // the retry reuses it.
                if (this._category == null)
                {
                    this._category = await WELNOTIA.Category.BuildCategory(_location) as VodCategory;
                    // Binds whatever recommendations the freshly built category already holds, so
                    // the page can fill in before Load below completes. BindRecommend binds no
                    // groups when there are none.
                    BindRecommend();
                }

                if (this._category is SportCategory)
                {
                    // Cleared before each fetch, then filled with at most five events; later
                    // events are dropped.
                    LiveEvents.Clear();
                    LiveEvent[] liveEvents = await ((SportCategory)this._category).GetLiveEvent(token);
                    if (liveEvents != null)
                    {
                        foreach (var item in liveEvents)
                        {
                            if (LiveEvents.Count >= 5)
                                break;
                            LiveEvents.Add(new LiveEventViewModel(item));
                        }
                    }
                }

                // Loads the category's data; the second BindRecommend then rebinds from the loaded
                // state, replacing what the first bind showed.
                await this._category.Load(default(CancellationToken));

                BindRecommend();

                IsLoading = false;
                Tips = string.Empty;
            }
            catch (UnHandleDataException)
            {
                // Both catches share _retryCount, so one retry is allowed in total. A first
                // failure jumps back to RETRY; a second ends the load with the failure tip
                // recorded as an error on "IsLoading".
                if (_retryCount < 1)
                {
                    _retryCount++;
                    goto RETRY;
                }
                IsLoading = false;
                Tips = "加载失败，请检查网络。";
                AddError("IsLoading", Tips);
            }
            catch (WELNOTIA.Data.Net.HttpRequestException)
            {
                if (_retryCount < 1)
                {
                    _retryCount++;
                    goto RETRY;
                }
                IsLoading = false;
                Tips = "加载失败，请检查网络。";
                AddError("IsLoading", Tips);
            }

            // Reached after success or after the final failure. A recorded error skips rebuilding
            // the channel list, so a failed load leaves the previous one bound.
            if (!HasErrors)
            {
                CheckIsShortVideo();
                VodChannels = new VodChannelCollection(_category);
            }
        }

        private void BindRecommend()
        {
            // Only a missing category returns early; a category without recommendation groups still
            // binds its VIP groups and filter dimensions.
            if (_category == null)
            {
                return;
            }
            // RecommendGroups is rebuilt on every call. SlideItems is cleared only when a slide
            // group with items is found, so without one the previous slides remain.
            RecommendGroups.Clear();

            RecommendGroup[] groups=null;
            if (_category is VIPCategory)
            {
                // VIP categories display their own VIP groups in place of RecommendGroups.
                groups = (_category as VIPCategory).VIPRecommendGroups;
            }
            else
            {
                groups = _category.RecommendGroups;
            }

            // Groups not loaded yet (null) bind nothing.
            foreach (var group in groups ?? new RecommendGroup[0])
            {
                // A "t_slide_1" group with items fills SlideItems instead of becoming a
                // recommendation group; if several match, the last one's items remain. Groups
                // without items are skipped.
                if (group.TemplateID == "t_slide_1" && group.Items != null && group.Items.Length > 0)
                {
                    SlideItems.Clear();
                    foreach (var item in group.Items)
                    {
                        SlideItems.Add(new RecommendViewModel(item, 0.5625d));
                    }
                }
                else if (group.Items != null && group.Items.Length > 0)
                {
                    RecommendGroups.Add(new RecommendGroupViewModel(group));
                }
            }

            // Without filter dimensions the current FilterDimensions are kept as they are.
            if (_category.Filter == null || _category.Filter.Dimensions == null || _category.Filter.Dimensions.Length == 0)
            {
                return;
            }
            // Clearing and re-adding rebuilds the list from the category's filter dimensions,
            // dropping entries inserted by earlier selections. Each added dimension is subscribed
            // through CollectionChanged.
            FilterDimensions.Clear();
            foreach (var dimension in _category.Filter.Dimensions)
            {
                FilterDimensions.Add(new DimensionViewModel(dimension));
            }
        }
    }
}
