// The XAML compiler's part of LiveCategoryPage, in the shape it has on the phone: a field for each x:Name in
// LiveCategoryPage.xaml and InitializeComponent, which loads the XAML and then looks each name up.
namespace WELNOTIA.App
{
    partial class LiveCategoryPage : global::Windows.UI.Xaml.Controls.Page
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Page page;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Data.CollectionViewSource GameEventSource;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Data.CollectionViewSource SportEventSource;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock loadingTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock recommendLargeTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListView listRecommendGroup;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock GameEventLargeTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListView GameEventListView;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock SportEventLargeTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListView SportEventListView;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock SatelliteTVLargeTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListView SatelliteTVListView;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock LocalTVLargeTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListView LocalTVListView;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///LiveCategoryPage.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            page = (global::Windows.UI.Xaml.Controls.Page)this.FindName("page");
            GameEventSource = (global::Windows.UI.Xaml.Data.CollectionViewSource)this.FindName("GameEventSource");
            SportEventSource = (global::Windows.UI.Xaml.Data.CollectionViewSource)this.FindName("SportEventSource");
            loadingTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("loadingTextBlock");
            recommendLargeTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("recommendLargeTextBlock");
            listRecommendGroup = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("listRecommendGroup");
            GameEventLargeTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("GameEventLargeTextBlock");
            GameEventListView = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("GameEventListView");
            SportEventLargeTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("SportEventLargeTextBlock");
            SportEventListView = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("SportEventListView");
            SatelliteTVLargeTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("SatelliteTVLargeTextBlock");
            SatelliteTVListView = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("SatelliteTVListView");
            LocalTVLargeTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("LocalTVLargeTextBlock");
            LocalTVListView = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("LocalTVListView");
        }
    }
}
