using System;
using System.Globalization;
using System.Windows.Data;

namespace LeftNavigationPane.AlertsAndNotifications.Converters
{
    /// <summary>
    /// Shows a yyyy-MM-dd date in the short date form of the culture; any other value is shown as
    /// it is.
    /// </summary>
    public class DateFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DateTime date;
            if (DateTime.TryParseExact(value as string, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date.ToString("d", culture);
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
