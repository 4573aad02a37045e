// Stand-in for the Windows Runtime XAML framework: visual states. GoToState finds the state in the groups of the
// control's template root (or of a page's or user control's content), makes it the group's current state and
// begins its storyboard. Not the phone's code.
using System.Collections.Generic;
using Windows.Foundation.Collections;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Animation;

namespace Windows.UI.Xaml
{
    public sealed class VisualState : DependencyObject
    {
        public string Name { get; set; }

        public Storyboard Storyboard { get; set; }

        internal override string LookupName
        {
            get { return this.Name; }
        }

        internal override IEnumerable<DependencyObject> LogicalChildren
        {
            get
            {
                if (this.Storyboard != null)
                    yield return this.Storyboard;
            }
        }
    }

    public sealed class VisualStateChangedEventArgs
    {
        internal VisualStateChangedEventArgs(VisualState oldState, VisualState newState, Control control)
        {
            this.OldState = oldState;
            this.NewState = newState;
            this.Control = control;
        }

        public VisualState OldState { get; private set; }

        public VisualState NewState { get; private set; }

        public Control Control { get; private set; }
    }

    public delegate void VisualStateChangedEventHandler(object sender, VisualStateChangedEventArgs e);

    public sealed class VisualStateGroup : DependencyObject
    {
        private readonly StateList _states;

        public VisualStateGroup()
        {
            this._states = new StateList(this);
        }

        public string Name { get; set; }

        public IList<VisualState> States
        {
            get { return this._states; }
        }

        public VisualState CurrentState { get; private set; }

        public event VisualStateChangedEventHandler CurrentStateChanging;

        public event VisualStateChangedEventHandler CurrentStateChanged;

        internal override string LookupName
        {
            get { return this.Name; }
        }

        internal override IEnumerable<DependencyObject> LogicalChildren
        {
            get { return this._states; }
        }

        internal VisualState Find(string stateName)
        {
            foreach (var state in this._states)
            {
                if (state.Name == stateName)
                    return state;
            }
            return null;
        }

        internal void GoTo(VisualState state, Control control)
        {
            var old = this.CurrentState;
            if (old == state)
                return;
            var args = new VisualStateChangedEventArgs(old, state, control);
            if (this.CurrentStateChanging != null)
                this.CurrentStateChanging(this, args);
            if (old != null && old.Storyboard != null)
                old.Storyboard.Stop();
            this.CurrentState = state;
            if (state.Storyboard != null)
                state.Storyboard.Begin();
            if (this.CurrentStateChanged != null)
                this.CurrentStateChanged(this, args);
        }

        private sealed class StateList : ObservableVector<VisualState>
        {
            private readonly VisualStateGroup _owner;

            public StateList(VisualStateGroup owner)
            {
                this._owner = owner;
            }

            protected override void OnItemAdded(VisualState item)
            {
                this._owner.Adopt(item, true);
            }

            protected override void OnItemRemoved(VisualState item)
            {
                this._owner.Adopt(item, false);
            }
        }
    }

    public class VisualStateManager : DependencyObject
    {
        public static readonly DependencyProperty VisualStateGroupsProperty =
            DependencyProperty.RegisterAttached("VisualStateGroups", typeof(IList<VisualStateGroup>), typeof(VisualStateManager), new PropertyMetadata(null));

        public static IList<VisualStateGroup> GetVisualStateGroups(FrameworkElement obj)
        {
            var groups = obj.ReadLocalValue(VisualStateGroupsProperty) as IList<VisualStateGroup>;
            if (groups == null)
            {
                groups = new GroupList(obj);
                obj.SetValue(VisualStateGroupsProperty, groups);
            }
            return groups;
        }

        /// <summary>
        /// useTransitions is ignored: the new state's storyboard begins at once, where WinRT can
        /// run a VisualTransition between the two states.
        /// </summary>
        public static bool GoToState(Control control, string stateName, bool useTransitions)
        {
            if (control == null || string.IsNullOrEmpty(stateName))
                return false;
            var userControl = control as UserControl;
            var root = userControl != null ? userControl.Content as FrameworkElement : control.TemplateRoot as FrameworkElement;
            foreach (var owner in new[] { root, control })
            {
                if (owner == null)
                    continue;
                var groups = owner.ReadLocalValue(VisualStateGroupsProperty) as IList<VisualStateGroup>;
                if (groups == null)
                    continue;
                foreach (var group in groups)
                {
                    var state = group.Find(stateName);
                    if (state != null)
                    {
                        group.GoTo(state, control);
                        return true;
                    }
                }
            }
            return false;
        }

        private sealed class GroupList : ObservableVector<VisualStateGroup>
        {
            private readonly FrameworkElement _owner;

            public GroupList(FrameworkElement owner)
            {
                this._owner = owner;
            }

            protected override void OnItemAdded(VisualStateGroup item)
            {
                this._owner.Adopt(item, true);
            }

            protected override void OnItemRemoved(VisualStateGroup item)
            {
                this._owner.Adopt(item, false);
            }
        }
    }
}
