// Stand-in for the Windows Runtime: Windows.UI.Xaml.Markup.XamlParseException, raised by the stand-in's XAML loader
// when a component's XAML cannot be found or read. Not the phone's code.
using System;

namespace Windows.UI.Xaml.Markup
{
    public class XamlParseException : Exception
    {
        public XamlParseException(string message)
            : base(message)
        {
        }

        public XamlParseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
