/*
 * Exposes the current account's name, state and profile to data binding and keeps them in step
 * with the shared Context.Current. Two context events drive it. A state change mirrors the
 * account-changing flag into IsLoading and a tip. An account change rebinds and, if the new
 * account is online, reloads the profile. Load fetches the profile with one retry on data or
 * network failures, and drops results when the account was switched during the request. A failure
 * is recorded both as a tip and as an error under the IsLoading key. LogOff clears the profile
 * fields once sign-out succeeds.
 */
using WELNOTIA.App.Common;
using WELNOTIA.Data.Net;
using System;
using System.Threading;
using System.Windows.Input;

namespace WELNOTIA.App.ViewModel
{
    public class AccountViewModel : ValidateBindableBase
    {
        #region fields

        private string _username;
        private string _nickName;
        private Uri _portrait;
        private int _level;
        private string _grade;
        private int _experience;
        private DateTime _createTime;
        private bool _isVip;
        private bool _isLoading;
        private string _tips;
        private bool _isLoggedIn;

        /// <summary>
        /// Both commands are created on the first read of their property and then reused, so every
        /// binding gets the same instance.
        /// </summary>
        private DelegateCommand _logOffCommand;
        private DelegateCommand _loadProfileCommand;

        #endregion fields
        #region property

        public string UserName
        {
            get { return _username; }
            private set { Setproperty(ref _username, value, "UserName"); }
        }

        public string NickName
        {
            get { return _nickName; }
            set { Setproperty(ref _nickName, value, "NickName"); }
        }

        public Uri Portrait
        {
            get { return _portrait; }
            set { Setproperty(ref _portrait, value, "Portrait"); }
        }

        public int Level
        {
            get { return _level; }
            set { Setproperty(ref _level, value, "Level"); }
        }

        public string Grade
        {
            get { return _grade; }
            set { Setproperty(ref _grade, value, "Grade"); }
        }

        public int Experience
        {
            get { return _experience; }
            set { Setproperty(ref _experience, value, "Experience"); }
        }

        public DateTime CreateTime
        {
            get { return _createTime; }
            set { Setproperty(ref _createTime, value, "CreateTime"); }
        }

        public bool IsVip
        {
            get { return _isVip; }
            set { Setproperty(ref _isVip, value, "IsVip"); }
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            set { Setproperty(ref _isLoading, value, "IsLoading"); }
        }

        public string Tips
        {
            get { return _tips; }
            private set { Setproperty(ref _tips, value, "Tips"); }
        }

        public bool IsLoggedIn
        {
            get { return _isLoggedIn; }
            private set { Setproperty(ref _isLoggedIn, value, "IsLoggedIn"); }
        }

        #endregion property

        #region command

        public ICommand LogOffCommand
        {
            get
            {
                if (_logOffCommand == null)
                {
                    this._logOffCommand = new DelegateCommand((param) =>
                    {
                        LogOff();
                    }
                      , (param) =>
                      {
                          // Log off is unavailable while an account switch is in progress, and
                          // otherwise only while the current account is online.
                          if (Context.Current.IsAccountChanging)
                              return false;
                          if (Context.Current.CurrentAccount.IsOnline)
                              return true;
                          return false;
                      });
                }
                return _logOffCommand;
            }
        }

        public ICommand LoadProfileCommand
        {
            get
            {
                if (_loadProfileCommand == null)
                {
                    _loadProfileCommand = new DelegateCommand((param) =>
                    {
                        Load();
                    }
                      , (param) =>
                      {
                          // Requires an online account and no load already running, matching the
                          // early return in Load.
                          if (Context.Current.CurrentAccount.IsOnline && !IsLoading)
                              return true;
                          return false;
                      });
                }
                return _loadProfileCommand;
            }
        }

        #endregion command
        #region function

        public AccountViewModel()
            : base()
        {
            // Without a context nothing is subscribed or bound, and every property keeps its
            // default.
            if (Context.Current != null)
            {
                Context.Current.CurrentAccountChanged += Current_CurrentAccountChanged;
                Context.Current.AccountChangeStateChanged += Current_AccountChangeStateChanged;
                // The first BindData call reads the account state before the tip is chosen, and
                // each branch binds again after setting it.
                BindData();
                if (Context.Current.IsAccountChanging)
                {
                    Tips = "正在登录...";
                    BindData();
                }
                else
                {
                    Tips = string.Empty;
                    BindData();
                }

                // The profile is fetched at construction only for an online account; an offline
                // one keeps the default empty fields.
                if (Context.Current.CurrentAccount.IsOnline)
                {
                    Load();
                }
            }
        }

        void Current_AccountChangeStateChanged(object sender, EventArgs e)
        {
            // While IsLoading is true, Load returns at once, so a switch in progress also blocks
            // profile loads.
            IsLoading = Context.Current.IsAccountChanging;
            if (Context.Current.IsAccountChanging)
            {
                BindData();
                Tips = "正在登录...";
            }
            else
            {
                BindData();
                Tips = string.Empty;
            }
        }

