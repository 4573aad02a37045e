/*
 * Turns one recommend group into bindable layout settings. From the group's TemplateID, the
 * constructor picks which items go into RecommendList, their image aspect ratio, the column count
 * and whether two banner items are shown. Items pass through BindRecommendList into
 * RecommendViewModel instances. The group's location and target type are stored for
 * HeaderNavCommand.
 */
using WELNOTIA.App.Common;
using System;
using System.Collections.ObjectModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace WELNOTIA.App.ViewModel
{
    public class RecommendGroupViewModel : BindableBase
    {
        /// <summary>
        /// Every known template overwrites this default and unknown templates throw, so a
        /// constructed instance never shows the initial 2 unchanged.
        /// </summary>
        private int _columnNum = 2;
        private string _title;
        public bool _isShowBanner;
        private RecommendViewModel _wideBanner;
        private RecommendViewModel _narrowBanner;
        private bool _isShowHeaderLink;
        private Uri _location;
        private TargetType _targetType;

        public int ColumnNum
        {
            get { return _columnNum; }
            private set { Setproperty(ref _columnNum, value); }
        }
        public string Title
        {
            get { return _title; }
            private set { Setproperty(ref _title, value); }
        }

        public bool IsShowBanner
        {
            get { return _isShowBanner; }
            set { Setproperty(ref _isShowBanner, value); }
        }
        public RecommendViewModel WideBanner
        {
            get { return _wideBanner; }
            private set { Setproperty(ref _wideBanner, value); }
        }
        public RecommendViewModel NarrowBanner
        {
            get { return _narrowBanner; }
            private set { Setproperty(ref _narrowBanner, value); }
        }

        public bool IsShowHeaderLink
        {
            get { return _isShowHeaderLink; }
            set { Setproperty(ref _isShowHeaderLink, value); }
        }

        public ObservableCollection<RecommendViewModel> RecommendList { get; private set; }

        public RecommendGroupViewModel(RecommendGroup recommendGroup)
        {
            this.RecommendList = new ObservableCollection<RecommendViewModel>();
            this.Title = recommendGroup.Title;
            // Horizontal templates use two columns and vertical ones three, and both kinds list
            // every item from index 0. Topic templates set the first two items aside as banners.
            switch (recommendGroup.TemplateID)
            {
                case "t_horizontal_1":
                    BindRecommendList(0, recommendGroup.Items, 9.0 / 16);
                    IsShowBanner = false;
                    ColumnNum = 2;
                    break;
                case "t_horizontal_2":
                    BindRecommendList(0, recommendGroup.Items, 0.75);
                    IsShowBanner = false;
                    ColumnNum = 2;
                    break;
                case "t_vertical_1":
                    BindRecommendList(0, recommendGroup.Items, 1.333);
                    IsShowBanner = false;
                    ColumnNum = 3;
                    break;
                case "t_vertical_2":
                    BindRecommendList(0, recommendGroup.Items, 1.333);
                    IsShowBanner = false;
                    ColumnNum = 3;
                    break;
                case "t_topic_1":
                    // Topic templates need at least two items. Items 0 and 1 become WideBanner
                    // (ratio 0.667) and NarrowBanner (ratio 1.333), and the list starts at index
                    // 2, so a group of 5 items lists items 2, 3 and 4.
                    BindRecommendList(2, recommendGroup.Items, 1.333);
                    ColumnNum = 3;
                    IsShowBanner = true;
                    WideBanner = new RecommendViewModel(recommendGroup.Items[0], 0.667);
                    NarrowBanner = new RecommendViewModel(recommendGroup.Items[1], 1.333);
                    break;
                case "t_topic_2":
                    BindRecommendList(2, recommendGroup.Items, 9.0 / 16);
                    WideBanner = new RecommendViewModel(recommendGroup.Items[0], 0.667);
                    NarrowBanner = new RecommendViewModel(recommendGroup.Items[1], 1.333);
                    IsShowBanner = true;
                    ColumnNum = 2;
                    break;
                default:
                    // Any template ID not matched above ends construction with an
                    // ArgumentException, so no view model exists for that group.
                    throw new ArgumentException();
            }

            // The header link is shown only when the group has a location; otherwise
            // IsShowHeaderLink keeps its false default.
            if (recommendGroup.Location != null)
            {
                IsShowHeaderLink = true;
            }
            _location = recommendGroup.Location;
            _targetType = recommendGroup.TargetType;

        }

        private void BindRecommendList(int startIndex, Recommend[] recommends, double imageAspectRatio)
        {
            // Clearing first means the list holds only this call's items; a startIndex at or past
            // the array length leaves it empty.
            RecommendList.Clear();
            for (int i = startIndex; i < recommends.Length; i++)
            {
                RecommendList.Add(new RecommendViewModel(recommends[i], imageAspectRatio));
            }
        }


        private DelegateCommand _headerNavCommand;
        public System.Windows.Input.ICommand HeaderNavCommand
        {
            get
            {
                if (_headerNavCommand == null)
                {
                    _headerNavCommand = new DelegateCommand(param =>
                    {
                        // Hands Router.Nav the Frame that is the current window's content, the
                        // stored location, its target type and the location's text; this command
                        // has no CanExecute check.
                        Router.Nav((Windows.UI.Xaml.Window.Current.Content as Frame), _location, _targetType, _location.ToString());
                    });
                }
                return _headerNavCommand;
            }
        }
    }
}
