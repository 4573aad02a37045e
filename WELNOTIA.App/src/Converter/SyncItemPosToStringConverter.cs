/*
 * Builds a viewing-progress label from a watch position (value) and the item's full length
 * (parameter). Any input that is not a TimeSpan counts as zero.
 */
using System;
using Windows.UI.Xaml.Data;

namespace WELNOTIA.App.Converter
{
    public class SyncItemPosToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var paramPos = default(TimeSpan) ;
            if (parameter != null && parameter is TimeSpan)
            {
                paramPos = (TimeSpan)parameter;
            }
            var pos = default(TimeSpan);
            if (value != null && value is TimeSpan)
            {
                pos = (TimeSpan)value; 
            }
            // A zero length never counts as finished, so 0 against 0 falls through to the
            // under-one-minute label.
            if(pos == paramPos && paramPos != new TimeSpan())
            {
                return "观看完毕";
            }
            if (pos.TotalMinutes < 1)
            {
                return "观看少于1分钟";
            }

            // The "c" format gives 00:12:30 for twelve and a half minutes.
            return "观看到" + pos.ToString("c");
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // One-way only; two-way bindings would throw.
            throw new NotImplementedException();
        }
    }
}
