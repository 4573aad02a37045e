// Stand-in for the Windows Runtime: the simple orientation sensor. The device is still here, so OrientationChanged
// is never raised. Not the phone's code.
using Windows.Foundation;

namespace Windows.Devices.Sensors
{
    public enum SimpleOrientation
    {
        NotRotated = 0
    }

    public sealed class SimpleOrientationSensorOrientationChangedEventArgs
    {
        public SimpleOrientation Orientation { get; private set; }
    }

    public sealed class SimpleOrientationSensor
    {
        private static readonly SimpleOrientationSensor Default = new SimpleOrientationSensor();

        private SimpleOrientationSensor()
        {
        }

        public event TypedEventHandler<SimpleOrientationSensor, SimpleOrientationSensorOrientationChangedEventArgs> OrientationChanged;

        public static SimpleOrientationSensor GetDefault()
        {
            return Default;
        }
    }
}
