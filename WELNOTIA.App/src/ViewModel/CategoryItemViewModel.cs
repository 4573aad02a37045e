/*
 * Wraps one category entry for binding. It copies the entry's ID, title and icon into read-only
 * notifying properties. It keeps the location and target type privately for a navigation command,
 * which passes them to Common.Router.Nav together with the window content cast to Frame.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace WELNOTIA.App.ViewModel
{
    public class CategoryItemViewModel : Common.BindableBase
    {
        private string _id;
        private string _title;
        private Uri _icon;
        /// <summary>
        /// The location and target type are not exposed; only NavCommand reads them, so they need
        /// no change notification.
        /// </summary>
        private Uri _location;
        private Common.DelegateCommand _navCommand;
        private TargetType _targetType;

        public string ID
        {
            get { return _id; }
            private set { Setproperty(ref _id, value, "ID"); }
        }

        public string Title
        {
            get { return _title; }
            private set { Setproperty(ref _title, value, "Title"); }
        }

        public Uri Icon
        {
            get { return _icon; }
            private set { Setproperty(ref _icon, value, "Icon"); }
        }

        public System.Windows.Input.ICommand NavCommand
        {
            get
            {
                if (_navCommand == null)
                {
                    this._navCommand = new Common.DelegateCommand((param) =>
                    {
                        // The location is passed both as a Uri and as its string; it must be
                        // non-null, since ToString is called on it when the command runs.
                        Common.Router.Nav(Window.Current.Content as Frame, this._location, this._targetType, this._location.ToString());
                    });
                }
                return _navCommand;
            }
        }

        public CategoryItemViewModel(CategoryItem cate)
        {
            this.ID = cate.ID;
            this.Title = cate.Title;
            this.Icon = cate.Icon;
            this._location = cate.Location;
            this._targetType = cate.TargetType;
        }
    }
}
