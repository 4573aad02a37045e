// Stand-in for the Windows Runtime: Windows.UI.Xaml.Markup.IXamlType, the description of one XAML type that an
// IXamlMetadataProvider hands out. Not the phone's code.
using System;

namespace Windows.UI.Xaml.Markup
{
    public interface IXamlType
    {
        IXamlType BaseType { get; }

        IXamlMember ContentProperty { get; }

        string FullName { get; }

        bool IsCollection { get; }

        bool IsConstructible { get; }

        bool IsDictionary { get; }

        Type UnderlyingType { get; }

        object ActivateInstance();

        void AddToMap(object instance, object key, object value);

        void AddToVector(object instance, object value);

        object CreateFromString(string value);

        IXamlMember GetMember(string name);
    }
}
