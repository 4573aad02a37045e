/*
 * Holds one on-demand video's state for binding and loads its play sources; it also wraps each
 * source, and groups of videos, for display. LoadCommand runs LoadPlayInfo, which fetches the
 * video's sources and the current account's profile, decides AllowPlay from the VIP flag, refills
 * PlayInfos and picks CurrentPlayerInfo. Each source becomes a PlayInfoViewModel whose label comes
 * from its Ft value. A failed fetch is retried once; after that, a message goes into Tips and an
 * error is recorded under the IsLoading key.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WELNOTIA.App.Common;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.Linq.Expressions;
using WELNOTIA.Data;
using WELNOTIA.Data.Net;
using Windows.Storage;

namespace WELNOTIA.App.ViewModel
{
    public class VodVideoViewModel : ValidateBindableBase
    {
        #region fields

        private bool _isLoading;
        private string _tips;

        private string _title;
        private DateTime _date;
        private int _id;
        private Uri _screenShort;

        private PlayInfoViewModel _currentPlayerInfo;
        private bool _isDownload;
        private TimeSpan _currentPosition;

        /// <summary>
        /// This is true from construction until LoadPlayInfo has checked the account. After that it
        /// is false only for a VIP video whose account profile is missing or not VIP.
        /// </summary>
        private bool _allowPlay;

        private DelegateCommand _loadCommand;

        private VodVideo _video;
        private bool _isVIPVideo;

        #endregion

        #region properties

        /// <summary>
        /// 获取一个值，表示是否正在加载播放源。
        /// </summary>
        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            private set
            {
                Setproperty(ref _isLoading, value);
            }
        }

        /// <summary>
        /// 获取或设置操作提示文本。
        /// </summary>
        public string Tips
        {
            get
            {
                return _tips;
            }
            private set
            {
                Setproperty(ref _tips, value);
            }
        }
        
        /// <summary>
        /// 获取视频标题。
        /// </summary>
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

        /// <summary>
        /// 获取或设置视频发布日期
        /// </summary>
        public DateTime Date
        {
            get
            {
                return _date;
            }
            private set
            {
                Setproperty(ref _date, value);
            }
        }
        
        /// <summary>
        /// 获取或设置视频 ID。
        /// </summary>
        public int ID
        {
            get
            {
                return _id;
            }
            private set
            {
                Setproperty(ref _id, value);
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

        /// <summary>
        /// Both constructors create this empty, and LoadPlayInfo refills it in place, so bindings
        /// to this same collection see the new sources.
        /// </summary>
        public ObservableCollection<PlayInfoViewModel> PlayInfos { get; private set; }
        
        public PlayInfoViewModel CurrentPlayerInfo
        {
            get
            {
                return _currentPlayerInfo;
            }
            set
            {
                // Only null or a member of PlayInfos is accepted, and any other value throws
                // ArgumentOutOfRangeException. A source must therefore be added to PlayInfos
                // before it can become current.
                if (value == null || PlayInfos.Contains(value))
                {
                    Setproperty(ref _currentPlayerInfo, value);
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }
        
        /// <summary>
        /// 获取或设置一个值，表示视频是否已下载至本地。
        /// </summary>
        public bool IsDownload
        {
            get
            {
                return _isDownload;
            }
            private set
            {
                Setproperty(ref _isDownload, value);
            }
        }

        /// <summary>
        /// 获取或设置视频的当前播放位置。
        /// </summary>
        public TimeSpan CurrentPosition
        {
            get
            {
                return _currentPosition;
            }
            set
            {
                Setproperty(ref _currentPosition, value);
            }
        }

        public bool AllowPlay
        {
            get
            {
                return _allowPlay;
            }
            private set
            {
                Setproperty(ref _allowPlay, value);
            }
        }

        public ICommand LoadCommand
        {
            get
            {
                // The command is created on first access and cached. Its parameter is unused, and
                // it reports that it cannot run while a load is in progress.
                return _loadCommand = _loadCommand ?? new DelegateCommand(
                    async (param) =>
                    {
                        await LoadPlayInfo();
                    },
                    param =>
                    {
                        return !IsLoading;
                    });
            }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Starts at position zero with an empty source list; sources arrive only through
        /// LoadCommand.
        /// </summary>
        public VodVideoViewModel(VodVideo video, bool isVIPVideo)
        {
            this.Title = video.Title;
            this.Date = video.Date;
            this.ID = video.ID;

            _video = video;
            // IsDownload is always false after construction, as its sources are the play
            // service's; neither constructor reads anything from the video to set it.
            this.IsDownload = false;
            this.ScreenShort = video.ScreenShort;
            this.CurrentPosition = new TimeSpan();
            this.PlayInfos = new ObservableCollection<PlayInfoViewModel>();
            _isVIPVideo = isVIPVideo;

            this.AllowPlay = true;
        }

        /// <summary>
        /// This matches the other constructor, except that CurrentPosition starts at the given
        /// value instead of zero.
        /// </summary>
        public VodVideoViewModel(VodVideo video, bool isVIPVideo, TimeSpan currentPosition)
        {
            this.Title = video.Title;
            this.Date = video.Date;
            this.ID = video.ID;

            _video = video;
            this.IsDownload = false;
            this.ScreenShort = video.ScreenShort;
            this.CurrentPosition = currentPosition;
            this.PlayInfos = new ObservableCollection<PlayInfoViewModel>();
            _isVIPVideo = isVIPVideo;

            this.AllowPlay = true;
        }
        #endregion

        #region member methods

        private async Task LoadPlayInfo()
        {
            // One counter covers both caught exception types, so a single failure of either kind
            // uses up the only retry. At most two attempts are made.
            int retryTimes = 0;
            // Returns at once if an earlier load is still awaiting, so a second call does not
            // start another fetch while one is running.
            if (this.IsLoading) return;

            do
            {
                try
                {
                    this.IsLoading = true;
                    this.RemoveError("IsLoading");

                    this.Tips = "加载中...";

                    // Both awaits come before PlayInfos is cleared. If either throws, the previous
                    // sources and current choice stay as they were.
                    var playInfos = await _video.GetPlayInfo();

                    var accountProfile = await Context.Current.CurrentAccount.GetAccountProfile();
                    // For example, a VIP video with a VIP profile is playable, and a VIP video
                    // with a null or non-VIP profile is not. A non-VIP video is playable whatever
                    // the profile.
                    if (_isVIPVideo && accountProfile != null && accountProfile.IsVip)
                    {
                        this.AllowPlay = true;
                    }
                    else if (_isVIPVideo)
                    {
                        this.AllowPlay = false;
                    }
                    else
                    {
                        this.AllowPlay = true;
                    }

                    this.PlayInfos.Clear();
                    // Reset after Clear because the old current source is no longer in PlayInfos;
                    // the setter always accepts null.
                    this.CurrentPlayerInfo = null;

                    // When play is not allowed, or the service returned null, PlayInfos stays
                    // empty and CurrentPlayerInfo stays null.
                    if (playInfos != null && this.AllowPlay)
                    {
                        foreach (var info in playInfos)
                        {
                            // A source whose Ft is outside 0 to 3 throws
                            // ArgumentOutOfRangeException here. Neither catch below handles it, so
                            // it leaves the method with PlayInfos partly filled.
                            var po = new PlayInfoViewModel(info);

                            PlayInfos.Add(po);

                            // The Add above must come first, because the setter rejects a source
                            // not yet in PlayInfos. The first source with Ft 1 wins; for Ft values
                            // 0, 2, 1, 1, the third source becomes current.
                            if (this.CurrentPlayerInfo == null && po.Ft == 1)
                            {
                                this.CurrentPlayerInfo = po;
                            }
                        }
                    }

                    // Falls back to the first source when none has Ft 1. For Ft values 0 and 3,
                    // the source with Ft 0 becomes current.
                    if (this.CurrentPlayerInfo == null &&
                        this.PlayInfos.Count > 0)
                    {
                        this.CurrentPlayerInfo = this.PlayInfos[0];
                    }


                    this.Tips = String.Empty;
                }
                catch (UnHandleDataException)
                {
                    // The first failure retries. The continue jumps to the always-true loop
                    // condition, but finally runs first, so IsLoading is reset and then set again
                    // by the next attempt.
                    if (retryTimes < 1)
                    {
                        retryTimes++;
                        continue;
                    }

                    this.IsLoading = false;
                    this.Tips = "加载失败，请检查网络。";
                    this.AddError("IsLoading", this.Tips);
                }
                catch (HttpRequestException)
                {
                    if (retryTimes < 1)
                    {
                        retryTimes++;
                        continue;
                    }

                    this.IsLoading = false;
                    this.Tips = "无法获取播放地址，请检查网络。";
                    this.AddError("IsLoading", this.Tips);
                }
                finally
                {
                    // Runs on success, on each failure and before each retry, so IsLoading is
                    // false whenever an attempt ends, even after an uncaught exception.
                    this.IsLoading = false;
                }

                break;
            }
            while (true);
        }

        #endregion
    }

    public class VodVideoGroupViewModel : BindableBase
    {
        #region fields

        private string _title;
        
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
        
        public List<VodVideoViewModel> Videos { get; private set; }
        
        #endregion

        #region constructors

        public VodVideoGroupViewModel(String title, IEnumerable<VodVideoViewModel> videos)
        {
            this.Title = title;
            // Copies the sequence into a new list, so later changes to the source sequence do not
            // affect the group. A null sequence makes the List constructor throw.
            this.Videos = new List<VodVideoViewModel>(videos);
        }

        #endregion

        #region event handlers

        #endregion

        #region member methods


        #endregion
    }

    /// <summary>
    /// Wraps one PlayInfo from the play service, with a display label derived from its Ft value.
    /// </summary>
    public class PlayInfoViewModel : BindableBase
    {
        #region fields

        private bool _isLocal;

        private string _title;
        private Uri _location;
        private int _ft;

        private DateTime _expiration;
                        
        #endregion

        #region properties

        public bool IsLocal
        {
            get
            {
                return _isLocal;
            }
            private set
            {
                Setproperty(ref _isLocal, value);
            }
        }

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

        public Uri Location
        {
            get
            {
                return _location;
            }
            private set
            {
                Setproperty(ref _location, value);
            }
        }

        public int Ft
        {
             get
            {
                return _ft;
            }
            private set
            {
                Setproperty(ref _ft, value);
            }
        }

        public DateTime Expiration
        {
            get
            {
                return _expiration;
            }
            private set
            {
                Setproperty(ref _expiration, value);
            }
        }
        #endregion

        #region constructors

        public PlayInfoViewModel(PlayInfo data)
        {
            // Maps Ft 0, 1, 2 and 3 to four quality labels; for example, Ft 2 yields the third
            // label.
            switch (data.Ft)
            {
                case 0:
                    this.Title = "流畅";
                    break;
                case 1:
                    this.Title = "高清";
                    break;
                case 2:
                    this.Title = "超清";
                    break;
                case 3:
                    this.Title = "蓝光";
                    break;
                default:
                    // Any other Ft throws before any property is set, so no view model is built
                    // for such a source.
                    throw new ArgumentOutOfRangeException();
            }
            this.Ft = data.Ft;
            this.Expiration = data.Expiration;
            // This constructor always sets IsLocal to false, and its setter is private.
            this.IsLocal = false;
            this.Location = data.PlayUri;
        }
      

        #endregion


        #region event handlers

        #endregion
    }
}
