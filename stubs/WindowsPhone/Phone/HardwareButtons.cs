// Stand-in for the Windows Phone runtime: the hardware back button. The host or a test presses it with
// HardwareButtons.PressBack(), which raises BackPressed and tells whether the app handled the press. Not the
// phone's code.
using System;

namespace Windows.Phone.UI.Input
{
    public sealed class BackPressedEventArgs
    {
        internal BackPressedEventArgs()
        {
        }

        public bool Handled { get; set; }
    }

    public static class HardwareButtons
    {
        public static event EventHandler<BackPressedEventArgs> BackPressed;

        /// <summary>
        /// Stand-in hook: presses the back button. Returns true when a handler marked the press handled; on the
        /// phone an unhandled press leaves the app.
        /// </summary>
        public static bool PressBack()
        {
            var args = new BackPressedEventArgs();
            var handler = BackPressed;
            if (handler != null)
                handler(null, args);
            return args.Handled;
        }
    }
}
