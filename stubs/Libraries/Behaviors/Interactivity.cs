// Stand-in for the Behaviors SDK (Microsoft.Xaml.Interactivity): behaviors attached to an element through
// Interaction.Behaviors, and the lists of behaviors and actions. A behavior is attached to the element when it is
// added to the element's list. Not the library's code.
using System.Collections.Generic;
using Windows.UI.Xaml;

namespace Microsoft.Xaml.Interactivity
{
    public interface IBehavior
    {
        DependencyObject AssociatedObject { get; }

        void Attach(DependencyObject associatedObject);

        void Detach();
    }

    public interface IAction
    {
        object Execute(object sender, object parameter);
    }

    public sealed class ActionCollection : DependencyObjectCollection
    {
    }

    public sealed class BehaviorCollection : DependencyObjectCollection
    {
        public DependencyObject AssociatedObject { get; private set; }

        public void Attach(DependencyObject associatedObject)
        {
            if (this.AssociatedObject == associatedObject)
                return;
            this.Detach();
            this.AssociatedObject = associatedObject;
            foreach (var item in this)
            {
                var behavior = item as IBehavior;
                if (behavior != null)
                    behavior.Attach(associatedObject);
            }
        }

        public void Detach()
        {
            foreach (var item in this)
            {
                var behavior = item as IBehavior;
                if (behavior != null && behavior.AssociatedObject != null)
                    behavior.Detach();
            }
            this.AssociatedObject = null;
        }

        protected override void OnItemAdded(DependencyObject item)
        {
            var behavior = item as IBehavior;
            if (behavior != null && this.AssociatedObject != null)
                behavior.Attach(this.AssociatedObject);
        }

        protected override void OnItemRemoved(DependencyObject item)
        {
            var behavior = item as IBehavior;
            if (behavior != null && behavior.AssociatedObject != null)
                behavior.Detach();
        }
    }

    public sealed class Interaction
    {
        public static readonly DependencyProperty BehaviorsProperty =
            DependencyProperty.RegisterAttached("Behaviors", typeof(BehaviorCollection), typeof(Interaction), new PropertyMetadata(null, OnBehaviorsChanged));

        private Interaction()
        {
        }

        public static BehaviorCollection GetBehaviors(DependencyObject obj)
        {
            var behaviors = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
            if (behaviors == null)
            {
                behaviors = new BehaviorCollection();
                obj.SetValue(BehaviorsProperty, behaviors);
            }
            return behaviors;
        }

        public static void SetBehaviors(DependencyObject obj, BehaviorCollection value)
        {
            obj.SetValue(BehaviorsProperty, value);
        }

        /// <summary>Runs each action in turn with the sender and parameter; returns their results.</summary>
        public static IEnumerable<object> ExecuteActions(object sender, ActionCollection actions, object parameter)
        {
            var results = new List<object>();
            if (actions == null)
                return results;
            foreach (var item in actions)
            {
                var action = item as IAction;
                if (action != null)
                    results.Add(action.Execute(sender, parameter));
            }
            return results;
        }

        private static void OnBehaviorsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var old = args.OldValue as BehaviorCollection;
            if (old != null)
                old.Detach();
            var value = args.NewValue as BehaviorCollection;
            if (value != null)
                value.Attach(sender);
        }
    }
}
