/*
 * Copies a live event's icon, title, and begin and end times into bindable properties, and keeps a
 * snapshot of its state for the navigation command. The command picks its response from that
 * snapshot. A playing event shows a message dialog, and an ended or pending event shows a short
 * toast on the window's root frame. Any other state does nothing.
 */
namespace WELNOTIA.App.ViewModel
{
    using WELNOTIA.App.Common;
    using System;
    using System.Windows.Input;
    using Windows.UI.Popups;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;

    public class LiveEventViewModel : BindableBase
    {
        private Uri _icon;
        private string _title;
        private DateTime _beginTime;
        private DateTime _endTime;
        private int _liveChannelID;
        private LiveEvent.LiveEventState _status;
        private DelegateCommand _navCommand;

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
                if (_navCommand == null)
                {
                    _navCommand = new DelegateCommand(async param =>
                    {
                        // The state comes from the constructor's snapshot. A Pending event
                        // therefore still reports that it has not started after its begin time
                        // passes, unless a new view model is built.
                        if (this._status == LiveEvent.LiveEventState.OnPlay)
                        {
                            var dialog = new MessageDialog("直播频道即将归来。");
                            dialog.Commands.Add(new UICommand("退下"));
                            await dialog.ShowAsync();
                        }
                        else if (this._status == LiveEvent.LiveEventState.End)
                        {
                            // The toast is anchored to the window's root content cast to Frame;
                            // the cast yields null when that content is not a Frame.
                            Controls.ToastFlyout.ShowToastFlyout(Window.Current.Content as Frame, "", " 直播已结束");
                        }
                        else if (this._status == LiveEvent.LiveEventState.Pending)
                        {
                            Controls.ToastFlyout.ShowToastFlyout(Window.Current.Content as Frame, "", " 直播还未开始");
                        }
                    });
                }
                return _navCommand;
            }
        }

        public LiveEventViewModel(WELNOTIA.LiveEvent liveEvent)
        {
            this._liveChannelID = liveEvent.LiveChannelID;
            Icon = liveEvent.Icon;
            Title = liveEvent.Title;
            BeginTime = liveEvent.BeginTime;
            EndTime = liveEvent.EndTime;
            // The state is stored straight in the field, as no property exposes it.
            _status = liveEvent.Status;
        }
    }
}
