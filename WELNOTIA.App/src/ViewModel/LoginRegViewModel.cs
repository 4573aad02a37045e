/*
 * Holds the login and registration form state and turns it into calls on the shared
 * Context.Current account session. Both commands act only while no account change is in progress
 * and the current account is offline; they check the input first and then await
 * Context.Current.Login or Reg. A failure becomes a Tips message, an error recorded under the
 * IsLoading key, and a message box. IsLoading follows Context.Current.IsAccountChanging through an
 * event subscribed in the constructor.
 */
using System;
using System.Windows.Input;
using WELNOTIA.App.Common;
using WELNOTIA.App.Controls;
using WELNOTIA.Data;
using WELNOTIA.Data.Net;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;

namespace WELNOTIA.App.ViewModel
{
    public class LoginRegViewModel : ValidateBindableBase
    {
        string _loginAccount;
        string _loginPassword;
        /// <summary>
        /// Chooses the registration type: true requires an e-mail shaped account and sends
        /// LoginType.Mail, false sends LoginType.PhoneNumber.
        /// </summary>
        bool _isEmailAccount;
        string _regAccount;
        string _regPassword;
        string _regConfirmPassword;
        /// <summary>
        /// Follows Context.Current.IsAccountChanging through the event handler; each command also
        /// resets it to false when it finishes or fails.
        /// </summary>
        bool _isLoading;
        string _tips;

        DelegateCommand _loginCommand;
        DelegateCommand _regCommand;

        public string LoginAccount { get { return _loginAccount; } set { Setproperty(ref _loginAccount, value); } }
        public string LoginPassword { get { return _loginPassword; } set { Setproperty(ref _loginPassword, value); } }

        public bool IsEmailAccount { get { return _isEmailAccount; } set { Setproperty(ref _isEmailAccount, value); } }

        public string RegAccount { get { return _regAccount; } set { Setproperty(ref _regAccount, value); } }
        public string RegPassword { get { return _regPassword; } set { Setproperty(ref _regPassword, value); } }
        public string RegConfirmPassword { get { return _regConfirmPassword; } set { Setproperty(ref _regConfirmPassword, value); } }

        public bool IsLoading
        {
            get { return _isLoading; }
            private set
            {
                Setproperty(ref _isLoading, value);
            }
        }
        public string Tips
        {
            get { return _tips; }
            private set
            {
                Setproperty(ref _tips, value);
            }
        }

