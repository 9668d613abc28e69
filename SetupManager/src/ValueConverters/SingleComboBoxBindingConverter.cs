/*
 * Converts a bound value to true when its string form is non-empty and to false when it is empty.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace SetupManager.ValueConverters
{
    public class SingleComboBoxBindingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value.ToString() == "")
                return false;
            else 
                return true;
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back is not supported, so bindings using this converter must be one-way.
            throw new NotSupportedException();
        }
    }
}
