/*
 * Presents one SyncItem as a bindable item whose values are copied once in the constructor and
 * cannot be changed afterwards, since every setter is private. The title uses the item's Subtitle
 * when it is non-empty and falls back to its Title otherwise. NavCommand opens HalfScreenVodPage
 * in the window's root Frame.
 */
using WELNOTIA.App.Common;
using System;
using System.Windows.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace WELNOTIA.App.ViewModel
{
    public class SyncItemViewModel : BindableBase
    {
        string _title;
        DateTime _modifyTime;
        TimeSpan _position;
        TimeSpan _duration;
        int _channelID;
        int _videoID;

        /// <summary>
        /// 片名
        /// </summary>
        public string Title
        {
            get { return _title; }
            private set { Setproperty(ref _title, value); }
        }

        /// <summary>
        /// 观看时间
        /// </summary>
        public DateTime ModifyTime
        {
            get { return _modifyTime; }
            private set { Setproperty(ref _modifyTime, value); }
        }

        /// <summary>
        /// 观看位置
        /// </summary>
        public TimeSpan Position
        {
            get { return _position; }
            private set { Setproperty(ref _position, value); }
        }

        /// <summary>
        /// 长度
        /// </summary>
        public TimeSpan Duration
        {
            get { return _duration; }
            private set { Setproperty(ref _duration, value); }
        }

        /// <summary>
        /// 频道ID
        /// </summary>
        public int ChannelID
        {
            get { return _channelID; }
            private set { Setproperty(ref _channelID, value); }
        }

        /// <summary>
        /// 视频ID
        /// </summary>
        public int VideoID
        {
            get { return _videoID; }
            private set { Setproperty(ref _videoID, value); }
        }

        private DelegateCommand _navCommand;
        public ICommand NavCommand
        {
            get
            {
                // Passes only ChannelID as the navigation parameter; VideoID, Position and
                // Duration are not sent to the page.
                return _navCommand ?? (this._navCommand = new DelegateCommand(param =>
                {
                    (Window.Current.Content as Frame).Navigate(typeof(HalfScreenVodPage), ChannelID);
                }));
            }
        }

        /// <summary>
        /// syncItem must not be null, because its members are read directly without a check.
        /// </summary>
        public SyncItemViewModel(SyncItem syncItem)
        {
            // Example: a Subtitle of null or "" shows syncItem.Title, while any other Subtitle is
            // shown in place of the Title.
            this.Title = String.IsNullOrEmpty(syncItem.Subtitle) ? syncItem.Title : syncItem.Subtitle;
            this.ModifyTime = syncItem.ModifyTime;
            this.Position = syncItem.Position;
            this.ChannelID = syncItem.ChannelID;
            this.VideoID = syncItem.VideoID;
            this.Duration = syncItem.Duration;
        }
    }
}
