/*
 * Copies one live event's image, icon, title and start and end times into bindable properties
 * once, at construction. The setters are private and only the constructor calls them, so the
 * values never change afterwards. The tap command is created on first access.
 */
namespace WELNOTIA.App.ViewModel
{
    using WELNOTIA.App.Common;
    using System;
    using System.Windows.Input;

    /// <summary>
    /// Recommended live event entry showing the event screenshot; it keeps no broadcast state.
    /// </summary>
    public class LiveRecommendViewModel :BindableBase
    {
        /// <summary>
        /// Filled from the event's Image, not from a separate screenshot field.
        /// </summary>
        private Uri _screenShort;
        private Uri _icon;
        private string _title;
        private DateTime _beginTime;
        private DateTime _endTime;
        private int _liveChannelID;
        private DelegateCommand _navCommand;

        public Uri ScreenShort
        {
            get { return _screenShort; }
            // Because the setter is private, code outside this class can read the screenshot but
            // never replace it.
            private set { this.Setproperty(ref _screenShort, value); }
        }

        public Uri Icon
        {
            get { return _icon; }
            private set { this.Setproperty(ref _icon, value); }
        }

        public string Title
        {
            get { return _title; }
            private set { this.Setproperty(ref _title, value); }
        }

        public DateTime BeginTime
        {
            get { return _beginTime; }
            private set { this.Setproperty(ref _beginTime, value); }
        }

        public DateTime EndTime
        {
            get { return _endTime; }
            private set { this.Setproperty(ref _endTime, value); }
        }

        public ICommand NavCommand
        {
            get
            {
                // The command is built once and cached, so every binding gets the same command
                // instance.
                if(_navCommand == null)
                {
                    // The command does nothing when executed, so tapping a recommendation has no
                    // effect.
                    _navCommand = new DelegateCommand(param =>
                    {
                    });
                }
                return _navCommand;
            }
        }

        /// <summary>
        /// A null liveEvent throws NullReferenceException when its channel ID is read, before any
        /// property is set.
        /// </summary>
        public LiveRecommendViewModel(LiveEvent liveEvent)
        {
            // The channel ID is stored but never read here.
            this._liveChannelID = liveEvent.LiveChannelID;
            ScreenShort = liveEvent.Image;
            Icon = liveEvent.Icon;
            Title = liveEvent.Title;
            BeginTime = liveEvent.BeginTime;
            EndTime = liveEvent.EndTime;
        }
    }
}
