// Stand-in for the Windows Runtime XAML framework: data binding contracts (Windows.UI.Xaml.Data): value
// converters, incremental loading and the collection view source XAML declares. Bindings themselves are not
// evaluated. Not the phone's code.
using System;
using Windows.Foundation;

namespace Windows.UI.Xaml.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, string language);

        object ConvertBack(object value, Type targetType, object parameter, string language);
    }

    public struct LoadMoreItemsResult
    {
        public uint Count;
    }

    public interface ISupportIncrementalLoading
    {
        bool HasMoreItems { get; }

        IAsyncOperation<LoadMoreItemsResult> LoadMoreItemsAsync(uint count);
    }

    public sealed class CollectionViewSource : DependencyObject
    {
        public object Source { get; set; }

        public bool IsSourceGrouped { get; set; }

        public PropertyPath ItemsPath { get; set; }
    }
}

namespace Windows.UI.Xaml
{
    public sealed class PropertyPath : DependencyObject
    {
        public PropertyPath(string path)
        {
            this.Path = path;
        }

        public string Path { get; private set; }
    }
}
