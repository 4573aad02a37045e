/*
 * Backs a search page by holding the keyword, the search history, the hot keywords and two result
 * collections for binding. Load reads the history and hot keywords from Context.Current into the
 * observable collections and tip strings, and records any failure as an error under the
 * "IsLoading" key; AutoLoadCommand's CanExecute reads those errors to allow a reload. Search saves
 * the keyword through AddSearchRecord, replaces the history with the returned list, then builds
 * the positive and non-positive result collections and loads the first items of each. IsLoading
 * keeps Load from starting while a load is running, and IsShowResult decides whether a refresh
 * repeats the search or only reloads.
 */
using WELNOTIA.App.Common;
using WELNOTIA.Data;
using WELNOTIA.Data.Net;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using Windows.UI.Xaml.Data;

namespace WELNOTIA.App.ViewModel
{
    public class SearchViewModel : ValidateBindableBase
    {


        private string _keyword;
        public string Keyword
        {
            get { return _keyword; }
            set { Setproperty(ref _keyword, value); }
        }


        private bool _isLoading;
        public bool IsLoading
        {
            get { return _isLoading; }
            private set { Setproperty(ref _isLoading, value); }
        }

        private string _searchRecordTips;
        public string SearchRecordTips
        {
            get { return _searchRecordTips; }
            private set { Setproperty(ref _searchRecordTips, value); }
        }

        private string _hotKeyTips;
        public string HotKeyTips
        {
            get { return _hotKeyTips; }
            private set { Setproperty(ref _hotKeyTips, value); }
        }

        public ObservableCollection<string> SearchRecords { get; private set; }

        public ObservableCollection<string> HotKeywords { get; private set; }

        private SearchResultCollection _positiveFilms;
        public SearchResultCollection PositiveFilms
        {
            get { return _positiveFilms; }
            set { Setproperty(ref _positiveFilms, value); }
        }

        private SearchResultCollection _nonPositiveFilms;
        public SearchResultCollection NonPositiveFilms
        {
            get { return _nonPositiveFilms; }
            set { Setproperty(ref _nonPositiveFilms, value); }
        }

        private bool _isShowResult;
        public bool IsShowResult
        {
            get { return _isShowResult; }
            set { Setproperty(ref _isShowResult, value); }
        }


        /// <summary>
        /// CanExecute is true only when nothing is loading and either an error was recorded or one
        /// of the two lists is empty, so once both lists hold items and no error remains, page
        /// loads and pull-to-refresh do not fetch them again.
        /// </summary>
        private DelegateCommand _autoLoadCommand;
        /// <summary>
        /// 页面加载和下拉刷新时加载数据
        /// </summary>
        public ICommand AutoLoadCommand
        {
            get
            {
                return _autoLoadCommand ?? (this._autoLoadCommand = new DelegateCommand(param =>
                {
                    Load();
                }, param => !IsLoading && (HasErrors || HotKeywords.Count < 1 || SearchRecords.Count < 1)));
            }
        }

        private DelegateCommand _refreshCommand;
        /// <summary>
        /// 主动刷新命令
        /// </summary>
        public ICommand RefreshCommand
        {
            get
            {
                return _refreshCommand ?? (this._refreshCommand = new DelegateCommand(param =>
                {
                    // While results are shown, a refresh searches the current keyword again and
                    // then reloads history and hot keywords only if AutoLoadCommand allows it.
                    if (IsShowResult)
                    {
                        Search(Keyword);

                        // Search is async void and returns at its first await, so this check runs
                        // while the search may still be in progress.
                        if (AutoLoadCommand.CanExecute(null))
                        {
                            AutoLoadCommand.Execute(null);
                        }
                    }
                    else if (!IsLoading)
                    {
                        Load();
                    }
                }));
            }
        }

        private DelegateCommand _cleanRecordCommand;
        /// <summary>
        /// 清除搜索记录命令
        /// </summary>
        public ICommand CleanRecordCommand
        {
            get
            {
                return _cleanRecordCommand ?? (this._cleanRecordCommand = new DelegateCommand(async param =>
                {
                    try
                    {
                        // The local list is cleared only after the stored history was cleared; any
                        // exception is swallowed and leaves the list as it was.
                        await Context.Current.CleanSearchRecord();
                        this.SearchRecords.Clear();
                    }
                    catch { }
                }));
            }
        }

