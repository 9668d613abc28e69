/*
 * Converts between an enum value and a boolean for a binding: the value is true when its text
 * matches the converter parameter's text, ignoring case. Null value or parameter gives false.
 */
using System;
using System.Globalization;
using DalveRio.Pos.Utilities.Configuration;
using SetupManager.Components;
using SetupManager.ValueConverters;

namespace SetupManager.SetupWizard.ValueConverters
{
    public class ProfileTypeToBooleanConverter: BaseValueConverter<ProfileTypeToBooleanConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || parameter == null)
                return false;

            return value.ToString()
                .Equals(parameter.ToString(), StringComparison.InvariantCultureIgnoreCase);
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || parameter == null)
                return null;

            // Only true maps back, by parsing the parameter text as the target enum. For example,
            // true with parameter "Terminal" yields that member, while false yields null.
            // Enum.Parse throws if the parameter names no member of targetType.
            return ((bool)value) ? Enum.Parse(targetType, parameter.ToString()) : null;
        }
    }
}
