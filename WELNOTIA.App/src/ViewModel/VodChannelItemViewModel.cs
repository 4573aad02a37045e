/*
 * Wraps one VodChannel as a bindable list item. The constructor copies the channel's title,
 * duration, poster and screenshot into read-only properties and keeps its ID. NavCommand then uses
 * that ID to open HalfScreenVodPage in the window's root frame.
 */
using System;
using WELNOTIA.App.Common;
using System.Windows.Input;

using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;

namespace WELNOTIA.App.ViewModel
{
    public class VodChannelItemViewModel : BindableBase
    {
        #region fields

        private string _title;
        private TimeSpan _duration;
        private Uri _poster, _screenShort;
        /// <summary>
        /// This has no property. It is read only when NavCommand runs, where it becomes the
        /// navigation parameter.
        /// </summary>
        private int _channelID;
        private DelegateCommand _navCommand;
        #endregion

        #region properties

        public string Title
        {
            get
            {
                return _title;
            }
            private set
            {
                Setproperty(ref _title, value);
            }
        }
        public TimeSpan Duration
        {
            get
            {
                return _duration;
            }
            private set
            {
                Setproperty(ref _duration, value);
            }
        }
        public Uri Poster
        {
            get
            {
                return _poster;
            }
            private set
            {
                Setproperty(ref _poster, value);
            }
        }
        public Uri ScreenShort
        {
            get
            {
                return _screenShort;
            }
            private set
            {
                Setproperty(ref _screenShort, value);
            }
        }
        public ICommand NavCommand
        {
            get
            {
                // The command is built on first access and reused afterwards. It ignores its
                // command parameter, and the target page always receives this item's channel ID
                // instead.
                return _navCommand = _navCommand ?? new DelegateCommand(
                    param =>
                    {
                        (Window.Current.Content as Frame).Navigate(typeof(HalfScreenVodPage), _channelID);
                    });
            }
        }

        #endregion

        #region constructors

        public VodChannelItemViewModel(VodChannel channel)
        {
            this.Title = channel.Title;
            this.Duration = channel.Duration;
            this.Poster = channel.Poster;
            this.ScreenShort = channel.ScreenShort;
            // This is assigned to the field directly because the ID has no bindable property of
            // its own.
            this._channelID = channel.ID;
        }

        #endregion

        #region Event Handlers

        #endregion

        #region member methods

        #endregion
    }
}