        void Current_CurrentAccountChanged(object sender, EventArgs e)
        {
            // A new account is always rebound, but its profile is reloaded only if it is online;
            // if a load is already running, Load returns without starting another.
            BindData();
            if (Context.Current.CurrentAccount.IsOnline)
            {
                Load();
            }
        }

        /// <summary>
        /// Copies only the name, the online flag and the switching flag; the profile fields are
        /// filled by Load.
        /// </summary>
        private void BindData()
        {
            UserName = Context.Current.CurrentAccount.Username;
            IsLoggedIn = Context.Current.CurrentAccount.IsOnline;
            IsLoading = Context.Current.IsAccountChanging;
        }

        /// <summary>
        /// Profile fields are cleared only after LogOff completes; on an exception the account stays
        /// signed in, so the profile stays shown with a failure tip.
        /// </summary>
        async void LogOff()
        {
            try
            {
                await Context.Current.LogOff();
                NickName = string.Empty;
                Portrait = null;
                Level = 0;
                Experience = 0;
                CreateTime = default(DateTime);
                Grade = string.Empty;
                IsVip = false;
            }
            catch
            {
                // The error is filed under the IsLoading key, which the next Load pass removes.
                Tips = "注销失败";
                AddError("IsLoading", Tips);
            }
        }

        /// <summary>
        /// Counts retries within one Load call; it is reset at the start of the call and not on
        /// restarts caused by an account switch, so the one-retry limit spans the whole call.
        /// </summary>
        private int _retryCount = 0;

        async void Load(CancellationToken token = default(CancellationToken))
        {
            // Prevents overlapping loads: IsLoading is set on each pass and cleared in finally, so
            // a second call during a fetch does nothing.
            if (IsLoading)
                return;
            _retryCount = 0;
            while (true)
            {
                // Each pass clears the previous failure, so HasErrors reflects only this attempt
                // when finally decides whether to keep the tip.
                RemoveError("IsLoading");
                IsLoading = true;
                Tips = "加载中...";

                // The account is captured before the await so the result can be matched against
                // whichever account is current when it arrives.
                var current = Context.Current.CurrentAccount;
                try
                {
                    if (!current.IsOnline)
                    {
                        NickName = string.Empty;
                        Portrait = null;
                        Level = 0;
                        Experience = 0;
                        CreateTime = default(DateTime);
                        Grade = string.Empty;
                        IsVip = false;
                    }
                    else
                    {
                        var profile = await current.GetAccountProfile(token);
                        // If the account changed during the fetch, the stale profile is dropped
                        // and the loop restarts for the new account; finally runs first and
                        // briefly clears IsLoading.
                        if (current != Context.Current.CurrentAccount)
                            continue;
                        // An online account that returns a null profile is shown with empty
                        // fields, the same as an offline account.
                        if (profile == null)
                        {
                            NickName = string.Empty;
                            Portrait = null;
                            Level = 0;
                            Experience = 0;
                            CreateTime = default(DateTime);
                            Grade = string.Empty;
                            IsVip = false;
                        }
                        else
                        {
                            NickName = profile.NickName;
                            Portrait = profile.Portrait;
                            Level = profile.Level;
                            Experience = profile.Experience;
                            CreateTime = profile.CreateTime;
                            Grade = profile.Grade;
                            IsVip = profile.IsVip;

                            IsLoading = false;
                            Tips = string.Empty;
                        }
                    }
                }
                catch (AccountException ex)
                {
                    IsLoading = false;
                    Tips = string.Empty;
                    // Account errors get no retry, and they are reported only when the failed
                    // account is still the current one.
                    if (current == Context.Current.CurrentAccount)
                    {
                        AddError("IsLoading", "同步失败, 代码" + ex.ErrorCode);
                        Tips = "账号异常, 代码" + ex.ErrorCode;
                    }
                }
                catch (WELNOTIA.Data.UnHandleDataException)
                {
                    // At most one retry: the first failure raises the count from 0 to 1 and loops
                    // again, and a second failure finds 1 and falls through to report.
                    if (_retryCount < 1 && current == Context.Current.CurrentAccount)
                    {
                        _retryCount++;
                        continue;
                    }

                    IsLoading = false;
                    Tips = string.Empty;
                    // A failure for an account that is no longer current is dropped silently;
                    // finally still runs on return.
                    if (current != Context.Current.CurrentAccount)
                        return;
                    Tips = "加载失败";
                    AddError("IsLoading", Tips);
                }
                catch (HttpRequestException)
                {
                    // The same single retry as for data errors, with a network hint in the tip.
                    if (_retryCount < 1 && current == Context.Current.CurrentAccount)
                    {
                        _retryCount++;
                        continue;
                    }

                    IsLoading = false;
                    Tips = string.Empty;
                    if (current != Context.Current.CurrentAccount)
                        return;
                    Tips = "加载失败，请检查网络。";
                    AddError("IsLoading", Tips);
                }
                finally
                {
                    // Keeps the failure tip that a catch above set with its error.
                    if (!HasErrors)
                        Tips = string.Empty;
                    // finally also runs on continue and return, so IsLoading is false between
                    // passes and after any exit.
                    IsLoading = false;
                }
                // Reached after a pass that neither restarted nor returned, and ends the load.
                break;
            }
        }

        #endregion function
    }
}
