// Stand-in for the Windows Runtime XAML framework: UIElement. It holds visibility, transforms and the touch
// events; nothing is drawn or touched, so the touch events are never raised. Not the phone's code.
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace Windows.UI.Xaml
{
    public class UIElement : DependencyObject
    {
        public static readonly DependencyProperty VisibilityProperty =
            DependencyProperty.Register("Visibility", typeof(Visibility), typeof(UIElement), new PropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty OpacityProperty =
            DependencyProperty.Register("Opacity", typeof(double), typeof(UIElement), new PropertyMetadata(1d));

        public static readonly DependencyProperty RenderTransformProperty =
            DependencyProperty.Register("RenderTransform", typeof(Transform), typeof(UIElement), new PropertyMetadata(null));

        public static readonly DependencyProperty ManipulationModeProperty =
            DependencyProperty.Register("ManipulationMode", typeof(ManipulationModes), typeof(UIElement), new PropertyMetadata(ManipulationModes.System));

        private readonly List<Pointer> _capturedPointers = new List<Pointer>();

        public Visibility Visibility
        {
            get { return (Visibility)this.GetValue(VisibilityProperty); }
            set { this.SetValue(VisibilityProperty, value); }
        }

        public double Opacity
        {
            get { return (double)this.GetValue(OpacityProperty); }
            set { this.SetValue(OpacityProperty, value); }
        }

        public Transform RenderTransform
        {
            get { return (Transform)this.GetValue(RenderTransformProperty); }
            set { this.SetValue(RenderTransformProperty, value); }
        }

        public Point RenderTransformOrigin { get; set; }

        public ManipulationModes ManipulationMode
        {
            get { return (ManipulationModes)this.GetValue(ManipulationModeProperty); }
            set { this.SetValue(ManipulationModeProperty, value); }
        }

        public event TappedEventHandler Tapped;

        public event HoldingEventHandler Holding;

        public event PointerEventHandler PointerMoved;

        public event ManipulationInertiaStartingEventHandler ManipulationInertiaStarting;

        public event ManipulationDeltaEventHandler ManipulationDelta;

        public event ManipulationCompletedEventHandler ManipulationCompleted;

        internal override IEnumerable<DependencyObject> LogicalChildren
        {
            get
            {
                // A flyout and the visual state groups attached to an element belong to its name scope.
                var flyout = this.GetValue(FlyoutBase.AttachedFlyoutProperty) as DependencyObject;
                if (flyout != null)
                    yield return flyout;
                var groups = this.ReadLocalValue(VisualStateManager.VisualStateGroupsProperty) as IEnumerable<VisualStateGroup>;
                if (groups != null)
                {
                    foreach (var group in groups)
                        yield return group;
                }
            }
        }

        /// <summary>
        /// Any non-null pointer is recorded and true is returned, with no check that it is pressed;
        /// WinRT returns false when the capture cannot be taken.
        /// </summary>
        public bool CapturePointer(Pointer value)
        {
            if (value == null)
                return false;
            if (!this._capturedPointers.Contains(value))
                this._capturedPointers.Add(value);
            return true;
        }

        public void ReleasePointerCapture(Pointer value)
        {
            this._capturedPointers.Remove(value);
        }
    }
}