        public ICommand LoginCommand
        {
            get
            {
                // Created on first access and cached, so bindings keep the same command instance.
                return _loginCommand ?? (_loginCommand = new DelegateCommand(
                    async param =>
                    {
                        // The CanExecute conditions are checked again here, so a call made while
                        // an account change runs or while already online does nothing.
                        if (Context.Current.IsAccountChanging||Context.Current.CurrentAccount.IsOnline)
                            return;
                        else
                        {
                            // Clears the error left by a previous failure before this attempt.
                            RemoveError("IsLoading");
                            Tips = "正在登录...";
                        }
                        try
                        {

                            // The blank check runs after the progress tip is set, so an empty
                            // field replaces that tip with the validation message without
                            // recording an error.
                            if (string.IsNullOrWhiteSpace(LoginAccount) || string.IsNullOrWhiteSpace(LoginPassword))
                            {
                                Tips = "账号/密码不能为空";
                                IsLoading = false;
                                return;
                            }

                            // Awaiting the call lets exceptions raised by the login reach the
                            // catch blocks below.
                            await Context.Current.Login(LoginAccount, LoginPassword);
                            IsLoading = false;
                            Tips = string.Empty;
                        }
                        catch (AccountException ex)
                        {
                            IsLoading = false;
                            // Joins the server message and error code; for example, message X with
                            // code 101 shows as "X, 代码101".
                            Tips = ex.Message + ", 代码" + ex.ErrorCode;
                            AddError("IsLoading", Tips);
                            AccountMessagebox.Show("登录失败", ex);
                        }
                        catch (WELNOTIA.Data.UnHandleDataException ex)
                        {
                            IsLoading = false;
                            Tips = "登录失败,请检查网络！";
                            AddError("IsLoading", Tips);
                            AccountMessagebox.Show("登录失败", ex);
                        }
                        catch (WELNOTIA.Data.Net.HttpRequestException ex)
                        {
                            IsLoading = false;
                            Tips = "登录失败,请检查网络！";
                            AddError("IsLoading", Tips);
                            AccountMessagebox.Show("登录失败", ex);
                        }
                    },
                    param =>
                    {
                        // Reads Context.Current directly, so each re-query reflects the current
                        // account state.
                        return !Context.Current.IsAccountChanging && !Context.Current.CurrentAccount.IsOnline;
                    }));
            }
        }
        public ICommand RegCommand
        {
            get
            {
                return _regCommand ?? (_regCommand = new DelegateCommand(
                    async param =>
                    {
                        if (Context.Current.IsAccountChanging || Context.Current.CurrentAccount.IsOnline)
                            return;
                        else
                        {
                            RemoveError("IsLoading");
                            Tips = "正在注册...";
                        }
                        try
                        {

                            // Checks run in order: blank fields, then the password confirmation,
                            // then, for e-mail accounts, the address pattern; the first failing
                            // check sets Tips and stops.
                            if (string.IsNullOrWhiteSpace(RegAccount) || string.IsNullOrWhiteSpace(RegPassword))
                            {
                                Tips = "账号/密码不能为空";
                                IsLoading = false;
                                return;
                            }
                            // Uses ordinal string comparison, so a confirmation that differs only
                            // in letter case or a trailing space is rejected.
                            if (RegPassword != RegConfirmPassword)
                            {
                                Tips = "确认密码与密码不同";
                                IsLoading = false;
                                return;
                            }
                            if (IsEmailAccount)
                            {
                                Regex re = new Regex(@"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
                                if (!re.IsMatch(RegAccount))
                                {
                                    Tips = "请输入正确的邮箱";
                                    IsLoading = false;
                                    return;
                                }
                            }

                            // The account type comes from the same flag that decided whether the
                            // e-mail pattern was checked.
                            await Context.Current.Reg(RegAccount, RegPassword, IsEmailAccount ? LoginType.Mail : LoginType.PhoneNumber);
                            IsLoading = false;
                            Tips = string.Empty;
                        }
                        catch (AccountException ex)
                        {
                            IsLoading = false;
                            Tips = ex.Message + ", 代码" + ex.ErrorCode;
                            AddError("IsLoading", Tips);
                            AccountMessagebox.Show("注册失败", ex);
                        }
                        catch (WELNOTIA.Data.UnHandleDataException ex)
                        {
                            IsLoading = false;
                            Tips = "注册失败,请检查网络！";
                            AddError("IsLoading", Tips);
                            AccountMessagebox.Show("注册失败", ex);
                        }
                        catch (WELNOTIA.Data.Net.HttpRequestException ex)
                        {
                            IsLoading = false;
                            Tips = "注册失败,请检查网络！";
                            AddError("IsLoading", Tips);
                            AccountMessagebox.Show("注册失败", ex);
                        }
                    },
                      param =>
                      {
                          return !Context.Current.IsAccountChanging && !Context.Current.CurrentAccount.IsOnline;
                      }));

            }
        }

        public LoginRegViewModel()
        {

            // Set before the context check, so the form defaults to e-mail registration even when
            // no context exists.
            IsEmailAccount = true;

            // Without a context the view model stays idle and subscribes to nothing.
            if (Context.Current == null)
                return;
            IsLoading = Context.Current.IsAccountChanging;
            // While subscribed, Context.Current holds a reference to this instance through the
            // handler.
            Context.Current.AccountChangeStateChanged += Current_AccountChangeStateChanged;

        }

        /// <summary>
        /// Runs on each change of account-change state, so IsLoading follows login or registration
        /// progress driven by the context.
        /// </summary>
        void Current_AccountChangeStateChanged(object sender, EventArgs e)
        {
            IsLoading = Context.Current.IsAccountChanging;
        }
    }
}
