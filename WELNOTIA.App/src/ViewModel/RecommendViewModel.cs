/*
 * Wraps one Recommend item for display. The constructor copies its text and image into bindable
 * properties and derives visibility flags from the text. NavCommand sends the item's link to
 * Router.Nav when invoked. The image aspect ratio comes from the caller, which picks it per
 * template.
 */
using WELNOTIA.App.Common;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace WELNOTIA.App.ViewModel
{
    public class RecommendViewModel : BindableBase
    {
        /// <summary>
        /// Kept after construction for NavCommand, which reads Link and TargetType only when the
        /// command runs.
        /// </summary>
        private Recommend _recommend;
        private double _imageAspectRatio;
        private bool _isShowOverlap;
        private string _overlap;
        private bool _isShowSubtitle;
        private string _subtitle;
        private bool _isTitleWrap;
        private string _title;
        private Uri _image;

        public double ImageAspectRatio
        {
            get { return _imageAspectRatio; }
            private set { Setproperty(ref _imageAspectRatio, value); }
        }

        public bool IsShowOverlap
        {
            get { return _isShowOverlap; }
            private set { Setproperty(ref _isShowOverlap, value); }
        }

        public string Overlap
        {
            get { return _overlap; }
            private set { Setproperty(ref _overlap, value); }
        }

        public bool IsShowSubtitle
        {
            get { return _isShowSubtitle; }
            private set { Setproperty(ref _isShowSubtitle, value); }
        }

        public string Subtitle
        {
            get { return _subtitle; }
            private set { Setproperty(ref _subtitle, value); }
        }


        public bool IsTitleWrap
        {
            get { return _isTitleWrap; }
            private set { Setproperty(ref _isTitleWrap, value); }
        }

        public string Title
        {
            get { return _title; }
            private set { Setproperty(ref _title, value); }
        }

        public Uri Image
        {
            get { return _image; }
            private set { Setproperty(ref _image, value); }
        }

        public RecommendViewModel(Recommend recommend, double imageAspectRatio)
        {
            this._recommend = recommend;
            this.ImageAspectRatio = imageAspectRatio;
            this.Overlap = recommend.Overlap;
            this.Title = recommend.Title;
            this.Subtitle = recommend.Subtitle;

            // Whitespace-only text counts as absent: an Overlap of "  " gives IsShowOverlap false,
            // and the same holds for the subtitle.
            this.IsShowOverlap = !string.IsNullOrWhiteSpace(this.Overlap);
            this.IsShowSubtitle = !string.IsNullOrWhiteSpace(this.Subtitle);
            // The title is allowed to wrap only when no subtitle is shown, so a missing or blank
            // subtitle gives IsTitleWrap true and a visible one gives false.
            this.IsTitleWrap = !IsShowSubtitle;

            this.Image = recommend.Image;
        }


        private DelegateCommand _navCommand;
        public System.Windows.Input.ICommand NavCommand
        {
            get
            {
                if (_navCommand == null)
                {
                    _navCommand = new DelegateCommand(param =>
                    {
                        // Invoking the command on an item without a link does nothing.
                        if (_recommend.Link != null)
                        {
                            Router.Nav((Windows.UI.Xaml.Window.Current.Content as Frame), _recommend.Link, _recommend.TargetType, _recommend.Link.ToString());
                        }
                    });
                }
                return _navCommand;
            }
        }
    }
}
