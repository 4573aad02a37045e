/*
 * Converts between a fraction and percentage text for bindings, using the invariant culture in
 * both directions.
 */
using System;
using System.Globalization;
using Windows.UI.Xaml.Data;

namespace WELNOTIA.App.Converter
{
    public class DoubleToPercentageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // A fraction becomes a rounded percentage text, e.g. 0.456 gives "46%".
            var fraction = System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
            return ((int)Math.Round(fraction * 100)).ToString(CultureInfo.InvariantCulture) + "%";
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Strips spaces and trailing percent signs, so " 46% " becomes 0.46; a null or
            // non-string value is first turned into empty text.
            var text = (value as string ?? string.Empty).Trim().TrimEnd('%');
            return double.Parse(text, CultureInfo.InvariantCulture) / 100;
        }
    }
}
