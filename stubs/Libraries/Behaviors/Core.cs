// Stand-in for the Behaviors SDK (Microsoft.Xaml.Interactions.Core): the behaviors and actions that the app's XAML
// type info names, holding their values. No XAML of the app uses them, so none is triggered or run. Not the
// library's code.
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

    public sealed class EventTriggerBehavior : DependencyObject
    {
        public ActionCollection Actions { get; } = new ActionCollection();

        public string EventName { get; set; }

        public object SourceObject { get; set; }

        public DependencyObject AssociatedObject { get; private set; }
    }

    public sealed class DataTriggerBehavior : DependencyObject
    {
        public ActionCollection Actions { get; } = new ActionCollection();

        public object Binding { get; set; }

        public object Value { get; set; }

        public ComparisonConditionType ComparisonCondition { get; set; }

        public DependencyObject AssociatedObject { get; private set; }
    }

    public sealed class InvokeCommandAction : DependencyObject
    {
        public ICommand Command { get; set; }

        public object CommandParameter { get; set; }

        public IValueConverter InputConverter { get; set; }

        public object InputConverterParameter { get; set; }

        public string InputConverterLanguage { get; set; }
    }

    public sealed class ChangePropertyAction : DependencyObject
    {
        public string PropertyName { get; set; }

        public object Value { get; set; }

        public object TargetObject { get; set; }
    }

    public sealed class CallMethodAction : DependencyObject
    {
        public string MethodName { get; set; }

        public object TargetObject { get; set; }
    }
}
