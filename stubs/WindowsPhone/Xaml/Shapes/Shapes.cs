// Stand-in for the Windows Runtime XAML framework: Windows.UI.Xaml.Shapes, which a control of the app imports.
// Not the phone's code.
namespace Windows.UI.Xaml.Shapes
{
    public class Shape : FrameworkElement
    {
    }
}
