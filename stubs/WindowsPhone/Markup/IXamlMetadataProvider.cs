// Stand-in for the Windows Runtime: Windows.UI.Xaml.Markup.IXamlMetadataProvider, the interface through which
// the XAML framework asks an app (its App class) for the XAML types the app defines. Not the phone's code.
using System;

namespace Windows.UI.Xaml.Markup
{
    public interface IXamlMetadataProvider
    {
        IXamlType GetXamlType(Type type);

        IXamlType GetXamlType(string fullName);

        XmlnsDefinition[] GetXmlnsDefinitions();
    }
}
