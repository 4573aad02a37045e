// The XAML compiler's part of SyncPage, in the shape it has on the phone: a field for each x:Name in
// SyncPage.xaml and InitializeComponent, which loads the XAML and then looks each name up.
namespace WELNOTIA.App
{
    partial class SyncPage : global::Windows.UI.Xaml.Controls.Page
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.AppBarButton SelectBtn;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.AppBarButton DeleteBtn;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.AppBarButton RefreshBtn;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Pivot MainPivot;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.PivotItem FavoritePivotItem;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListView FavoriteList;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock FavoriteSmallTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock FavoriteLargeTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.PivotItem RecentPivotItem;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListView RecentList;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock RecentSmallTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock RecentLargeTextBlock;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///SyncPage.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            SelectBtn = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("SelectBtn");
            DeleteBtn = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("DeleteBtn");
            RefreshBtn = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("RefreshBtn");
            MainPivot = (global::Windows.UI.Xaml.Controls.Pivot)this.FindName("MainPivot");
            FavoritePivotItem = (global::Windows.UI.Xaml.Controls.PivotItem)this.FindName("FavoritePivotItem");
            FavoriteList = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("FavoriteList");
            FavoriteSmallTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("FavoriteSmallTextBlock");
            FavoriteLargeTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("FavoriteLargeTextBlock");
            RecentPivotItem = (global::Windows.UI.Xaml.Controls.PivotItem)this.FindName("RecentPivotItem");
            RecentList = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("RecentList");
            RecentSmallTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("RecentSmallTextBlock");
            RecentLargeTextBlock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("RecentLargeTextBlock");
        }
    }
}
