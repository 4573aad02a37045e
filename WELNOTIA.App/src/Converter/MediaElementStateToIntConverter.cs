using System;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace WELNOTIA.App.Converter
{
    public class MediaElementStateToIntConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The number is the state's position in MediaElementState: Closed 0 up to Stopped 5.
            return (int)(MediaElementState)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return (MediaElementState)System.Convert.ToInt32(value);
        }
    }
}
