// PENDING - placeholders, to be replaced: the pages below are written by a later step (with their
// .xaml and .xaml.g.cs). Until then these empty partial classes let the project compile; they are
// navigation targets only and show nothing. Delete this file when the real pages are in.
using Windows.UI.Xaml.Controls;

namespace WELNOTIA.App
{
    public sealed partial class LoginRegPage : Page
    {
    }

    public sealed partial class SearchPage : Page
    {
    }

    public sealed partial class AboutUs : Page
    {
    }
}
