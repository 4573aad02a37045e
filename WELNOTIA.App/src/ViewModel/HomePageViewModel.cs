/*
 * Drives the home page: Load fetches category lists through Context.Current, first from the cache
 * when nothing is shown yet and then online. It spreads the results into three observable
 * collections that the view binds to. BindCategory fills Categories and builds the homepage
 * category once, keeping it in _homepageCategory. BindRecommend turns that category's recommend
 * groups into slide items and group view models. Both commands call Load, which uses IsLoading to
 * block overlapping runs and reports failure through Tips and an error stored under the
 * "IsLoading" key.
 */
using WELNOTIA.App.Common;
using WELNOTIA.Data;
using WELNOTIA.Data.Net;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Windows.Networking.Connectivity;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace WELNOTIA.App.ViewModel
{
    public class HomePageViewModel : ValidateBindableBase
    {
        private bool _isLoading;
        private string _tips;
        public ObservableCollection<RecommendViewModel> SlideItems { get; private set; }
        public ObservableCollection<RecommendGroupViewModel> RecommendGroups { get; private set; }
        public ObservableCollection<CategoryItemViewModel> Categories { get; private set; }
        public bool IsLoading
        {
            get { return _isLoading; }
            set { Setproperty(ref _isLoading, value); }
        }
        public string Tips
        {
            get { return _tips; }
            private set { Setproperty(ref _tips, value); }
        }

        private DelegateCommand _autoLoadCommand;
        public System.Windows.Input.ICommand AutoLoadCommand
        {
            get
            {
                if (_autoLoadCommand == null)
                {
                    _autoLoadCommand = new DelegateCommand(param =>
                    {
                        Load();
                    }, param =>
                    {
                        // Auto load runs only when no load is running and either some collection
                        // is still empty or an error is recorded. After a failed load it can run
                        // again, while a filled page with no errors is left alone.
                        return !IsLoading && (RecommendGroups.Count < 1 || SlideItems.Count < 1 || Categories.Count < 1 || this.HasErrors);
                    });
                }
                return _autoLoadCommand;
            }
        }


        private DelegateCommand _refreshCommand;
        public System.Windows.Input.ICommand RefreshCommand
        {
            get
            {
                if (_refreshCommand == null)
                {
                    _refreshCommand = new DelegateCommand(param =>
                    {
                        Load();
                    }, param =>
                    {
                        return !IsLoading;
                    });
                }
                return _refreshCommand;
            }
        }

        public HomePageViewModel()
        {
            this.Categories = new ObservableCollection<CategoryItemViewModel>();
            this.SlideItems = new ObservableCollection<RecommendViewModel>();
            this.RecommendGroups = new ObservableCollection<RecommendGroupViewModel>();
        }

        /// <summary>
        /// 加载内容
        /// </summary>
        private async void Load(System.Threading.CancellationToken token = default(System.Threading.CancellationToken))
        {
            // A second command call while a load is in progress returns here instead of starting a
            // parallel run.
            if (IsLoading)
                return;
            // This allows one retry per call. The first failure raises the counter from 0 to 1 and
            // loops, and the second failure reports, so each call makes at most two attempts.
            _retryCount = 0;
            while (true)
            {
                this.RemoveError("IsLoading");
                IsLoading = true;
                Tips = "加载中...";
                try
                {
                    // When nothing is shown yet, cached data is bound first so the page has
                    // content while the online request is pending.
                    if (_homepageCategory == null || Categories.Count == 0)
                    {
                        CategoryItem[] categories = await Context.Current.GetCategories(DataSource.Cache, token);
                        await BindCategory(categories);
                        if (_homepageCategory != null)
                        {
                            BindRecommend(_homepageCategory);
                        }
                    }
                    // BindCategory never replaces an existing _homepageCategory, so refreshed
                    // recommendations come from its Load call, not from the online list.
                    CategoryItem[] successCategories = await Context.Current.GetCategories(DataSource.Online, token);
                    await _homepageCategory.Load();
                    BindRecommend(_homepageCategory);
                    await BindCategory(successCategories);
                    IsLoading = false;
                    Tips = string.Empty;
                    return;
                }
                catch (UnHandleDataException)
                {
                    // Both caught exception types follow the same path: retry once, then stop
                    // loading, set the failure message and record it as an error under the
                    // IsLoading key.
                    if (_retryCount < 1)
                    {
                        _retryCount++;
                        continue;
                    }
                    IsLoading = false;
                    Tips = "加载失败，请检查网络。";
                    this.AddError("IsLoading", Tips);
                    return;
                }
                catch (HttpRequestException)
                {
                    if (_retryCount < 1)
                    {
                        _retryCount++;
                        continue;
                    }
                    IsLoading = false;
                    Tips = "加载失败，请检查网络连接";
                    this.AddError("IsLoading", Tips);
                    return;
                }
            }
        }

        private async Task BindCategory(CategoryItem[] categories)
        {
            // A null or empty array leaves the current Categories untouched; otherwise the list is
            // cleared and rebuilt.
            if (categories != null && categories.Length > 0)
            {
                this.Categories.Clear();
                foreach (CategoryItem category in categories)
                {
                    // The entry whose location path contains "/v4/home" is not listed but built
                    // into the homepage category, only while _homepageCategory is still null;
                    // entries with ID "charts" are skipped too.
                    if (category.Location.LocalPath.Contains("/v4/home"))
                    {
                        if (_homepageCategory == null)
                            _homepageCategory = await Category.BuildCategory(category.Location) as HomepageCategory;
                    }
                    else if (category.ID != "charts")
                    {
                        this.Categories.Add(new CategoryItemViewModel(category));
                    }
                }
            }
        }

        private HomepageCategory _homepageCategory;
        private int _retryCount;

        private void BindRecommend(HomepageCategory category)
        {
            // Without groups nothing changes, so previously shown recommendations stay on screen.
            if (category == null || category.RecommendGroups == null || category.RecommendGroups.Length == 0)
                return;
            RecommendGroups.Clear();
            foreach (RecommendGroup group in category.RecommendGroups)
            {
                // A t_slide_1 group with items replaces SlideItems and is kept out of
                // RecommendGroups. If the new data has no such group, SlideItems keeps its earlier
                // contents while RecommendGroups is rebuilt.
                if (group.TemplateID == "t_slide_1" && group.Items != null && group.Items.Length > 0)
                {
                    this.SlideItems.Clear();
                    foreach (Recommend item in group.Items)
                    {
                        // 0.5625 equals 9.0 / 16, the ratio the t_horizontal_1 and t_topic_2
                        // templates pass for their list items.
                        this.SlideItems.Add(new RecommendViewModel(item, 0.5625));
                    }
                    continue;
                }
                this.RecommendGroups.Add(new RecommendGroupViewModel(group));
            }
        }
    }
}
