using WELNOTIA.App.Common;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace WELNOTIA.App
{
    /// <summary>
    /// Shows the app's name and version; back returns to the page it was opened from.
    /// </summary>
    public sealed partial class AboutUs : Page
    {
        private readonly NavigationHelper _navigationHelper;

        public AboutUs()
        {
            this.InitializeComponent();

            _navigationHelper = new NavigationHelper(this);
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            _navigationHelper.OnNavigatedTo(e);
            UmengSDK.UmengAnalytics.TrackPageStart("AboutUs");
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            _navigationHelper.OnNavigatedFrom(e);
            UmengSDK.UmengAnalytics.TrackPageEnd("AboutUs");
        }
    }
}
