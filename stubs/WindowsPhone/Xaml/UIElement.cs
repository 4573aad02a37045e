// Stand-in for the Windows Runtime XAML framework: UIElement. It holds visibility, transforms and the touch
// events; nothing is drawn or touched. Input is simulated with the internal Raise* methods, which bubble a routed
// event up the element tree until a handler marks it handled, as on the phone. Not the phone's code.
using System;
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

        public event PointerEventHandler PointerEntered;

        public event PointerEventHandler PointerMoved;

        public event ManipulationStartingEventHandler ManipulationStarting;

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

        /// <summary>Stand-in: a tap on this element.</summary>
        internal TappedRoutedEventArgs RaiseTapped()
        {
            return this.Bubble(new TappedRoutedEventArgs(), (element, e) => { if (element.Tapped != null) element.Tapped(element, e); });
        }

        /// <summary>Stand-in: a press and hold on this element.</summary>
        internal HoldingRoutedEventArgs RaiseHolding()
        {
            return this.Bubble(new HoldingRoutedEventArgs(), (element, e) => { if (element.Holding != null) element.Holding(element, e); });
        }

        /// <summary>Stand-in: a finger entering this element.</summary>
        internal PointerRoutedEventArgs RaisePointerEntered()
        {
            return this.Bubble(new PointerRoutedEventArgs(new Pointer(1)), (element, e) => { if (element.PointerEntered != null) element.PointerEntered(element, e); });
        }

        /// <summary>Stand-in: a finger moving over this element.</summary>
        internal PointerRoutedEventArgs RaisePointerMoved()
        {
            return this.Bubble(new PointerRoutedEventArgs(new Pointer(1)), (element, e) => { if (element.PointerMoved != null) element.PointerMoved(element, e); });
        }

        /// <summary>
        /// Stand-in: a drag on this element, in the given steps: ManipulationStarting, one ManipulationDelta per step,
        /// ManipulationInertiaStarting, then ManipulationCompleted. Only raised when ManipulationMode allows it.
        /// </summary>
        internal void RaiseDrag(params Point[] steps)
        {
            if (this.ManipulationMode == ManipulationModes.None || this.ManipulationMode == ManipulationModes.System)
                return;
            this.Bubble(new ManipulationStartingRoutedEventArgs { Mode = this.ManipulationMode }, (element, e) => { if (element.ManipulationStarting != null) element.ManipulationStarting(element, e); });
            var total = new ManipulationDelta { Scale = 1 };
            foreach (var step in steps)
            {
                var delta = new ManipulationDelta { Translation = step, Scale = 1 };
                total.Translation = new Point(total.Translation.X + step.X, total.Translation.Y + step.Y);
                this.Bubble(new ManipulationDeltaRoutedEventArgs(delta, total), (element, e) => { if (element.ManipulationDelta != null) element.ManipulationDelta(element, e); });
            }
            if ((this.ManipulationMode & ManipulationModes.TranslateInertia) != 0)
                this.Bubble(new ManipulationInertiaStartingRoutedEventArgs(), (element, e) => { if (element.ManipulationInertiaStarting != null) element.ManipulationInertiaStarting(element, e); });
            this.Bubble(new ManipulationCompletedRoutedEventArgs(total), (element, e) => { if (element.ManipulationCompleted != null) element.ManipulationCompleted(element, e); });
        }

        private T Bubble<T>(T e, Action<UIElement, T> invoke) where T : RoutedEventArgs, IHandledRoutedEventArgs
        {
            e.OriginalSource = this;
            // The event climbs through the elements this one hangs under; a flyout's content does not reach the
            // element the flyout is attached to.
            for (var element = this; element != null; element = element.InheritanceParent as UIElement)
            {
                invoke(element, e);
                if (e.Handled)
                    break;
            }
            return e;
        }
    }
}
