/*
 * Opens a VIP payment page in a WebView for the current account. It first stores the account's
 * cookie for that page's host, then navigates with a GET request, and goes straight back when the
 * account is offline.
 */
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.ApplicationModel.Activation;
using WELNOTIA.App.Common;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using WELNOTIA.App.ViewModel;
using Windows.Web.Http;
using Windows.Web.Http.Filters;
using Windows.Web.Http.Headers;
using Windows.Web;

namespace WELNOTIA.App
{
    /// <summary>
    /// 可用于自身或导航至 Frame 内部的空白页。
    /// </summary>
    public sealed partial class VIPWebPage : Page
    {
        private NavigationHelper _navigationHelper;

        public VIPWebPage()
        {
            this.InitializeComponent();

            this._navigationHelper = new NavigationHelper(this);
        }

        /// <summary>
        /// 填充页面中显示的内容。
        /// </summary>
        /// <param name="e">事件数据，其中提供用于
        /// 此页的导航参数。</param>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            this._navigationHelper.OnNavigatedTo(e);
            // Returning right after GoBack means an offline account never builds the cookie or
            // loads the page.
            if (!Context.Current.CurrentAccount.IsOnline)
            {
                this.Frame.GoBack();
                return;
            }

            var uri = new Uri("https://pay.vip.example/");
            // The filter is created only to reach its CookieManager; the cookie is set there
            // before the WebView navigates.
            var filter = new HttpBaseProtocolFilter();
            HttpCookie cookie = new HttpCookie("Matt", uri.Host, "/");
            cookie.Value=Context.Current.CurrentAccount.Cookie;
            // Secure keeps the cookie to HTTPS requests, matching the https URI, and false marks
            // it as not third-party.
            cookie.Secure = true;
            filter.CookieManager.SetCookie(cookie, false);
              
            HttpRequestMessage msg = new HttpRequestMessage(HttpMethod.Get, uri);
            webView.NavigateWithHttpRequestMessage(msg);

            UmengSDK.UmengAnalytics.TrackPageStart("VIPWebPage");
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            this._navigationHelper.OnNavigatedFrom(e);
            UmengSDK.UmengAnalytics.TrackPageEnd("VIPWebPage");
        }
    }
}
