using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using ZwRibbonBase;
using System.Windows;

namespace ZwRibbonControls
{
    /// <summary>
    /// Declared to turn a view list entry into a BitmapImage, but only ConvertBack is defined here.
    /// </summary>
    [ValueConversion(typeof(ZwRibbonBase.ZwViewListInfo), typeof(BitmapImage))]
    public class ViewCoordConverter : IValueConverter
    {
        #region IValueConverter 成员

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Declared for a view list entry to text; like the class above, only ConvertBack is defined
    /// here.
    /// </summary>
    [ValueConversion(typeof(ZwRibbonBase.ZwViewListInfo), typeof(string))]
    public class ViewCoordTextConverter : IValueConverter
    {
        #region IValueConverter 成员

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Point cloud crop info to text, with the same one-way shape.
    /// </summary>
    [ValueConversion(typeof(ZwRibbonBase.ZwPointCloudExCropInfo), typeof(string))]
    public class PointCloudExCropTextConverter : IValueConverter
    {
        #region IValueConverter 成员

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
