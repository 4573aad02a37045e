/*
 * A dependency-object collection type that adds nothing to its base.
 */
using Windows.UI.Xaml;

namespace WELNOTIA.App.Common
{
    public class CommandParam : DependencyObjectCollection
    {
    }
}
