/*
 * Binds a radio-style setting to an enum value. Convert reports whether the bound value equals the
 * converter parameter, and ConvertBack writes the parameter back only when the control becomes
 * checked.
 */
using System;
using System.Windows.Data;

namespace EvnoTec.Windows
{
    public class ToolBoxSettingEnumToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value.Equals(parameter);
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (!value.Equals(true))
                return Binding.DoNothing;
            else
                return parameter;
        }
    }
}
