// The XAML compiler's part of SearchPage, in the shape it has on the phone: a field for each x:Name in
// SearchPage.xaml and InitializeComponent, which loads the XAML and then looks each name up.
namespace WELNOTIA.App
{
    partial class SearchPage : global::Windows.UI.Xaml.Controls.Page
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.AppBarButton SearchBtn;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.AppBarButton RefreshBtn;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid KeywordsContainer;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.GridView HotKeywordList;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListView SearchRecordList;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Button CleanRecordBtn;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Pivot ResultPivot;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListView PositiveFilmList;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ListView NonPositiveFilmList;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///SearchPage.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            SearchBtn = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("SearchBtn");
            RefreshBtn = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("RefreshBtn");
            KeywordsContainer = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("KeywordsContainer");
            HotKeywordList = (global::Windows.UI.Xaml.Controls.GridView)this.FindName("HotKeywordList");
            SearchRecordList = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("SearchRecordList");
            CleanRecordBtn = (global::Windows.UI.Xaml.Controls.Button)this.FindName("CleanRecordBtn");
            ResultPivot = (global::Windows.UI.Xaml.Controls.Pivot)this.FindName("ResultPivot");
            PositiveFilmList = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("PositiveFilmList");
            NonPositiveFilmList = (global::Windows.UI.Xaml.Controls.ListView)this.FindName("NonPositiveFilmList");
        }
    }
}
