/*
 * Converts a TimeSpan to whole seconds for an int binding and back. 90.7 seconds truncates to 90,
 * and 90 returns as 00:01:30.
 */
using System;
using Windows.UI.Xaml.Data;

namespace WELNOTIA.App.Converter
{
    public class TimeSpanToIntConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return (int)((TimeSpan)value).TotalSeconds;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return new TimeSpan(0, 0, System.Convert.ToInt32(value));
        }
    }
}
