// Stand-in for the Windows Runtime XAML framework: storyboards and animations (Windows.UI.Xaml.Media.Animation).
// Nothing moves: Begin runs the storyboard to its end at once, raising Completed on each child timeline and then on
// the storyboard; Stop and Pause only change the clock state. Not the phone's code.
using System;
using System.Collections.Generic;
using Windows.Foundation.Collections;

namespace Windows.UI.Xaml.Media.Animation
{
    public enum ClockState
    {
        Active = 0,
        Filling = 1,
        Stopped = 2
    }

    public struct KeyTime
    {
        public TimeSpan TimeSpan { get; private set; }

        public static KeyTime FromTimeSpan(TimeSpan timeSpan)
        {
            return new KeyTime { TimeSpan = timeSpan };
        }
    }

    public class Timeline : DependencyObject
    {
        public static readonly DependencyProperty DurationProperty =
            DependencyProperty.Register("Duration", typeof(Duration), typeof(Timeline), new PropertyMetadata(Duration.Automatic));

        public Duration Duration
        {
            get { return (Duration)this.GetValue(DurationProperty); }
            set { this.SetValue(DurationProperty, value); }
        }

        public event EventHandler<object> Completed;

        /// <summary>Stand-in: the timeline has reached its end.</summary>
        internal virtual void Complete()
        {
            var handler = this.Completed;
            if (handler != null)
                handler(this, null);
        }
    }

    public sealed class TimelineCollection : ObservableVector<Timeline>
    {
        private readonly Storyboard _owner;

        internal TimelineCollection(Storyboard owner)
        {
            this._owner = owner;
        }

        protected override void OnItemAdded(Timeline item)
        {
            this._owner.Adopt(item, true);
        }

        protected override void OnItemRemoved(Timeline item)
        {
            this._owner.Adopt(item, false);
        }
    }

    public sealed class Storyboard : Timeline
    {
        public static readonly DependencyProperty TargetNameProperty =
            DependencyProperty.RegisterAttached("TargetName", typeof(string), typeof(Storyboard), new PropertyMetadata(null));

        public static readonly DependencyProperty TargetPropertyProperty =
            DependencyProperty.RegisterAttached("TargetProperty", typeof(string), typeof(Storyboard), new PropertyMetadata(null));

        private static readonly DependencyProperty TargetObjectProperty =
            DependencyProperty.RegisterAttached("TargetObject", typeof(DependencyObject), typeof(Storyboard), new PropertyMetadata(null));

        private ClockState _state = ClockState.Stopped;

        public Storyboard()
        {
            this.Children = new TimelineCollection(this);
        }

        public TimelineCollection Children { get; private set; }

        /// <summary>Stand-in: whether Pause() holds the storyboard.</summary>
        internal bool IsPaused { get; private set; }

        internal override IEnumerable<DependencyObject> LogicalChildren
        {
            get { return this.Children; }
        }

        public static void SetTarget(Timeline timeline, DependencyObject target)
        {
            timeline.SetValue(TargetObjectProperty, target);
        }

        public static string GetTargetName(Timeline element)
        {
            return (string)element.GetValue(TargetNameProperty);
        }

        public static void SetTargetName(Timeline element, string name)
        {
            element.SetValue(TargetNameProperty, name);
        }

        public static string GetTargetProperty(Timeline element)
        {
            return (string)element.GetValue(TargetPropertyProperty);
        }

        public static void SetTargetProperty(Timeline element, string path)
        {
            element.SetValue(TargetPropertyProperty, path);
        }

        public ClockState GetCurrentState()
        {
            return this._state;
        }

        public void Begin()
        {
            this._state = ClockState.Active;
            this.IsPaused = false;
            // Complete runs synchronously, so GetCurrentState already returns Filling when Begin
            // returns, where WinRT reports Active until the storyboard's duration has passed.
            this.Complete();
        }

        public void Stop()
        {
            this._state = ClockState.Stopped;
            this.IsPaused = false;
        }

        public void Pause()
        {
            if (this._state == ClockState.Active)
                this.IsPaused = true;
        }

        internal override void Complete()
        {
            // The children end first, then the storyboard, which then holds its end values (Filling).
            foreach (var child in new List<Timeline>(this.Children))
                child.Complete();
            this._state = ClockState.Filling;
            base.Complete();
        }
    }

    public sealed class DoubleAnimation : Timeline
    {
        public double? From { get; set; }

        public double? To { get; set; }
    }

    public abstract class DoubleKeyFrame : DependencyObject
    {
        public KeyTime KeyTime { get; set; }

        public double Value { get; set; }
    }

    public sealed class EasingDoubleKeyFrame : DoubleKeyFrame
    {
    }

    public sealed class DoubleKeyFrameCollection : ObservableVector<DoubleKeyFrame>
    {
    }

    public sealed class DoubleAnimationUsingKeyFrames : Timeline
    {
        public DoubleAnimationUsingKeyFrames()
        {
            this.KeyFrames = new DoubleKeyFrameCollection();
        }

        public DoubleKeyFrameCollection KeyFrames { get; private set; }
    }

    public abstract class ObjectKeyFrame : DependencyObject
    {
        public KeyTime KeyTime { get; set; }

        public object Value { get; set; }
    }

    public sealed class DiscreteObjectKeyFrame : ObjectKeyFrame
    {
    }

    public sealed class ObjectKeyFrameCollection : ObservableVector<ObjectKeyFrame>
    {
    }

    public sealed class ObjectAnimationUsingKeyFrames : Timeline
    {
        public ObjectAnimationUsingKeyFrames()
        {
            this.KeyFrames = new ObjectKeyFrameCollection();
        }

        public ObjectKeyFrameCollection KeyFrames { get; private set; }
    }
}
