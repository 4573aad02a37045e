/*
 * Builds the state of the live category screen. A LiveCategory is created on the first load and
 * kept, and each non-null list it exposes is wrapped in view models: these either replace the
 * items of a bound collection or are grouped by start date. Both commands start the same Load
 * routine, but the auto-load command is allowed only while some list is empty or an error is
 * recorded. Load sets IsLoading and Tips while it runs and retries once on a data or HTTP
 * exception. On a second failure it records an error under the IsLoading key.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using WELNOTIA.App.Common;

using System.Threading;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Linq.Expressions;
using WELNOTIA.Data;
using WELNOTIA.Data.Net;


namespace WELNOTIA.App.ViewModel
{
    public class LiveCategoryViewModel : ValidateBindableBase
    {
        /// <summary>
        /// Sport and game events grouped by the calendar date of their begin time; each load
        /// assigns a new grouping instead of clearing the old one.
        /// </summary>
        IEnumerable<IGrouping<DateTime, LiveEventViewModel>> _gameEvents;
        IEnumerable<IGrouping<DateTime, LiveEventViewModel>> _sportEvents;

        bool _isLoading;
        string _tips;
        string _title;


        LiveCategory _category;
        /// <summary>
        /// Passed to Category.BuildCategory only while _category is still null; later loads reuse
        /// the built category.
        /// </summary>
        Uri _location = new Uri("app://aph.welnotia.com/v4/cate/live");


        DelegateCommand _autoLoadCommand;

        DelegateCommand _refreshCommand;
        /// <summary>
        /// Retries used by the current Load call; reset to zero on each call, so each call gets
        /// exactly one retry.
        /// </summary>
        int _retryCount;


        public ObservableCollection<RecommendViewModel> SlideItems { get; private set; }
        public ObservableCollection<LiveRecommendViewModel> Recommends { get; private set; }

        public IEnumerable<IGrouping<DateTime, LiveEventViewModel>> GameEvents { get { return _gameEvents; } private set { Setproperty(ref _gameEvents, value); } }
        public IEnumerable<IGrouping<DateTime, LiveEventViewModel>> SportEvents { get { return _sportEvents; } private set { Setproperty(ref _sportEvents, value); } }

        public ObservableCollection<LiveChannelViewModel> LocalTV { get; private set; }
        public ObservableCollection<LiveChannelViewModel> SatelliteTV { get; private set; }

        public bool IsLoading { get { return _isLoading; } private set { Setproperty(ref _isLoading, value); } }
        public string Tips { get { return _tips; } private set { Setproperty(ref _tips, value); } }
        public string Title { get { return _title; } private set { Setproperty(ref _title, value); } }


        public ICommand AutoLoadCommand
        {
            get
            {
                return _autoLoadCommand ?? (_autoLoadCommand = new DelegateCommand(
                    param =>
                    {
                        this.Load();
                    },
                    param =>
                    {
                        // Allowed only while idle and while content is missing or an error is
                        // recorded; once all four lists have items and there is no error,
                        // auto-load stops being offered.
                        return !this.IsLoading && (this.Recommends.Count < 1|| this.SlideItems.Count < 1|| this.SportEvents.Count() < 1|| this.GameEvents.Count() < 1|| this.HasErrors);
                    }));
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                return _refreshCommand ?? (_refreshCommand = new DelegateCommand(
                    param =>
                    {
                        this.Load();
                    },
                    param =>
                    {
                        // Refresh reloads unconditionally except while a load is already running.
                        return !this.IsLoading;

                    }));
            }
        }

        public LiveCategoryViewModel()
        {
            SlideItems = new ObservableCollection<RecommendViewModel>();
            Recommends = new ObservableCollection<LiveRecommendViewModel>();

            LocalTV = new ObservableCollection<LiveChannelViewModel>();
            SatelliteTV = new ObservableCollection<LiveChannelViewModel>();

            Title = "直播";
        }

        private async void Load(CancellationToken token = default(CancellationToken))
        {
            // Stops overlapping loads started from either command.
            if (IsLoading)
                return;
            _retryCount = 0;

            // Each pass is one attempt: success or final failure leaves through return, and a
            // first failure loops again through continue.
            while (true)
            {
                // Clears the previous failure before the attempt, so the error state reflects only
                // the latest attempt.
                RemoveError("IsLoading");
                IsLoading = true;
                Tips = "加载中...";
                try
                {
                    // Built once and cached; if the first attempt throws before the assignment,
                    // the retry builds it again.
                    if (_category == null)
                        _category = await Category.BuildCategory(_location) as LiveCategory;

                    await _category.Load();
                    // Each list is replaced only when the loaded category supplies it; a null list
                    // keeps the items from the previous load.
                    if (_category.Sliders != null)
                    {
                        SlideItems.Clear();
                        foreach (var item in _category.Sliders)
                            SlideItems.Add(new RecommendViewModel(item, 0.5625));
                    }

                    if (_category.LiveEvents != null)
                    {
                        Recommends.Clear();
                        foreach (var item in _category.LiveEvents)
                            Recommends.Add(new LiveRecommendViewModel(item));
                    }
                    if (_category.Sports != null)
                    {
                        var collection = new List<LiveEventViewModel>();
                        foreach (var item in _category.Sports)
                            collection.Add(new LiveEventViewModel(item));
                        // GroupBy is deferred, so grouping runs when the view enumerates
                        // SportEvents; the source list is new for each load, so later loads leave
                        // it untouched.
                        this.SportEvents = collection.GroupBy(e => e.BeginTime.Date);
                    }
                    if (_category.Game != null)
                    {
                        var collection = new List<LiveEventViewModel>();
                        foreach (var item in _category.Game)
                            collection.Add(new LiveEventViewModel(item));
                        this.GameEvents = collection.GroupBy(e => e.BeginTime.Date);
                    }

                    if (_category.LocalTV != null)
                    {
                        LocalTV.Clear();
                        foreach (var item in _category.LocalTV)
                            LocalTV.Add(new LiveChannelViewModel(item));
                    }
                    if (_category.SatelliteTV != null)
                    {
                        SatelliteTV.Clear();
                        foreach (var item in _category.SatelliteTV)
                            SatelliteTV.Add(new LiveChannelViewModel(item));
                    }

                    // The success path clears the tip and leaves the retry loop.
                    IsLoading = false;
                    Tips = string.Empty;
                    return;
                }
                catch (WELNOTIA.Data.UnHandleDataException ex)
                {
                    // With _retryCount at 0, the first failure raises it to 1 and retries; the
                    // second failure falls through to the error state.
                    if (_retryCount < 1)
                    {
                        _retryCount++;
                        continue;
                    }

                    IsLoading = false;
                    Tips = "加载失败，请检查网络。";
                    // Records the tip as the IsLoading error; the next attempt removes it at the
                    // top of the loop.
                    AddError("IsLoading", Tips);
                    return;

                }
                 catch (WELNOTIA.Data.Net.HttpRequestException ex)
                {
                    // Same one-retry rule through the shared counter, so a data failure followed
                    // by an HTTP failure also counts as two attempts.
                    if (_retryCount < 1)
                    {
                        _retryCount++;
                        continue;
                    }

                    IsLoading = false;
                    Tips = "加载失败，请检查网络。";
                    AddError("IsLoading", Tips);
                    return;

                }
            }

        }


    }
}
