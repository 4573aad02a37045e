// Stand-in for the Behaviors SDK (Microsoft.Xaml.Interactions.Core): the behaviors and actions the app's XAML type
// info names. EventTriggerBehavior runs its actions when the named event of its source is raised;
// DataTriggerBehavior runs them when its Binding value changes and meets the condition; InvokeCommandAction runs a
// command, ChangePropertyAction sets a property and CallMethodAction calls a method, by reflection. Not the
// library's code.
using System;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using Microsoft.Xaml.Interactivity;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Microsoft.Xaml.Interactions.Core
{
    public enum ComparisonConditionType
    {
        Equal = 0,
        NotEqual = 1,
        LessThan = 2,
        LessThanOrEqual = 3,
        GreaterThan = 4,
        GreaterThanOrEqual = 5
    }

    public sealed class EventTriggerBehavior : DependencyObject, IBehavior
    {
        public static readonly DependencyProperty ActionsProperty =
            DependencyProperty.Register("Actions", typeof(ActionCollection), typeof(EventTriggerBehavior), new PropertyMetadata(null));

        public static readonly DependencyProperty EventNameProperty =
            DependencyProperty.Register("EventName", typeof(string), typeof(EventTriggerBehavior), new PropertyMetadata("Loaded", OnSourceChanged));

        public static readonly DependencyProperty SourceObjectProperty =
            DependencyProperty.Register("SourceObject", typeof(object), typeof(EventTriggerBehavior), new PropertyMetadata(null, OnSourceChanged));

        private object _hookedSource;
        private EventInfo _hookedEvent;
        private Delegate _handler;

        public ActionCollection Actions
        {
            get
            {
                var actions = (ActionCollection)this.GetValue(ActionsProperty);
                if (actions == null)
                {
                    actions = new ActionCollection();
                    this.SetValue(ActionsProperty, actions);
                }
                return actions;
            }
        }

        public string EventName
        {
            get { return (string)this.GetValue(EventNameProperty); }
            set { this.SetValue(EventNameProperty, value); }
        }

        public object SourceObject
        {
            get { return this.GetValue(SourceObjectProperty); }
            set { this.SetValue(SourceObjectProperty, value); }
        }

        public DependencyObject AssociatedObject { get; private set; }

        public void Attach(DependencyObject associatedObject)
        {
            this.AssociatedObject = associatedObject;
            this.Hook();
        }

        public void Detach()
        {
            this.Unhook();
            this.AssociatedObject = null;
        }

        private static void OnSourceChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var behavior = (EventTriggerBehavior)sender;
            if (behavior.AssociatedObject != null)
                behavior.Hook();
        }

        private void Hook()
        {
            this.Unhook();
            var source = this.SourceObject ?? this.AssociatedObject;
            if (source == null || string.IsNullOrEmpty(this.EventName))
                return;
            var eventInfo = source.GetType().GetEvent(this.EventName);
            if (eventInfo == null)
                throw new ArgumentException("The source has no event named " + this.EventName + ".");
            // The handler is made to the event's own delegate type: (sender, args) runs the actions.
            var parameters = eventInfo.EventHandlerType.GetMethod("Invoke").GetParameters();
            var senderParameter = Expression.Parameter(parameters[0].ParameterType, "sender");
            var argsParameter = Expression.Parameter(parameters[1].ParameterType, "args");
            var call = Expression.Call(
                Expression.Constant(this),
                typeof(EventTriggerBehavior).GetMethod("OnEvent", BindingFlags.NonPublic | BindingFlags.Instance),
                Expression.Convert(senderParameter, typeof(object)),
                Expression.Convert(argsParameter, typeof(object)));
            this._handler = Expression.Lambda(eventInfo.EventHandlerType, call, senderParameter, argsParameter).Compile();
            eventInfo.AddEventHandler(source, this._handler);
            this._hookedSource = source;
            this._hookedEvent = eventInfo;
        }

        private void Unhook()
        {
            if (this._hookedEvent != null)
                this._hookedEvent.RemoveEventHandler(this._hookedSource, this._handler);
            this._hookedEvent = null;
            this._hookedSource = null;
            this._handler = null;
        }

        private void OnEvent(object sender, object args)
        {
            Interaction.ExecuteActions(this.AssociatedObject, this.Actions, args);
        }
    }

    public sealed class DataTriggerBehavior : DependencyObject, IBehavior
    {
        public static readonly DependencyProperty ActionsProperty =
            DependencyProperty.Register("Actions", typeof(ActionCollection), typeof(DataTriggerBehavior), new PropertyMetadata(null));

        public static readonly DependencyProperty BindingProperty =
            DependencyProperty.Register("Binding", typeof(object), typeof(DataTriggerBehavior), new PropertyMetadata(null, OnValueChanged));

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object), typeof(DataTriggerBehavior), new PropertyMetadata(null, OnValueChanged));

        public static readonly DependencyProperty ComparisonConditionProperty =
            DependencyProperty.Register("ComparisonCondition", typeof(ComparisonConditionType), typeof(DataTriggerBehavior), new PropertyMetadata(ComparisonConditionType.Equal, OnValueChanged));

        public ActionCollection Actions
        {
            get
            {
                var actions = (ActionCollection)this.GetValue(ActionsProperty);
                if (actions == null)
                {
                    actions = new ActionCollection();
                    this.SetValue(ActionsProperty, actions);
                }
                return actions;
            }
        }

        public object Binding
        {
            get { return this.GetValue(BindingProperty); }
            set { this.SetValue(BindingProperty, value); }
        }

        public object Value
        {
            get { return this.GetValue(ValueProperty); }
            set { this.SetValue(ValueProperty, value); }
        }

        public ComparisonConditionType ComparisonCondition
        {
            get { return (ComparisonConditionType)this.GetValue(ComparisonConditionProperty); }
            set { this.SetValue(ComparisonConditionProperty, value); }
        }

        public DependencyObject AssociatedObject { get; private set; }

        public void Attach(DependencyObject associatedObject)
        {
            this.AssociatedObject = associatedObject;
        }

        public void Detach()
        {
            this.AssociatedObject = null;
        }

        private static void OnValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var behavior = (DataTriggerBehavior)sender;
            if (behavior.AssociatedObject == null || args.Property != BindingProperty)
                return;
            if (Compare(behavior.Binding, behavior.ComparisonCondition, behavior.Value))
                Interaction.ExecuteActions(behavior.AssociatedObject, behavior.Actions, args);
        }

        /// <summary>Equality on the values (the right one converted to the left one's type); order when comparable.</summary>
        private static bool Compare(object left, ComparisonConditionType condition, object right)
        {
            if (left != null && right != null && left.GetType() != right.GetType())
            {
                try
                {
                    right = left.GetType().IsEnum
                        ? Enum.Parse(left.GetType(), right.ToString())
                        : Convert.ChangeType(right, left.GetType(), CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                }
            }
            if (condition == ComparisonConditionType.Equal)
                return object.Equals(left, right);
            if (condition == ComparisonConditionType.NotEqual)
                return !object.Equals(left, right);
            var comparable = left as IComparable;
            if (comparable == null || right == null)
                return false;
            int order = comparable.CompareTo(right);
            switch (condition)
            {
                case ComparisonConditionType.LessThan:
                    return order < 0;
                case ComparisonConditionType.LessThanOrEqual:
                    return order <= 0;
                case ComparisonConditionType.GreaterThan:
                    return order > 0;
                default:
                    return order >= 0;
            }
        }
    }

    public sealed class InvokeCommandAction : DependencyObject, IAction
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(InvokeCommandAction), new PropertyMetadata(null));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(InvokeCommandAction), new PropertyMetadata(null));

        public static readonly DependencyProperty InputConverterProperty =
            DependencyProperty.Register("InputConverter", typeof(IValueConverter), typeof(InvokeCommandAction), new PropertyMetadata(null));

        public static readonly DependencyProperty InputConverterParameterProperty =
            DependencyProperty.Register("InputConverterParameter", typeof(object), typeof(InvokeCommandAction), new PropertyMetadata(null));

        public static readonly DependencyProperty InputConverterLanguageProperty =
            DependencyProperty.Register("InputConverterLanguage", typeof(string), typeof(InvokeCommandAction), new PropertyMetadata(string.Empty));

        public ICommand Command
        {
            get { return (ICommand)this.GetValue(CommandProperty); }
            set { this.SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return this.GetValue(CommandParameterProperty); }
            set { this.SetValue(CommandParameterProperty, value); }
        }

        public IValueConverter InputConverter
        {
            get { return (IValueConverter)this.GetValue(InputConverterProperty); }
            set { this.SetValue(InputConverterProperty, value); }
        }

        public object InputConverterParameter
        {
            get { return this.GetValue(InputConverterParameterProperty); }
            set { this.SetValue(InputConverterParameterProperty, value); }
        }

        public string InputConverterLanguage
        {
            get { return (string)this.GetValue(InputConverterLanguageProperty); }
            set { this.SetValue(InputConverterLanguageProperty, value); }
        }

        /// <summary>
        /// Runs the command with CommandParameter, or else with the event's argument (through InputConverter when
        /// one is set); false when there is no command or it cannot run.
        /// </summary>
        public object Execute(object sender, object parameter)
        {
            var command = this.Command;
            if (command == null)
                return false;
            object argument;
            if (this.ReadLocalValue(CommandParameterProperty) != DependencyProperty.UnsetValue)
                argument = this.CommandParameter;
            else if (this.InputConverter != null)
                argument = this.InputConverter.Convert(parameter, typeof(object), this.InputConverterParameter, this.InputConverterLanguage);
            else
                argument = parameter;
            if (!command.CanExecute(argument))
                return false;
            command.Execute(argument);
            return true;
        }
    }

    public sealed class ChangePropertyAction : DependencyObject, IAction
    {
        public static readonly DependencyProperty PropertyNameProperty =
            DependencyProperty.Register("PropertyName", typeof(string), typeof(ChangePropertyAction), new PropertyMetadata(null));

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object), typeof(ChangePropertyAction), new PropertyMetadata(null));

        public static readonly DependencyProperty TargetObjectProperty =
            DependencyProperty.Register("TargetObject", typeof(object), typeof(ChangePropertyAction), new PropertyMetadata(null));

        public string PropertyName
        {
            get { return (string)this.GetValue(PropertyNameProperty); }
            set { this.SetValue(PropertyNameProperty, value); }
        }

        public object Value
        {
            get { return this.GetValue(ValueProperty); }
            set { this.SetValue(ValueProperty, value); }
        }

        public object TargetObject
        {
            get { return this.GetValue(TargetObjectProperty); }
            set { this.SetValue(TargetObjectProperty, value); }
        }

        /// <summary>Sets the named property of the target (or of the sender), converting the value to its type.</summary>
        public object Execute(object sender, object parameter)
        {
            var target = this.TargetObject ?? sender;
            if (target == null || string.IsNullOrEmpty(this.PropertyName))
                return false;
            var property = target.GetType().GetProperty(this.PropertyName);
            if (property == null || !property.CanWrite)
                throw new ArgumentException("The target has no settable property named " + this.PropertyName + ".");
            var value = this.Value;
            if (value != null && !property.PropertyType.IsInstanceOfType(value))
            {
                value = property.PropertyType.IsEnum
                    ? Enum.Parse(property.PropertyType, value.ToString())
                    : Convert.ChangeType(value, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType, CultureInfo.InvariantCulture);
            }
            property.SetValue(target, value);
            return true;
        }
    }

    public sealed class CallMethodAction : DependencyObject, IAction
    {
        public static readonly DependencyProperty MethodNameProperty =
            DependencyProperty.Register("MethodName", typeof(string), typeof(CallMethodAction), new PropertyMetadata(null));

        public static readonly DependencyProperty TargetObjectProperty =
            DependencyProperty.Register("TargetObject", typeof(object), typeof(CallMethodAction), new PropertyMetadata(null));

        public string MethodName
        {
            get { return (string)this.GetValue(MethodNameProperty); }
            set { this.SetValue(MethodNameProperty, value); }
        }

        public object TargetObject
        {
            get { return this.GetValue(TargetObjectProperty); }
            set { this.SetValue(TargetObjectProperty, value); }
        }

        /// <summary>Calls the target's public method of that name: one taking (sender, argument), or none.</summary>
        public object Execute(object sender, object parameter)
        {
            var target = this.TargetObject ?? sender;
            if (target == null || string.IsNullOrEmpty(this.MethodName))
                return false;
            foreach (var method in target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                if (method.Name != this.MethodName)
                    continue;
                var parameters = method.GetParameters();
                if (parameters.Length == 2
                    && parameters[0].ParameterType.IsAssignableFrom(sender == null ? typeof(object) : sender.GetType())
                    && (parameter == null || parameters[1].ParameterType.IsInstanceOfType(parameter)))
                {
                    method.Invoke(target, new[] { sender, parameter });
                    return true;
                }
            }
            var plain = target.GetType().GetMethod(this.MethodName, Type.EmptyTypes);
            if (plain == null)
                throw new ArgumentException("The target has no method named " + this.MethodName + " to call.");
            plain.Invoke(target, null);
            return true;
        }
    }
}
