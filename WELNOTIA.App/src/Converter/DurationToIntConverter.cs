/*
 * Turns a Duration or TimeSpan into whole seconds for an int binding, and turns it back into a
 * Duration; any other value gives 0.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace WELNOTIA.App.Converter
{
    public class DurationToIntConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Whole seconds, truncated; a Duration with no length (Automatic, Forever) gives 0.
            if (value is Duration)
            {
                var duration = (Duration)value;
                return duration.HasTimeSpan ? (int)duration.TimeSpan.TotalSeconds : 0;
            }
            if (value is TimeSpan)
            {
                return (int)((TimeSpan)value).TotalSeconds;
            }
            return 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Takes whole seconds only, so 90 gives a Duration of 1 minute 30 seconds; a round
            // trip drops any part under a second.
            return new Duration(new TimeSpan(0, 0, System.Convert.ToInt32(value)));
        }
    }
}
