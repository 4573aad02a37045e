// Stand-in for the Windows Runtime XAML framework: elements that only the app's XAML uses (text and password boxes,
// the check box, images, items panel templates). They hold the values the XAML gives them; nothing is drawn or
// typed. Not the phone's code.
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;

namespace Windows.UI.Xaml.Media
{
    public enum Stretch
    {
        None = 0,
        Uniform = 2,
        UniformToFill = 3
    }
}

namespace Windows.UI.Xaml.Controls.Primitives
{
    public class ToggleButton : ButtonBase
    {
        public bool? IsChecked { get; set; }
    }
}

namespace Windows.UI.Xaml.Controls
{
    public class TextBox : Control
    {
        public TextBox()
        {
            this.Text = string.Empty;
        }

        public string Text { get; set; }
    }

    public sealed class PasswordBox : Control
    {
        public PasswordBox()
        {
            this.Password = string.Empty;
        }

        public string Password { get; set; }
    }

    public class CheckBox : ToggleButton
    {
    }

    public sealed class Image : FrameworkElement
    {
        public Image()
        {
            this.Stretch = Stretch.Uniform;
        }

        public ImageSource Source { get; set; }

        public Stretch Stretch { get; set; }
    }

    public sealed class ItemsPanelTemplate : FrameworkTemplate
    {
    }
}
