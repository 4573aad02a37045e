// Stand-in for the Windows Runtime XAML framework: the media player element. Nothing is downloaded or played: it
// keeps its source, position and state, and moves through the states (Opening, Playing, Paused, Stopped, Closed)
// as Play, Pause, Stop and a new Source ask, raising CurrentStateChanged at each change. Not the phone's code.
using System;
using Windows.UI.Xaml.Media;

namespace Windows.UI.Xaml.Media
{
    public enum MediaElementState
    {
        Closed = 0,
        Opening = 1,
        Buffering = 2,
        Playing = 3,
        Paused = 4,
        Stopped = 5
    }
}

namespace Windows.UI.Xaml.Controls
{
    public sealed class MediaElement : FrameworkElement
    {
        private Uri _source;
        private MediaElementState _state = MediaElementState.Closed;

        public MediaElement()
        {
            this.AutoPlay = true;
            this.NaturalDuration = Duration.Automatic;
        }

        public event RoutedEventHandler CurrentStateChanged;

        public event ExceptionRoutedEventHandler MediaFailed;

        public bool AutoPlay { get; set; }

        public TimeSpan Position { get; set; }

        /// <summary>The media's length; the stand-in never opens the media, so the host or a test gives it.</summary>
        public Duration NaturalDuration { get; internal set; }

        public MediaElementState CurrentState
        {
            get { return this._state; }
        }

        public Uri Source
        {
            get { return this._source; }
            set
            {
                this._source = value;
                this.Position = TimeSpan.Zero;
                if (value == null)
                {
                    this.MoveTo(MediaElementState.Closed);
                    return;
                }
                this.MoveTo(MediaElementState.Opening);
                this.MoveTo(this.AutoPlay ? MediaElementState.Playing : MediaElementState.Paused);
            }
        }

        public void Play()
        {
            if (this._source != null)
                this.MoveTo(MediaElementState.Playing);
        }

        public void Pause()
        {
            if (this._source != null && this._state != MediaElementState.Closed)
                this.MoveTo(MediaElementState.Paused);
        }

        public void Stop()
        {
            if (this._source == null)
                return;
            this.Position = TimeSpan.Zero;
            this.MoveTo(MediaElementState.Stopped);
        }

        private void MoveTo(MediaElementState state)
        {
            if (this._state == state)
                return;
            this._state = state;
            var handler = this.CurrentStateChanged;
            if (handler != null)
                handler(this, new RoutedEventArgs { OriginalSource = this });
        }
    }
}
