// Stand-in for the Windows Runtime XAML framework: touch input events (Windows.UI.Xaml.Input). Nothing is touched
// here, so none of these events is raised. Not the phone's code.
using System;
using Windows.Foundation;

namespace Windows.UI.Xaml.Input
{
    /// <summary>
    /// Touch event types, with fewer members than the platform's: this enum lacks the rail,
    /// rotation, scale and All flags.
    /// </summary>
    [Flags]
    public enum ManipulationModes
    {
        None = 0,
        TranslateX = 1,
        TranslateY = 2,
        TranslateInertia = 64,
        System = 65536
    }

    public sealed class Pointer
    {
    }

    public sealed class TappedRoutedEventArgs : RoutedEventArgs
    {
        public bool Handled { get; set; }
    }

    public delegate void TappedEventHandler(object sender, TappedRoutedEventArgs e);

    public sealed class HoldingRoutedEventArgs : RoutedEventArgs
    {
    }

    public delegate void HoldingEventHandler(object sender, HoldingRoutedEventArgs e);

    public sealed class PointerRoutedEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// Never set here, so null, where the platform gives the raising pointer.
        /// </summary>
        public Pointer Pointer { get; private set; }
    }

    public delegate void PointerEventHandler(object sender, PointerRoutedEventArgs e);

    public sealed class ManipulationStartingRoutedEventArgs : RoutedEventArgs
    {
    }

    public sealed class InertiaTranslationBehavior
    {
        public double DesiredDeceleration { get; set; }
    }

    public sealed class ManipulationInertiaStartingRoutedEventArgs : RoutedEventArgs
    {
        public InertiaTranslationBehavior TranslationBehavior { get; private set; }
    }

    public delegate void ManipulationInertiaStartingEventHandler(object sender, ManipulationInertiaStartingRoutedEventArgs e);

    public struct ManipulationDelta
    {
        public Point Translation;
    }

    public sealed class ManipulationDeltaRoutedEventArgs : RoutedEventArgs
    {
        public ManipulationDelta Delta { get; private set; }
    }

    public delegate void ManipulationDeltaEventHandler(object sender, ManipulationDeltaRoutedEventArgs e);

    public sealed class ManipulationCompletedRoutedEventArgs : RoutedEventArgs
    {
    }

    public delegate void ManipulationCompletedEventHandler(object sender, ManipulationCompletedRoutedEventArgs e);
}
