// Stand-in for the Windows Runtime: the display of the current view. It holds the orientation and the app's
// rotation preference; the display is not turned here, so OrientationChanged is never raised. Not the phone's
// code.
using System;
using Windows.Foundation;

namespace Windows.Graphics.Display
{
    [Flags]
    public enum DisplayOrientations
    {
        None = 0,
        Landscape = 1,
        Portrait = 2,
        LandscapeFlipped = 4
    }

    public sealed class DisplayInformation
    {
        private static readonly DisplayInformation Current = new DisplayInformation();

        private DisplayInformation()
        {
            this.CurrentOrientation = DisplayOrientations.Portrait;
        }

        public static DisplayOrientations AutoRotationPreferences { get; set; }

        public DisplayOrientations CurrentOrientation { get; private set; }

        public event TypedEventHandler<DisplayInformation, object> OrientationChanged;

        public static DisplayInformation GetForCurrentView()
        {
            return Current;
        }
    }
}
