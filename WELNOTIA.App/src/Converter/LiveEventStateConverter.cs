/*
 * Maps a live event's state to a Chinese status label for display; it works one way only, since
 * ConvertBack throws NotSupportedException.
 */
using System;
using Windows.UI.Xaml.Data;

namespace WELNOTIA.App.Converter
{
    public class LiveEventStateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Anything that is not a live event state gives empty text.
            if (!(value is LiveEvent.LiveEventState))
            {
                return string.Empty;
            }
            // Pending shows "not started", OnPlay shows "live now" and End shows "ended"; any
            // other state value falls to the default case and shows nothing.
            switch ((LiveEvent.LiveEventState)value)
            {
                case LiveEvent.LiveEventState.Pending:
                    return "未开始";
                case LiveEvent.LiveEventState.OnPlay:
                    return "直播中";
                case LiveEvent.LiveEventState.End:
                    return "已结束";
                default:
                    return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
