// Stand-in for the Windows Runtime: the simple orientation sensor. The device is still here; the host or a test
// turns it with SimpleOrientationSensor.GetDefault().Turn(...), which raises OrientationChanged. Not the phone's
// code.
using System;
using Windows.Foundation;

namespace Windows.Devices.Sensors
{
    public enum SimpleOrientation
    {
        NotRotated = 0,
        Rotated90DegreesCounterclockwise = 1,
        Rotated180DegreesCounterclockwise = 2,
        Rotated270DegreesCounterclockwise = 3,
        Faceup = 4,
        Facedown = 5
    }

    public sealed class SimpleOrientationSensorOrientationChangedEventArgs
    {
        internal SimpleOrientationSensorOrientationChangedEventArgs(SimpleOrientation orientation)
        {
            this.Orientation = orientation;
            this.Timestamp = DateTimeOffset.Now;
        }

        public SimpleOrientation Orientation { get; private set; }

        public DateTimeOffset Timestamp { get; private set; }
    }

    public sealed class SimpleOrientationSensor
    {
        private static readonly SimpleOrientationSensor Default = new SimpleOrientationSensor();

        private SimpleOrientation _orientation = SimpleOrientation.NotRotated;

        private SimpleOrientationSensor()
        {
        }

        public event TypedEventHandler<SimpleOrientationSensor, SimpleOrientationSensorOrientationChangedEventArgs> OrientationChanged;

        public static SimpleOrientationSensor GetDefault()
        {
            return Default;
        }

        public SimpleOrientation GetCurrentOrientation()
        {
            return this._orientation;
        }

        /// <summary>Stand-in hook: the device is turned.</summary>
        public void Turn(SimpleOrientation orientation)
        {
            if (this._orientation == orientation)
                return;
            this._orientation = orientation;
            var handler = this.OrientationChanged;
            if (handler != null)
                handler(this, new SimpleOrientationSensorOrientationChangedEventArgs(orientation));
        }
    }
}
