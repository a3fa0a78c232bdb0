/*
 * Multi-binding converter that joins its first two values as text, so "A" and "B" become "A, B".
 * It works one way only, because ConvertBack throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace ObvoVel
{
    public class AntriebsConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return (string)values[0] + ", " + (string)values[1];
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
