// Stand-in for the Windows Runtime: the display of the current view. It holds the orientation and the app's
// rotation preference; the host or a test rotates it with DisplayInformation.GetForCurrentView().Rotate(...),
// which raises OrientationChanged. Not the phone's code.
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
        LandscapeFlipped = 4,
        PortraitFlipped = 8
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

        /// <summary>Stand-in hook: the display turns to the given orientation.</summary>
        public void Rotate(DisplayOrientations orientation)
        {
            if (this.CurrentOrientation == orientation)
                return;
            this.CurrentOrientation = orientation;
            var handler = this.OrientationChanged;
            if (handler != null)
                handler(this, null);
        }
    }
}
