// The XAML compiler's part of HalfScreenVodPage, in the shape it has on the phone: a field for each x:Name in
// HalfScreenVodPage.xaml and InitializeComponent, which loads the XAML and then looks each name up.
namespace WELNOTIA.App
{
    partial class HalfScreenVodPage : global::Windows.UI.Xaml.Controls.Page
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Page page;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Data.CollectionViewSource VideoGroupSource;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid RootGrid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.VisualStateGroup PlayerStates;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.VisualState NormalState;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.VisualState FullScreenState;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.VisualStateGroup PlayerHUDStates;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.VisualState VisibleState;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.VisualState HiddenState;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid PlayerContainer;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.MediaElement MediaElement;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Border VIPAlertContainer;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Border SeekContainer;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock SeekSymbolTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock SeekTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid PlayerHUDGrid;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid Header;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid SimpleControlBar;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid LargeControlBar;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.AppBarButton PlayInfoBtn;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.AppBarButton FullScreenBtn;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListBox PlayInfoList;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid VideoInfoContainer;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Pivot MainPivot;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock FavoriteLargeTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.HyperlinkButton RetryLink;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.GridView VideoGridView;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.CommandBar AppBar;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.AppBarButton AddFavButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.AppBarButton DownloadButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.AppBarButton ConfirmButton;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///HalfScreenVodPage.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            page = (global::Windows.UI.Xaml.Controls.Page)this.FindName("page");
            VideoGroupSource = (global::Windows.UI.Xaml.Data.CollectionViewSource)this.FindName("VideoGroupSource");
            RootGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("RootGrid");
            PlayerStates = (global::Windows.UI.Xaml.VisualStateGroup)this.FindName("PlayerStates");
            NormalState = (global::Windows.UI.Xaml.VisualState)this.FindName("NormalState");
            FullScreenState = (global::Windows.UI.Xaml.VisualState)this.FindName("FullScreenState");
            PlayerHUDStates = (global::Windows.UI.Xaml.VisualStateGroup)this.FindName("PlayerHUDStates");
            VisibleState = (global::Windows.UI.Xaml.VisualState)this.FindName("VisibleState");
            HiddenState = (global::Windows.UI.Xaml.VisualState)this.FindName("HiddenState");
            PlayerContainer = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("PlayerContainer");
            MediaElement = (global::Windows.UI.Xaml.Controls.MediaElement)this.FindName("MediaElement");
            VIPAlertContainer = (global::Windows.UI.Xaml.Controls.Border)this.FindName("VIPAlertContainer");
            SeekContainer = (global::Windows.UI.Xaml.Controls.Border)this.FindName("SeekContainer");
            SeekSymbolTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("SeekSymbolTextBlock");
            SeekTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("SeekTextBlock");
            PlayerHUDGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("PlayerHUDGrid");
            Header = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("Header");
            SimpleControlBar = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("SimpleControlBar");
            LargeControlBar = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("LargeControlBar");
            PlayInfoBtn = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("PlayInfoBtn");
            FullScreenBtn = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("FullScreenBtn");
            PlayInfoList = (global::Windows.UI.Xaml.Controls.ListBox)this.FindName("PlayInfoList");
            VideoInfoContainer = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("VideoInfoContainer");
            MainPivot = (global::Windows.UI.Xaml.Controls.Pivot)this.FindName("MainPivot");
            FavoriteLargeTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("FavoriteLargeTextBlock");
            RetryLink = (global::Windows.UI.Xaml.Controls.HyperlinkButton)this.FindName("RetryLink");
            VideoGridView = (global::Windows.UI.Xaml.Controls.GridView)this.FindName("VideoGridView");
            AppBar = (global::Windows.UI.Xaml.Controls.CommandBar)this.FindName("AppBar");
            AddFavButton = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("AddFavButton");
            DownloadButton = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("DownloadButton");
            ConfirmButton = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("ConfirmButton");
        }
    }
}
