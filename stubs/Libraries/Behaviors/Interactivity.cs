// Stand-in for the Behaviors SDK (Microsoft.Xaml.Interactivity): the types and members that the app's XAML type info
// names, holding their values. No XAML of the app uses a behavior, so nothing is attached or run. Not the library's
// code.
using Windows.UI.Xaml;

namespace Microsoft.Xaml.Interactivity
{
    public sealed class ActionCollection : DependencyObjectCollection
    {
    }

    public sealed class BehaviorCollection : DependencyObjectCollection
    {
    }

    public sealed class Interaction
    {
        private static readonly DependencyProperty BehaviorsProperty =
            DependencyProperty.RegisterAttached("Behaviors", typeof(BehaviorCollection), typeof(Interaction), new PropertyMetadata(null));

        private Interaction()
        {
        }

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            return (BehaviorCollection)obj.GetValue(BehaviorsProperty);
        }

        public static void SetBehaviors(DependencyObject obj, BehaviorCollection value)
        {
            obj.SetValue(BehaviorsProperty, value);
        }
    }
}
