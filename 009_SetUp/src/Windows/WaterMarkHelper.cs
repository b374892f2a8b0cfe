/*
 * Converts two bound values into the visibility of a watermark. It is collapsed only when both
 * values are bools and the first is false, and shown in every other case, including non-bool
 * inputs.
 */
using System;
using System.Windows.Data;

namespace SetUp.Windows
{
    [ValueConversion(typeof(bool), typeof(bool))]
    class WaterMarkHelper : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((values[0] is bool) && (values[1] is bool))
            {
                bool hasText = !(bool)values[0];
                bool hasFocus = (bool)values[1];

                if (hasText)
                {
                    return System.Windows.Visibility.Collapsed;
                }
            }
            return System.Windows.Visibility.Visible;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only; binding back throws.
            throw new NotSupportedException();
        }
    }
}