        private DelegateCommand _searchCommand;
        /// <summary>
        /// 搜索命令
        /// </summary>
        public ICommand SearchCommand
        {
            get
            {
                return this._searchCommand ?? (this._searchCommand = new DelegateCommand(param =>
                {
                    // Set before searching so that a later refresh takes the search branch.
                    this.IsShowResult = true;
                    Search(this.Keyword);
                }));
            }
        }

        public SearchViewModel()
        {
            SearchRecords = new ObservableCollection<string>();
            HotKeywords = new ObservableCollection<string>();
        }


        /// <summary>
        /// Counts retries within one Load call and is reset to zero at its start, which allows at
        /// most one retry per call.
        /// </summary>
        private int _retryCount;
        /// <summary>
        /// 加载历史记录和热词
        /// </summary>
        private async void Load(CancellationToken token = default(CancellationToken))
        {
            if (!IsLoading)
            {
                _retryCount = 0;
            // Each pass clears the previous "IsLoading" error, so a retry that succeeds leaves
            // HasErrors false.
            reTry:
                RemoveError("IsLoading");
                IsLoading = true;
                HotKeyTips = "加载中...";
                SearchRecordTips = "加载中...";

                try
                {
                    try
                    {
                        var records = await Context.Current.GetSearchRecord();

                        // A null result keeps the existing items, and the tip is then chosen from
                        // whatever remains in the list.
                        if (records != null)
                        {
                            this.SearchRecords.Clear();
                            foreach (var item in records)
                            {
                                this.SearchRecords.Add(item);
                            }
                        }

                        if (SearchRecords.Count == 0)
                        {
                            SearchRecordTips = "没有记录";
                        }
                        else { SearchRecordTips = String.Empty; }
                    }
                    catch
                    {
                        SearchRecordTips = "记录读取失败";
                        AddError("IsLoading", SearchRecordTips);
                    }

                    try
                    {
                        var hotKeyWords = await Context.Current.GetHotKey(token);

                        if (hotKeyWords != null)
                        {
                            this.HotKeywords.Clear();
                            foreach (var item in hotKeyWords)
                            {
                                this.HotKeywords.Add(item);
                            }
                        }

                        if (HotKeywords.Count == 0)
                        {
                            HotKeyTips = "没有找到热词";
                        }
                        else
                        {
                            HotKeyTips = String.Empty;
                        }
                    }
                    catch (UnHandleDataException)
                    {
                        // A data or HTTP failure of the hot keywords reruns the whole block from
                        // reTry, including the history read. Example: the first failure sees a
                        // count of 0, raises it to 1 and jumps back; a second failure sees 1 and
                        // sets the tip and the error. Leaving the try by goto runs the finally, so
                        // IsLoading goes false and is set true again at the label.
                        if (_retryCount < 1)
                        {
                            _retryCount++;
                            goto reTry;
                        }
                        else
                        {
                            HotKeyTips = "加载失败";
                            AddError("IsLoading", HotKeyTips);
                        }

                    }
                    catch (HttpRequestException)
                    {
                        if (_retryCount < 1)
                        {
                            _retryCount++;
                            goto reTry;
                        }
                        else
                        {
                            HotKeyTips = "加载失败，请检查网络。";
                            AddError("IsLoading", HotKeyTips);
                        }
                    }
                }
                finally
                {
                    // Resets IsLoading on every exit, including exception types not caught above,
                    // so a later Load or AutoLoadCommand can run again.
                    IsLoading = false;
                }
            }
        }

        /// <summary>
        /// 执行搜索
        /// </summary>
        private async void Search(string keyword)
        {
            // A null or empty keyword does nothing, so no history is written and the results stay
            // as they were.
            if (!String.IsNullOrEmpty(keyword))
            {
                try
                {
                    // A failure to store or read the history is ignored and the search still goes
                    // ahead.
                    var records = await Context.Current.AddSearchRecord(keyword);

                    if (records != null)
                    {
                        this.SearchRecords.Clear();
                        foreach (var item in records)
                        {
                            this.SearchRecords.Add(item);
                        }
                    }
                }
                catch { }

                // Fresh collections replace the old ones on each search, so the bound lists switch
                // to the new keyword; the flag picks positive or non-positive results.
                PositiveFilms = new SearchResultCollection(true, keyword);

                NonPositiveFilms = new SearchResultCollection(false, keyword);

                // Awaited in order: the non-positive list starts loading only after the positive
                // list's first load has finished.
                await PositiveFilms.LoadMoreItemsAsync(1);

                await NonPositiveFilms.LoadMoreItemsAsync(1);
            }
        }
    }
}
