/*
 * Multi-binding converter that returns true only when every bound value is false; if any value
 * cannot be unboxed to bool, it returns false.
 */
using System;
using System.Linq;
using System.Windows.Data;

namespace MileNo.Helpers
{
    public class MultiValueInverseIsEnabledConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // An empty values array yields true.
                return values.Cast<bool>().All(v => !v);
            }
            catch
            {
                return false;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back yields false for every target.
            return targetTypes.Select(t => false).Cast<object>().ToArray();
        }
    }
}
