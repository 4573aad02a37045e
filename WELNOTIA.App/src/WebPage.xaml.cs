/*
 * Shows a web address inside a cached page. The address comes from the navigation parameter or,
 * when state was saved earlier, from the page state, and the WebView's current Source is written
 * back on save. Back presses walk the WebView's own history first and leave the page only when it
 * has none. Toolbar buttons refresh the page or step back and forward within the WebView.
 */
using System;
using WELNOTIA.App.Common;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace WELNOTIA.App
{
    public sealed partial class WebPage : Page
    {
        private NavigationHelper _navigationHelper;

        public WebPage()
        {
            this.InitializeComponent();
            _navigationHelper = new NavigationHelper(this);
            NavigationCacheMode = NavigationCacheMode.Required;
            _navigationHelper.SaveState += _navigationHelper_SaveState;
            _navigationHelper.LoadState += _navigationHelper_LoadState;
            // Steps back within the WebView's history first. Only when that is empty does the
            // frame go back, and with no frame history either, the press does nothing.
            _navigationHelper.GoBackCommand = new RelayCommand(() =>
                {
                    if(WebView.CanGoBack)
                    {
                        WebView.GoBack();
                        return;
                    }
                    if (this.Frame != null && this.Frame.CanGoBack)
                        this.Frame.GoBack();
                });
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            _navigationHelper.OnNavigatedTo(e);
            UmengSDK.UmengAnalytics.TrackPageStart("WebPage");
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            _navigationHelper.OnNavigatedFrom(e);
            UmengSDK.UmengAnalytics.TrackPageEnd("WebPage");
        }

        private void _navigationHelper_LoadState(object sender, LoadStateEventArgs e)
        {
            // Later checks win. A string parameter is parsed, a Uri parameter replaces it, and a
            // saved CurrentUri replaces both, so a restored page resumes at the last address
            // shown. A string that is not an absolute URI makes the Uri constructor throw.
            Uri uri = null;
            if(e.NavigationParameter is string)
                uri = new Uri(e.NavigationParameter as string);
            if(e.NavigationParameter is Uri)
                uri = e.NavigationParameter as Uri;
            if(e.PageState!=null && e.PageState.ContainsKey("CurrentUri"))
                uri = e.PageState["CurrentUri"] as Uri;
            WebView.Navigate(uri);
        }

        private void _navigationHelper_SaveState(object sender, SaveStateEventArgs e)
        {
            // Nothing is saved when PageState is null; otherwise the current Source overwrites any
            // earlier CurrentUri, for LoadState to pick up.
            if(e.PageState==null)
                return;
            if(e.PageState.ContainsKey("CurrentUri"))
                e.PageState["CurrentUri"] = WebView.Source;
            else
                e.PageState.Add("CurrentUri", WebView.Source);
        }

        private void WebView_NavigationStarting(WebView sender, WebViewNavigationStartingEventArgs args)
        {
        }

        private void RefreshBtn_Click(object sender, RoutedEventArgs e)
        {
            this.WebView.Refresh();
        }

        private void ForwardBtn_Click(object sender, RoutedEventArgs e)
        {
            if (WebView.CanGoForward)
                WebView.GoForward();
        }

        private void BackBtn_Click(object sender, RoutedEventArgs e)
        {
            if (WebView.CanGoBack)
                WebView.GoBack();
        }
    }
}
