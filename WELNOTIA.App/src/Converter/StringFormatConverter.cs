using System;
using Windows.UI.Xaml.Data;

namespace WELNOTIA.App.Converter
{
    public class StringFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The parameter is the format, e.g. "{0} episodes"; without one the value's own text is
            // used.
            var format = parameter as string;
            if (string.IsNullOrEmpty(format))
            {
                return value == null ? string.Empty : value.ToString();
            }
            return string.Format(format, value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
