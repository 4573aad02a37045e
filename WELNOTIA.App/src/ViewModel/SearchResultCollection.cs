/*
 * A search result list that a XAML list fills page by page through ISupportIncrementalLoading.
 * LoadMoreItemsAsync passes requests to Load, which asks the context for a page and appends
 * channels from either the positive or the non-positive film scope. Load also stores that scope's
 * total in MaxCount, so HasMoreItems turns false once Count reaches it. IsLoading blocks
 * overlapping loads. Data and HTTP errors get one retry; then Load sets a failure tip and records
 * an error under "IsLoading".
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WELNOTIA.App.Common;
using WELNOTIA.Data;
using WELNOTIA.Data.Net;
using Windows.Foundation;
using Windows.UI.Xaml.Data;

namespace WELNOTIA.App.ViewModel
{
	public class SearchResultCollection : ValidateBindableCollection<VodChannelItemViewModel>, ISupportIncrementalLoading
	{
		/// <summary>
		/// Fixes the size of each appended page and the unit a refresh count is rounded to.
		/// </summary>
		const int PAGE_SIZE = 12;
		/// <summary>
		/// Searches all types.
		/// </summary>
		public SearchResultCollection(bool isPositiveFilm, string keyword)
			: this(isPositiveFilm, keyword, EPGType.AllType())
		{
		}

		public SearchResultCollection(bool isPositiveFilm, string keyword, EPGType type)
		{
			_isPositiveFilm = isPositiveFilm;
			if (string.IsNullOrWhiteSpace(keyword))
			{
				// A null, empty or whitespace keyword is rejected here, so Load always searches a
				// real keyword.
				throw new ArgumentNullException();
			}
			_keyword = keyword;
			_type = type;
		}

		bool _isLoading;
		public bool IsLoading
		{
			get { return _isLoading; }
			set
			{
				if (_isLoading != value)
					Setproperty(ref _isLoading, value);
			}
		}

		string _tips;
		public string Tips
		{
			get { return _tips; }
			private set { Setproperty(ref _tips, value); }
		}

		/// <summary>
		/// -1 means no total is known yet, so HasMoreItems stays true until the first response
		/// arrives.
		/// </summary>
		int _maxCount = -1;

		public int MaxCount
		{
			get { return _maxCount; }
			private set { Setproperty(ref _maxCount, value); }
		}

		bool _isPositiveFilm;

		string _keyword;

		EPGType _type;

		public bool HasMoreItems
		{
			get { return _maxCount == -1 ? true : Count < _maxCount; }
		}

		public IAsyncOperation<LoadMoreItemsResult> LoadMoreItemsAsync(uint count)
		{
			// While a load runs, the list gets a result with a count of zero instead of a second
			// request.
			if (IsLoading)
				return Task.Run(() => { return new LoadMoreItemsResult(); }).AsAsyncOperation();
			// This path always appends and never refreshes.
			return  Load((int)count, false).AsAsyncOperation();
		}

		async Task<LoadMoreItemsResult> Load(int count, bool isRefresh, CancellationToken token = default(CancellationToken))
		{
			if (IsLoading)
			{
				return new LoadMoreItemsResult();
			}

			_retryCount = 0;
			// Retries jump here, past the IsLoading check, which would otherwise return because
			// IsLoading is still true. _retryCount is not reset here, which limits each call to
			// one retry.
			RetryLoad:
			RemoveError("IsLoading");
			IsLoading = true;
			Tips = "加载中...";
			uint loadCount = 0;
			try
			{
				// Rounds down to whole pages with at least one page, then caps the result. 30
				// becomes 24, 5 becomes 12, and 250 becomes 240, which the cap lowers to 192. Only
				// the refresh branch uses this value.
				count = count / PAGE_SIZE;
				if (count == 0)
					count = 1;
				count *= PAGE_SIZE;
				if (count > 200)
				{
					count = (200 / PAGE_SIZE) * PAGE_SIZE;
				}

				SearchResult searchResult = null;
				if (isRefresh)
				{
					searchResult = await Context.Current.Search(_keyword, _type, _isPositiveFilm, count, 1, token);
					// Clearing after the await keeps the old items in place until the new results
					// arrive, and keeps them if the search throws.
					Clear();
				}
				else
				{
					// The page number comes from the items already held; with 24 items and a size
					// of 12, page 3 is asked for next. Later pages keep that size whatever count the
					// list asks for, so a page never overlaps one already held.
					searchResult = await Context.Current.Search(_keyword, _type, _isPositiveFilm, PAGE_SIZE, this.Count / PAGE_SIZE + 1, token);
				}
				if (searchResult != null)
				{
					SearchScope searchScope = _isPositiveFilm ? searchResult.PositiveFilm : searchResult.NonPositiveFilm;
					if (searchScope != null)
					{
						// The total comes from whichever scope the constructor flag picked, so
						// HasMoreItems compares against that scope alone.
						MaxCount = searchScope.Count;
						if (searchScope.Channels != null)
						{
							foreach (var item in searchScope.Channels)
							{
								Add(new VodChannelItemViewModel(item));
								loadCount++;
							}
						}
					}
				}

				// Cancellation after items were added lands in the OperationCanceledException
				// handler, which still reports how many were added.
				token.ThrowIfCancellationRequested();

				IsLoading = false;

				if (Count == 0)
				{
					Tips = "没找到你要的内容...";
				}
				else
				{
					Tips = string.Empty;
				}
				return new LoadMoreItemsResult { Count = loadCount };
			}
			catch (TaskCanceledException)
			{
				IsLoading = false;
				Tips = string.Empty;
				return new LoadMoreItemsResult { Count = loadCount };
			}
			catch (OperationCanceledException)
			{
				IsLoading = false;
				Tips = string.Empty;
				return new LoadMoreItemsResult { Count = loadCount };
			}
			catch (UnHandleDataException)
			{
				if (_retryCount < 1)
				{
					_retryCount++;
					goto RetryLoad;
				}
				IsLoading = false;
				Tips = "加载失败，请检查网络。";
				this.AddError("IsLoading", Tips);
				return new LoadMoreItemsResult { Count = loadCount };
			}
			catch (HttpRequestException)
			{
				if (_retryCount < 1)
				{
					_retryCount++;
					goto RetryLoad;
				}
				IsLoading = false;
				Tips = "加载失败，请检查网络。";
				this.AddError("IsLoading", Tips);
				return new LoadMoreItemsResult { Count = loadCount };
			}
			catch
			{
				IsLoading = false;
				Tips = "加载失败，请检查网络。";
				this.AddError("IsLoading", Tips);
				return new LoadMoreItemsResult { Count = loadCount };
			}
		}

		int _retryCount;
	}

}
