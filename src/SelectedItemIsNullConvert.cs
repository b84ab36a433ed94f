/*
 * Converts any value to a boolean: true when it is non-null and false for null. The target type,
 * parameter and culture are ignored.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace ivf_tl_CustomControls
{
    public class SelectedItemIsNullConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                return true;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back is not supported, so a binding that pushes a value back through this
            // converter throws.
            throw new NotSupportedException();
        }
    }
}
