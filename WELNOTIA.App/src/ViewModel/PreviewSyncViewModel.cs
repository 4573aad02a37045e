/*
 * Loads a short preview of the current account's favourite and recent sync items. At most three
 * non-live items go into each list, and a flag per list tells whether the server returned more.
 * Load runs LoadFavorite and then LoadRecent, and does nothing if a load is already running. An
 * account change clears both lists and tips and calls Load again. Each loader waits a second,
 * fetches, drops the result if the account changed meanwhile, and retries once on data, HTTP or
 * access errors. After that it sets a failure tip and records an error under "IsLoading", which
 * the next Load removes.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using WELNOTIA.App.Common;
using WELNOTIA.Data;
using WELNOTIA.Data.Net;

namespace WELNOTIA.App.ViewModel
{
	public class PreviewSyncViewModel : ValidateBindableBase
	{
		/// <summary>
		/// Set true when the fetched list still has an item after three non-live favourites have
		/// been taken.
		/// </summary>
		bool _isMoreFavorite;

		public bool IsMoreFavorite
		{
			get { return _isMoreFavorite; }
			private set
			{
				Setproperty(ref _isMoreFavorite, value);
			}
		}

		bool _isMoreRecent;
		public bool IsMoreRecent
		{
			get { return _isMoreRecent; }
			private set
			{
				Setproperty(ref _isMoreRecent, value);
			}
		}

		public ObservableCollection<SyncItemViewModel> Favorites { get; private set; }

		public ObservableCollection<SyncItemViewModel> Recent { get; private set; }

		bool _isLoading;

		public bool IsLoading
		{
			get { return _isLoading; }
			set { Setproperty(ref _isLoading, value); }
		}

		string _favoriteTips;
		public string FavoriteTips
		{
			get { return _favoriteTips; }
			private set { Setproperty(ref _favoriteTips, value); }
		}

		string _recentTips;
		public string RecentTips
		{
			get { return _recentTips; }
			private set { Setproperty(ref _recentTips, value); }
		}

		DelegateCommand _loadCommand;
		/// <summary>
		/// The command is built on first read. It can't execute while IsLoading is true.
		/// </summary>
		public ICommand LoadCommand
		{
			get
			{
				if (_loadCommand == null)
					_loadCommand = new DelegateCommand(param => Load(), param => !IsLoading);
				return _loadCommand;
			}
		}

		public PreviewSyncViewModel()
		{
			Favorites = new ObservableCollection<SyncItemViewModel>();
			Recent = new ObservableCollection<SyncItemViewModel>();

			// Without a context nothing subscribes, so an account change will not reload this
			// preview.
			if (Context.Current != null)
			{
				Context.Current.CurrentAccountChanged += Current_CurrentAccountChanged;
			}
		}

		/// <summary>
		/// If a Load is already running, the call below returns at once. The running Load's
		/// do-while then sees the new account and fetches both lists again.
		/// </summary>
		void Current_CurrentAccountChanged(object sender, EventArgs e)
		{
			FavoriteTips = string.Empty;
			RecentTips = string.Empty;
			Favorites.Clear();
			Recent.Clear();
			IsMoreRecent = false;
			IsMoreFavorite = false;
			Load();
		}

		async void Load(CancellationToken cancellationToken = default(CancellationToken))
		{
			if (IsLoading)
				return;
			// Clears the error left by a previous pass's final failure before this pass starts.
			RemoveError("IsLoading");
			IsLoading = true;

			try
			{
				// Favourites load first and recent items after, so the recent tip stays on
				// "加载中..." until favourites finish. An account change meanwhile has cleared both
				// lists, so both are fetched again for the new account.
				Account account;
				do
				{
					account = Context.Current.CurrentAccount;
					await LoadFavorite();
					await LoadRecent();
				}
				while (account != Context.Current.CurrentAccount);
			}
			finally
			{
				// In a finally block so the flag is reset even when a loader throws something it
				// does not catch.
				IsLoading = false;
			}
		}

		async Task LoadFavorite(CancellationToken cancellationToken = default(CancellationToken))
		{
			// Reset once per call, not per loop turn, so all error kinds share a single retry.
			_favoriteRetryCount = 0;
			while (true)
			{
				try
				{
					FavoriteTips = "加载中...";
					// Every attempt waits here, including retries and restarts after an account
					// change.
					await Task.Delay(1000);
					var currentAccount = Context.Current.CurrentAccount;
					var items = await currentAccount.GetSyncItems(SyncType.Favorite, cancellationToken);
					// If the account switched during the fetch, the items are dropped and the loop
					// goes round again. The retry count is not reset on that path.
					if (currentAccount == Context.Current.CurrentAccount)
					{
						Favorites.Clear();
						// When items is null the list stays cleared and IsMoreFavorite keeps its
						// previous value.
						if (items != null)
						{
							IsMoreFavorite = false;
							// Live items are skipped without counting. For [live, A, B, C, D], A,
							// B and C are added, then D is seen at count 3 and IsMoreFavorite
							// becomes true. For [A, B, C, live] the trailing live item sets it
							// too.
							foreach (var item in items)
							{
								if (Favorites.Count < 3)
								{
									if (!item.IsLive)
										Favorites.Add(new SyncItemViewModel(item));
								}
								else
								{
									IsMoreFavorite = true;
									break;
								}
							}
						}
					}
					else
					{
						continue;
					}

					if (Favorites.Count() == 0)
					{
						FavoriteTips = "还没收藏";
					}
					else
					{
						FavoriteTips = string.Empty;
					}
				}
				catch (OperationCanceledException)
				{
					// Cancellation leaves whatever is already in Favorites and shows the empty tip
					// only if the list has nothing.
					FavoriteTips = string.Empty;
					if (Favorites.Count() == 0)
					{
						FavoriteTips = "还没收藏";
					}
				}
				catch (UnHandleDataException)
				{
					// The first failure loops back for one more attempt. A second failure sets the
					// tip, records the error and empties the list.
					if (_favoriteRetryCount < 1)
					{
						_favoriteRetryCount++;
						continue;
					}
					FavoriteTips = "加载失败";
					this.AddError("IsLoading", FavoriteTips);
					Favorites.Clear();
				}
				catch (WELNOTIA.Data.Net.HttpRequestException)
				{
					if (_favoriteRetryCount < 1)
					{
						_favoriteRetryCount++;
						continue;
					}
					FavoriteTips = "加载失败，请检查网络。";
					this.AddError("IsLoading", FavoriteTips);
					Favorites.Clear();
				}
				catch (UnauthorizedAccessException)
				{
					if (_favoriteRetryCount < 1)
					{
						_favoriteRetryCount++;
						continue;
					}
					FavoriteTips = "加载失败";
					this.AddError("IsLoading", FavoriteTips);
					Favorites.Clear();
				}
				// Reached after success, cancellation or a final failure. Every retry or restart
				// path skips it with continue.
				break;
			}
		}

		/// <summary>
		/// Follows the same flow as LoadFavorite, using the recent type, the Recent list, its own
		/// retry counter and the "还没记录" tip.
		/// </summary>
		async Task LoadRecent(CancellationToken cancellationToken = default(CancellationToken))
		{
			_recentRetryCount = 0;
			while (true)
			{
				try
				{
					RecentTips = "加载中...";
					await Task.Delay(1000);
					var currentAccount = Context.Current.CurrentAccount;
					var items = await currentAccount.GetSyncItems(SyncType.Recent, cancellationToken);
					if (currentAccount == Context.Current.CurrentAccount)
					{
						Recent.Clear();
						if (items != null)
						{
							IsMoreRecent = false;
							foreach (var item in items)
							{
								// Same rule as for favourites: only non-live items count toward
								// the three, and any item met after the third sets IsMoreRecent.
								if (Recent.Count < 3)
								{
									if (!item.IsLive)
										Recent.Add(new SyncItemViewModel(item));
								}
								else
								{
									IsMoreRecent = true;
									break;
								}
							}
						}
					}
					else
					{
						continue;
					}

					if (Recent.Count() == 0)
					{
						RecentTips = "还没记录";
					}
					else
					{
						RecentTips = string.Empty;
					}
				}
				catch (OperationCanceledException)
				{
					RecentTips = string.Empty;
					if (Recent.Count() == 0)
					{
						RecentTips = "还没记录";
					}
				}
				catch (UnHandleDataException)
				{
					if (_recentRetryCount < 1)
					{
						_recentRetryCount++;
						continue;
					}
					RecentTips = "加载失败";
					this.AddError("IsLoading", RecentTips);
					Recent.Clear();
				}
				catch (WELNOTIA.Data.Net.HttpRequestException)
				{
					if (_recentRetryCount < 1)
					{
						_recentRetryCount++;
						continue;
					}
					RecentTips = "加载失败，请检查网络。";
					this.AddError("IsLoading", RecentTips);
					Recent.Clear();
				}
				catch (UnauthorizedAccessException)
				{
					if (_recentRetryCount < 1)
					{
						_recentRetryCount++;
						continue;
					}
					RecentTips = "加载失败";
					this.AddError("IsLoading", RecentTips);
					Recent.Clear();
				}
				break;
			}
		}

		/// <summary>
		/// One counter per loader, each set to zero at the start of its loader's call.
		/// </summary>
		int _favoriteRetryCount;
		int _recentRetryCount;
	}
}
