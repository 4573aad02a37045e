// Stand-in for the Windows Runtime XAML framework: the event arguments and handlers of Windows.UI.Xaml. Not the
// phone's code.
using Windows.Foundation;

namespace Windows.UI.Xaml
{
    public class RoutedEventArgs
    {
        public RoutedEventArgs()
        {
        }

        public object OriginalSource { get; internal set; }
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public sealed class ExceptionRoutedEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// Nothing here sets ErrorMessage, so it stays null; in WinRT it carries the failure's
        /// message.
        /// </summary>
        public string ErrorMessage { get; private set; }
    }

    public delegate void ExceptionRoutedEventHandler(object sender, ExceptionRoutedEventArgs e);

    public sealed class SizeChangedEventArgs : RoutedEventArgs
    {
        internal SizeChangedEventArgs(Size previousSize, Size newSize)
        {
            this.PreviousSize = previousSize;
            this.NewSize = newSize;
        }

        public Size PreviousSize { get; private set; }

        public Size NewSize { get; private set; }
    }

    public delegate void SizeChangedEventHandler(object sender, SizeChangedEventArgs e);

    public sealed class DataContextChangedEventArgs
    {
        internal DataContextChangedEventArgs(object newValue)
        {
            this.NewValue = newValue;
        }

        public object NewValue { get; private set; }
    }
}
