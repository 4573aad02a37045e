// Stand-in for the Windows Runtime: Windows.UI.Xaml.Markup.XmlnsDefinition, one mapping of an XML namespace to a
// code namespace, as returned by IXamlMetadataProvider.GetXmlnsDefinitions. Not the phone's code.
namespace Windows.UI.Xaml.Markup
{
    public struct XmlnsDefinition
    {
        public string Namespace;
    }
}
