/*
 * Converts between text and dates for WPF bindings: Convert parses a string to a DateTime, and
 * ConvertBack formats a DateTime using the parameter as an optional format string.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace AR_Plus.Converter
{
    [ValueConversion(typeof(DateTime), typeof(string))]
    public class CalendarConverter : IValueConverter
    {
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var date = (DateTime)value;
            var format = parameter as string;
            if (!string.IsNullOrEmpty(format))
                return date.ToString(format);
            return date.ToShortDateString();
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DateTime time;
            if (DateTime.TryParse((string)value, out time))
                return time;
            // Text that TryParse rejects yields the current time instead of an error.
            return DateTime.Now;
        }
    }
}
