/*
 * Copies a live channel's title, poster, screenshot, and current and next programme text into
 * bindable properties once, at construction; nothing here updates them afterwards. Its navigation
 * command does not open the channel. It only shows a fixed message dialog with one button.
 */
namespace WELNOTIA.App.ViewModel
{
    using WELNOTIA.App.Common;
    using System;
    using System.Windows.Input;
    using Windows.UI.Popups;

    public class LiveChannelViewModel : BindableBase
    {
        private string _title;
        private string _currentPlay;
        private string _nextPlay;
        private Uri _icon;
        private Uri _screenShort;
        private int _channelID;
        private DelegateCommand _navCommand;

        public string Title
        {
            get { return _title; }
            private set { this.Setproperty(ref _title, value); }
        }

        public string CurrentPlay
        {
            get { return _currentPlay; }
            private set { this.Setproperty(ref _currentPlay, value); }
        }

        public string NextPlay
        {
            get { return _nextPlay; }
            private set { this.Setproperty(ref _nextPlay, value); }
        }

        public Uri Icon
        {
            get { return _icon; }
            private set { this.Setproperty(ref _icon, value); }
        }

        public Uri ScreenShort
        {
            get { return _screenShort; }
            private set { this.Setproperty(ref _screenShort, value); }
        }

        public ICommand NavCommand
        {
            get
            {
                // The command is created on the first read, and the same instance is returned
                // afterwards, so all bindings share one command.
                if(_navCommand == null)
                {
                    // The parameter is ignored; every execution shows the same dialog.
                    _navCommand = new DelegateCommand(async param =>
                    {
                        var dialog = new MessageDialog("直播频道即将归来。");
                        dialog.Commands.Add(new UICommand("退下"));
                        await dialog.ShowAsync();
                    });
                }
                return _navCommand;
            }
        }

        public LiveChannelViewModel(WELNOTIA.LiveChannel channel)
        {
            this._channelID = channel.ID;
            Title = channel.Title;
            // Icon is filled from the channel's Poster, not from a separate icon value.
            Icon = channel.Poster;
            ScreenShort = channel.ScreenShort;
            CurrentPlay = channel.CurrentPlay;
            NextPlay = channel.NextPlay;
        }
    }
}
