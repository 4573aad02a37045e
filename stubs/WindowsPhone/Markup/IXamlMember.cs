// Stand-in for the Windows Runtime: Windows.UI.Xaml.Markup.IXamlMember, the description of one property of a
// XAML type (its type, the type it attaches to, and access to its value). Not the phone's code.
namespace Windows.UI.Xaml.Markup
{
    public interface IXamlMember
    {
        bool IsAttachable { get; }

        bool IsDependencyProperty { get; }

        bool IsReadOnly { get; }

        string Name { get; }

        IXamlType TargetType { get; }

        IXamlType Type { get; }

        object GetValue(object instance);

        void SetValue(object instance, object value);
    }
}
