// Stand-in for the Windows Runtime XAML framework: touch input events (Windows.UI.Xaml.Input). Nothing is touched
// here; the arguments are made by the stand-in's raise methods (UIElement.RaiseTapped and the like). Not the
// phone's code.
using System;
using Windows.Foundation;

namespace Windows.UI.Xaml.Input
{
    /// <summary>Stand-in: the arguments of an event that bubbles up the tree until a handler marks it handled.</summary>
    internal interface IHandledRoutedEventArgs
    {
        bool Handled { get; }
    }

    [Flags]
    public enum ManipulationModes
    {
        None = 0,
        TranslateX = 1,
        TranslateY = 2,
        TranslateRailsX = 4,
        TranslateRailsY = 8,
        Rotate = 16,
        Scale = 32,
        TranslateInertia = 64,
        RotateInertia = 128,
        ScaleInertia = 256,
        All = 65535,
        System = 65536
    }

    public sealed class Pointer
    {
        internal Pointer(uint pointerId)
        {
            this.PointerId = pointerId;
        }

        public uint PointerId { get; private set; }
    }

    public sealed class TappedRoutedEventArgs : RoutedEventArgs, IHandledRoutedEventArgs
    {
        public bool Handled { get; set; }
    }

    public delegate void TappedEventHandler(object sender, TappedRoutedEventArgs e);

    public sealed class HoldingRoutedEventArgs : RoutedEventArgs, IHandledRoutedEventArgs
    {
        public bool Handled { get; set; }
    }

    public delegate void HoldingEventHandler(object sender, HoldingRoutedEventArgs e);

    public sealed class PointerRoutedEventArgs : RoutedEventArgs, IHandledRoutedEventArgs
    {
        internal PointerRoutedEventArgs(Pointer pointer)
        {
            this.Pointer = pointer;
        }

        public Pointer Pointer { get; private set; }

        public bool Handled { get; set; }
    }

    public delegate void PointerEventHandler(object sender, PointerRoutedEventArgs e);

    public sealed class ManipulationStartingRoutedEventArgs : RoutedEventArgs, IHandledRoutedEventArgs
    {
        public ManipulationModes Mode { get; set; }

        public bool Handled { get; set; }
    }

    public delegate void ManipulationStartingEventHandler(object sender, ManipulationStartingRoutedEventArgs e);

    public sealed class InertiaTranslationBehavior
    {
        internal InertiaTranslationBehavior()
        {
        }

        public double DesiredDeceleration { get; set; }

        public double DesiredDisplacement { get; set; }
    }

    public sealed class ManipulationInertiaStartingRoutedEventArgs : RoutedEventArgs, IHandledRoutedEventArgs
    {
        internal ManipulationInertiaStartingRoutedEventArgs()
        {
            this.TranslationBehavior = new InertiaTranslationBehavior();
        }

        public InertiaTranslationBehavior TranslationBehavior { get; private set; }

        public bool Handled { get; set; }
    }

    public delegate void ManipulationInertiaStartingEventHandler(object sender, ManipulationInertiaStartingRoutedEventArgs e);

    public struct ManipulationDelta
    {
        public Point Translation;
        public float Scale;
        public float Rotation;
        public float Expansion;
    }

    public sealed class ManipulationDeltaRoutedEventArgs : RoutedEventArgs, IHandledRoutedEventArgs
    {
        internal ManipulationDeltaRoutedEventArgs(ManipulationDelta delta, ManipulationDelta cumulative)
        {
            this.Delta = delta;
            this.Cumulative = cumulative;
        }

        public ManipulationDelta Delta { get; private set; }

        public ManipulationDelta Cumulative { get; private set; }

        public bool Handled { get; set; }
    }

    public delegate void ManipulationDeltaEventHandler(object sender, ManipulationDeltaRoutedEventArgs e);

    public sealed class ManipulationCompletedRoutedEventArgs : RoutedEventArgs, IHandledRoutedEventArgs
    {
        internal ManipulationCompletedRoutedEventArgs(ManipulationDelta cumulative)
        {
            this.Cumulative = cumulative;
        }

        public ManipulationDelta Cumulative { get; private set; }

        public bool Handled { get; set; }
    }

    public delegate void ManipulationCompletedEventHandler(object sender, ManipulationCompletedRoutedEventArgs e);
}
