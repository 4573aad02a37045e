// Stand-in for the Windows Runtime XAML framework: the small value types and enums the app and its XAML use.
// Not the phone's code.
using System;

namespace Windows.UI.Xaml
{
    public enum Visibility
    {
        Visible = 0,
        Collapsed = 1
    }

    public enum HorizontalAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2,
        Stretch = 3
    }

    public enum VerticalAlignment
    {
        Top = 0,
        Center = 1,
        Bottom = 2,
        Stretch = 3
    }

    /// <summary>
    /// Only Wrap is defined here; the WinRT enum also has NoWrap and WrapWholeWords.
    /// </summary>
    public enum TextWrapping
    {
        Wrap = 2
    }

    public enum GridUnitType
    {
        Auto = 0,
        Pixel = 1,
        Star = 2
    }

    public struct Thickness
    {
        public Thickness(double uniformLength)
            : this(uniformLength, uniformLength, uniformLength, uniformLength)
        {
        }

        public Thickness(double left, double top, double right, double bottom)
        {
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }

        public double Left;
        public double Top;
        public double Right;
        public double Bottom;
    }

    public struct GridLength
    {
        public GridLength(double pixels)
            : this(pixels, GridUnitType.Pixel)
        {
        }

        public GridLength(double value, GridUnitType type)
        {
            this.Value = value;
            this.GridUnitType = type;
        }

        public static GridLength Auto
        {
            get { return new GridLength(1, GridUnitType.Auto); }
        }

        public double Value { get; private set; }

        public GridUnitType GridUnitType { get; private set; }
    }

    public enum DurationType
    {
        Automatic = 0,
        TimeSpan = 1,
        Forever = 2
    }

    public struct Duration
    {
        private readonly TimeSpan _timeSpan;
        private readonly DurationType _type;

        public Duration(TimeSpan timeSpan)
        {
            this._timeSpan = timeSpan;
            this._type = DurationType.TimeSpan;
        }

        private Duration(DurationType type)
        {
            this._timeSpan = TimeSpan.Zero;
            this._type = type;
        }

        public static Duration Automatic
        {
            get { return new Duration(DurationType.Automatic); }
        }

        public static Duration Forever
        {
            get { return new Duration(DurationType.Forever); }
        }

        public bool HasTimeSpan
        {
            get { return this._type == DurationType.TimeSpan; }
        }

        public TimeSpan TimeSpan
        {
            get
            {
                if (!this.HasTimeSpan)
                    throw new InvalidOperationException("This Duration has no TimeSpan.");
                return this._timeSpan;
            }
        }
    }
}
