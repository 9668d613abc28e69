/*
 * Supplies WPF value converters that can be written directly in XAML as markup extensions.
 * BaseValueConverter returns one lazily created instance per converter type from ProvideValue.
 * BooleanToPtaButtonColorConverter maps a bool to one of two palette brushes and works in one
 * direction only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using DalveRio.Pos.Terminal.UI.Utilities;

namespace DalveRio.Pos.Terminal.UI.ValueConverters
{
    public abstract class BaseValueConverter<T> : MarkupExtension, IValueConverter
        where T : class, new()
    {
        /// <summary>
        /// Static in a generic class, so each closed type, such as
        /// BaseValueConverter&lt;BooleanToPtaButtonColorConverter&gt;, keeps its own single
        /// instance.
        /// </summary>
        private static T _converter = null;

        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        public abstract object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);

        public override object ProvideValue(System.IServiceProvider serviceProvider)
        {
            // Creates the converter on first use and returns that same object to every later XAML
            // reference.
            return _converter ?? (_converter = new T());
        }
    }

    public class BooleanToPtaButtonColorConverter : BaseValueConverter<BooleanToPtaButtonColorConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // true gives Yellow1Brush and false gives Gray3Brush. Any non-null ConverterParameter
            // swaps the two. The value must be a boxed bool, or the cast throws.
            if (parameter == null)
                return ((bool)value) ? PtaColor.Yellow1Brush : PtaColor.Gray3Brush;
            else
                return ((bool)value) ? PtaColor.Gray3Brush : PtaColor.Yellow1Brush;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converts in one direction only, so it can be bound only with OneWay or OneTime
            // bindings.
            throw new NotSupportedException();
        }
    }
}
