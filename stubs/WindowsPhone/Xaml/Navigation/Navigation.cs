// Stand-in for the Windows Runtime XAML framework: page navigation arguments and back stack entries
// (Windows.UI.Xaml.Navigation). Frame makes them. Not the phone's code.
using System;

namespace Windows.UI.Xaml.Navigation
{
    /// <summary>
    /// Only New and Back exist here; the WinRT enum also has Forward and Refresh.
    /// </summary>
    public enum NavigationMode
    {
        New = 0,
        Back = 1
    }

    public enum NavigationCacheMode
    {
        Disabled = 0,
        Required = 1,
        Enabled = 2
    }

    public sealed class NavigationEventArgs
    {
        internal NavigationEventArgs(object content, object parameter, Type sourcePageType, NavigationMode navigationMode)
        {
            this.Content = content;
            this.Parameter = parameter;
            this.SourcePageType = sourcePageType;
            this.NavigationMode = navigationMode;
        }

        public object Content { get; private set; }

        public object Parameter { get; private set; }

        public Type SourcePageType { get; private set; }

        public NavigationMode NavigationMode { get; private set; }
    }

    public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);

    public sealed class PageStackEntry : DependencyObject
    {
        internal PageStackEntry(Type sourcePageType, object parameter)
        {
            this.SourcePageType = sourcePageType;
            this.Parameter = parameter;
        }

        public Type SourcePageType { get; private set; }

        public object Parameter { get; private set; }
    }
}
