/*
 * Holds the Vod channel items of one category as a bindable list that a XAML list control fills
 * page by page through ISupportIncrementalLoading. LoadMoreItemsAsync declines while a load is
 * running or while the category is missing or not loaded. Otherwise it hands off to LoadChannel,
 * which fetches a page from the category, wraps each VodChannel as an item view model, and updates
 * IsLoading, Tips and the error stored under "IsLoading". HasMoreItems reads the batch size that
 * LoadChannel last recorded, and that decides whether the control asks for more.
 */
using WELNOTIA.App.Common;
using WELNOTIA.Data;
using WELNOTIA.Data.Net;
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Xaml.Data;

namespace WELNOTIA.App.ViewModel
{
    /// <summary>
    /// 点播频道集合
    /// </summary>
    public class VodChannelCollection : ValidateBindableCollection<VodChannelItemViewModel>, ISupportIncrementalLoading
    {
        private const int PAGE_SIZE = 12;
        private bool _isLoading;
        private string _tips;
        private VodCategory _category;
        /// <summary>
        /// -1 means nothing has loaded yet, so HasMoreItems stays true until the first batch
        /// arrives. After that it holds how many VodChannel items the last successful page added.
        /// </summary>
        private int _lastLoadCount = -1;
        /// <summary>
        /// Counts retries within one LoadChannel call. It is reset to 0 at the start of each call,
        /// so each call gets at most one retry.
        /// </summary>
        private int _retryCount = 0;

        public VodChannelCollection(VodCategory category)
        {
            _category = category;
        }

        /// <summary>
        /// 是否正在加载
        /// </summary>
        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {

                // Raises the change only when the value actually differs.
                if (_isLoading != value) this.Setproperty(ref _isLoading, value);
            }
        }

        /// <summary>
        /// 加载提示内容
        /// </summary>
        public string Tips
        {
            get { return _tips; }
            private set { this.Setproperty(ref _tips, value); }
        }


        /// <summary>
        /// 是否还有更多
        /// </summary>
        public bool HasMoreItems
        {
            get
            {
                // Example: a page that added 12 items keeps loading, while one that added 7 ends
                // it. Only VodChannel entries are counted, so a full page that contains other
                // channel kinds also ends loading.
                return _lastLoadCount < 0 || _lastLoadCount >= PAGE_SIZE;
            }
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public Windows.Foundation.IAsyncOperation<LoadMoreItemsResult> LoadMoreItemsAsync(uint count)
        {
            if (this.IsLoading || null == _category || !_category.IsLoad)
            {
                // Answers with Count 0 instead of starting a second, overlapping load.
                return Task.Run(() => new LoadMoreItemsResult()).AsAsyncOperation<LoadMoreItemsResult>();
            }
            else
            {
                return LoadChannel((int)count, false).AsAsyncOperation<LoadMoreItemsResult>();
            }
        }

        /// <summary>
        /// 加载频道
        /// </summary>
        /// <param name="count">数量</param>
        /// <param name="isRefresh">是刷新模式</param>
        /// <param name="token">加载取消标志</param>
        private async Task<LoadMoreItemsResult> LoadChannel(int count, bool isRefresh, CancellationToken token = default(CancellationToken))
        {
            if (this.IsLoading) return new LoadMoreItemsResult { };
            _retryCount = 0;
            while (true)
            {
                // Clears the error left by a previous attempt or call, so a retry starts with no
                // failure shown.
                this.RemoveError("IsLoading");
                this.IsLoading = true;
                this.Tips = "加载中...";
                uint itemCount = 0;
                try
                {
                    //每次加载PAGE_SIZE
                    count /= PAGE_SIZE;
                    // Rounds the requested count down to a multiple of PAGE_SIZE, with at least
                    // one page and at most 192 (200/12*12). Examples: 30 → 2 → 24; 5 → 0 → 1 → 12;
                    // 500 → 192. A retry runs through this again and keeps the same value, since
                    // it is already a multiple.
                    if (count == 0) count = 1;
                    count = count * PAGE_SIZE;
                    if (count > 200) count = 200 / PAGE_SIZE * PAGE_SIZE;
                    if (null == _category || !_category.IsLoad || count == 0) return new LoadMoreItemsResult() { };

                    //获取数据
                    // A later page keeps PAGE_SIZE whatever count the list asks for, so its index
                    // follows from the items held and never repeats a page.
                    EPGChannel[] channel = isRefresh ? await _category.GetEpgChannel(count, 1, token) : await _category.GetEpgChannel(PAGE_SIZE, (this.Count / PAGE_SIZE) + 1, token);

                    // Clearing only after the fetch returns keeps the old items visible while
                    // waiting, and leaves them in place if the fetch throws.
                    if (isRefresh) this.Clear();

                    //处理数据
                    if (channel != null)
                    {
                        foreach (EPGChannel c in channel)
                        {
                            if (c is VodChannel)
                            {
                                this.Add(new VodChannelItemViewModel(c as VodChannel));
                                itemCount++;
                            }
                        }
                    }

                    // Cancel
                    token.ThrowIfCancellationRequested();

                    //返回
                    this.IsLoading = false;
                    // Set only on success. A cancelled load keeps the previous value, though the
                    // items it already added stay in the list.
                    this._lastLoadCount = (int)itemCount;
                    if (this.Count == 0) this.Tips = "没找到你要的内容...";
                    else this.Tips = string.Empty;
                    return new LoadMoreItemsResult { Count = itemCount };
                }
                catch (TaskCanceledException)
                {
                    // Both cancellation catches report the items added in this pass and clear the
                    // tip without recording an error.
                    this.IsLoading = false;
                    this.Tips = string.Empty;
                    return new LoadMoreItemsResult { Count = itemCount };
                }
                catch (OperationCanceledException)
                {
                    this.IsLoading = false;
                    this.Tips = string.Empty;
                    return new LoadMoreItemsResult { Count = itemCount };
                }
                catch (WELNOTIA.Data.UnHandleDataException)
                {
                    // Allows one retry: the loop restarts the whole attempt, fetch included,
                    // before the failure is shown.
                    if (_retryCount < 1)
                    {
                        _retryCount++;
                        continue;
                    }

                    this.IsLoading = false;
                    this.Tips = "加载失败，请检查网络。";
                    this.AddError("IsLoading", this.Tips);
                    return new LoadMoreItemsResult { Count = itemCount };
                }
                catch (WELNOTIA.Data.Net.HttpRequestException)
                {
                    if (_retryCount < 1)
                    {
                        _retryCount++;
                        continue;
                    }

                    this.IsLoading = false;
                    this.Tips = "加载失败，请检查网络。";
                    this.AddError("IsLoading", this.Tips);
                    return new LoadMoreItemsResult { Count = itemCount };
                }
                catch
                {
                    // Any other exception fails at once, with no retry.
                    this.IsLoading = false;
                    this.Tips = "加载失败，请检查网络。";
                    this.AddError("IsLoading", this.Tips);
                    return new LoadMoreItemsResult { Count = itemCount };
                }
            }
        }
    }
}
