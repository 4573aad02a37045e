using System;
using WELNOTIA.App.Common;
using WELNOTIA.App.ViewModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace WELNOTIA.App
{
    /// <summary>
    /// Login and registration, one pivot item each. The view model only signs in; once an online
    /// account is current the page goes back to where it was opened from.
    /// </summary>
    public sealed partial class LoginRegPage : Page
    {
        private readonly NavigationHelper _navigationHelper;

        public LoginRegPage()
        {
            this.InitializeComponent();

            _navigationHelper = new NavigationHelper(this);
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            _navigationHelper.OnNavigatedTo(e);
            Context.Current.CurrentAccountChanged += Current_CurrentAccountChanged;
            UmengSDK.UmengAnalytics.TrackPageStart("LoginRegPage");
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            _navigationHelper.OnNavigatedFrom(e);
            Context.Current.CurrentAccountChanged -= Current_CurrentAccountChanged;
            UmengSDK.UmengAnalytics.TrackPageEnd("LoginRegPage");
        }

        /// <summary>
        /// A login or a registration that succeeded makes the signed-in account current.
        /// </summary>
        private void Current_CurrentAccountChanged(object sender, EventArgs e)
        {
            if (Context.Current.CurrentAccount.IsOnline && this.Frame != null && this.Frame.CanGoBack)
                this.Frame.GoBack();
        }

        private void LoginBtn_Click(object sender, RoutedEventArgs e)
        {
            var vm = this.DataContext as LoginRegViewModel;
            if (vm != null && vm.LoginCommand.CanExecute(null))
                vm.LoginCommand.Execute(null);
        }

        private void RegBtn_Click(object sender, RoutedEventArgs e)
        {
            var vm = this.DataContext as LoginRegViewModel;
            if (vm != null && vm.RegCommand.CanExecute(null))
                vm.RegCommand.Execute(null);
        }
    }
}
