/*
 * Base for value converters that XAML can use directly as markup extensions: the parser calls
 * ProvideValue, which hands back a shared instance of the derived type instead of a new one per
 * use.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;


namespace SetupManager.ValueConverters
{
    public abstract class BaseValueConverter<T> : MarkupExtension, IValueConverter
        where T : class, new()
    {
        private static T _converter = null;

        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        public abstract object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // The static field exists once per closed generic type, so each derived converter is
            // created on first use and reused afterwards.
            return _converter ?? (_converter = new T());
        }
    }
}
