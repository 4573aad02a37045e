/*
 * Loads the current account's sync items of one SyncType into SyncItems and deletes selected
 * items. Progress is reported through IsLoading, Tips, and a validation error under the key
 * IsLoading. Load and Delete both return at once while IsLoading is true, and both commands are
 * disabled then, so only one operation runs at a time. A change of current account clears the list
 * and starts a load. A delete that ends without error is followed by a reload.
 */
namespace WELNOTIA.App.ViewModel
{
    using WELNOTIA.App.Common;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Input;

    public class SyncViewModel : ValidateBindableBase
    {
        private string _tips;
        private SyncType _type;
        private bool _isLoading;
        private DelegateCommand _loadCommand;
        private DelegateCommand _deleteCommand;

        /// <summary>
        /// Filled and emptied in place with Clear and Add, never replaced, so views bound to it see
        /// each change.
        /// </summary>
        public ObservableCollection<SyncItemViewModel> SyncItems { get; private set; }

        public bool IsLoading
        {
            get { return _isLoading; }
            set { this.Setproperty(ref _isLoading, value); }
        }

        public string Tips
        {
            get { return _tips; }
            private set { this.Setproperty(ref _tips, value); }
        }

        public ICommand LoadCommand
        {
            get
            {
                if (_loadCommand == null)
                {
                    _loadCommand = new DelegateCommand(
                        param =>
                        {
                            Load();
                        },
                        param => { return !IsLoading; });
                }
                return _loadCommand;
            }
        }

        public ICommand DeleteCommand
        {
            get
            {
                if (_deleteCommand == null)
                {
                    _deleteCommand = new DelegateCommand(
                        param =>
                        {
                            // A parameter that is not a sequence of SyncItemViewModel becomes
                            // null. CanExecute then returns false, and Delete skips the removal
                            // call.
                            var deleteItems = param as IEnumerable<SyncItemViewModel>;
                            Delete(deleteItems);
                        },
                        param =>
                        {
                            var deleteItems = param as IEnumerable<SyncItemViewModel>;
                            return deleteItems != null && deleteItems.Count() > 0 && !IsLoading;
                        });
                }
                return _deleteCommand;
            }
        }

        protected SyncViewModel(SyncType type)
        {
            _type = type;
            SyncItems = new ObservableCollection<SyncItemViewModel>();
            // Subscribes only when Context.Current exists at construction; otherwise, account
            // changes never trigger a reload of this list.
            if (Context.Current != null)
            {
                Context.Current.CurrentAccountChanged += Current_CurrentAccountChanged;
            }
        }

        private void Current_CurrentAccountChanged(object sender, EventArgs e)
        {
            // The old items and tip are cleared first so the previous account's list is not shown.
            // If a load is already running, Load returns at once, and the running pass either
            // already uses the new account or drops its result and fetches again.
            Tips = String.Empty;
            SyncItems.Clear();
            Load();
        }

        private async void Load(CancellationToken cancellationToken = default(CancellationToken))
        {
            if (IsLoading) return;
            int retry = 0;
            // Each pass waits, fetches, and then publishes. A continue starts a new pass in two
            // cases: when the account changed during the fetch, which is not counted, or for the
            // single retry allowed across all three failure kinds. Example: an
            // HttpRequestException raises retry from 0 to 1 and retries; a following
            // UnHandleDataException then finds retry at 1 and shows the failure tip.
            while (true)
            {
                Tips = "加载中...";
                RemoveError("IsLoading");
                IsLoading = true;
                try
                {
                    // The one-second wait precedes every pass, retries included, and does not take
                    // the cancellation token.
                    await Task.Delay(1 * 1000);
                    // The account is captured before the await and compared after it. Items
                    // fetched for an account that is no longer current are dropped, and the fetch
                    // repeats.
                    var account = Context.Current.CurrentAccount;
                    var syncItems = await account.GetSyncItems(_type, cancellationToken);
                    if (account == Context.Current.CurrentAccount)
                    {
                        SyncItems.Clear();
                        if (syncItems != null)
                        {
                            foreach (var item in syncItems)
                            {
                                // Live items are left out, so a result holding only live items
                                // shows the empty tip.
                                if (!item.IsLive)
                                {
                                    SyncItems.Add(new SyncItemViewModel(item));
                                }
                            }
                        }
                    }
                    else
                    {
                        continue;
                    }

                    if (SyncItems.Count() == 0)
                    {
                        if (_type == SyncType.Favorites)
                        {
                            Tips = "还没收藏";
                        }
                        else
                        {
                            Tips = "还没有记录";
                        }
                    }
                    else
                    {
                        Tips = String.Empty;
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation keeps the items already shown and sets the empty tip only when
                    // there are none.
                    Tips = String.Empty;
                    if (SyncItems.Count() == 0)
                    {
                        Tips = "这里还是空的";
                    }
                }
                catch (WELNOTIA.Data.UnHandleDataException)
                {
                    if (retry < 1)
                    {
                        ++retry;
                        continue;
                    }
                    Tips = "加载失败";
                    AddError("IsLoading", Tips);
                    SyncItems.Clear();
                }
                catch (WELNOTIA.Data.Net.HttpRequestException)
                {
                    if (retry < 1)
                    {
                        ++retry;
                        continue;
                    }
                    Tips = "加载失败，请检查网络。";
                    AddError("IsLoading", Tips);
                    SyncItems.Clear();
                }
                catch (UnauthorizedAccessException)
                {
                    // After its single retry, a second access failure keeps the failure tip and
                    // empties the list, as the other failures do.
                    if(retry < 1)
                    {
                        ++retry;
                        continue;
                    }
                    Tips = "加载失败";
                    AddError("IsLoading", Tips);
                    SyncItems.Clear();
                }
                finally
                {
                    // This also runs on continue; the next pass sets IsLoading back to true with
                    // no await in between.
                    IsLoading = false;
                }
                break;
            }
        }

        /// <summary>
        /// Removes items by ChannelID in one call and does not touch SyncItems itself; the list
        /// changes only through the reload that follows.
        /// </summary>
        private async void Delete(IEnumerable<SyncItemViewModel> deleteItems, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (IsLoading) return;
            Tips = "删除中...";
            RemoveError("IsLoading");
            IsLoading = true;
            try
            {
                var account = Context.Current.CurrentAccount;
                // With nothing to delete, no removal is sent and the tip is cleared, but the
                // reload still runs.
                if (deleteItems != null && deleteItems.Count() > 0)
                {
                    await account.RemoveSyncItem(deleteItems.Select(e => e.ChannelID).ToArray(), _type, cancellationToken);
                }
                Tips = String.Empty;
            }
            catch (OperationCanceledException)
            {
                Tips = String.Empty;
            }
            catch (WELNOTIA.Data.UnHandleDataException)
            {
                Tips = "删除失败";
                AddError("IsLoading", Tips);
            }
            catch (WELNOTIA.Data.Net.HttpRequestException)
            {
                Tips = "加载失败，请检查网络。";
                AddError("IsLoading", Tips);
            }
            finally
            {
                IsLoading = false;
            }
            // Runs after a finished or cancelled delete, so the list shows what the server now
            // holds; after a failure the list stays and the failure tip and error stay shown.
            if (!HasErrors)
                Load();
        }
    }
}
