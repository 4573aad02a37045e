/*
 * Maps a value to Visible or Collapsed by its truth, with IsReversed inverting the mapping; only
 * one-way bindings are supported.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace WELNOTIA.App.Converter
{
    public class BooleanToVisibilityConverter : Windows.UI.Xaml.Data.IValueConverter
    {
        public bool IsReversed { get; set; }
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // A null value converts to false, so with IsReversed set it shows the element.
            Boolean result = System.Convert.ToBoolean(value);
            if (IsReversed)
            {
                result = !result;
            }
            if (result)
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Collapsed;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
