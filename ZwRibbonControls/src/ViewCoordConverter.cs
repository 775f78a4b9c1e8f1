/*
 * Holds three one-way converters. Two of them present view list entries as an image and as text,
 * and the third presents point cloud crop entries as text. Each Convert uses an as-cast, so null
 * or a value of any other type yields null rather than an exception. Every ConvertBack returns
 * null.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using ZwRibbonBase;
using System.Windows;

namespace ZwRibbonControls
{
    /// <summary>
    /// Turns a view list entry into its image, looked up by the view name.
    /// </summary>
    [ValueConversion(typeof(ZwRibbonBase.ZwViewListInfo), typeof(BitmapImage))]
    public class ViewCoordConverter : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ZwRibbonBase.ZwViewListInfo info = value as ZwRibbonBase.ZwViewListInfo;
            // The view name is the resource key. An ERT_IMAGE resource is requested with 16 as the
            // size argument, the same value the file icon converter passes for its default icons.
            return info == null ? null : RibbonControlResUtil.GetImageSource(info.ViewName, EnumResourceType.ERT_IMAGE, 16);
        }

        /// <summary>
        /// Views are chosen elsewhere, so nothing flows back from the image.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Turns a view list entry into its name.
    /// </summary>
    [ValueConversion(typeof(ZwRibbonBase.ZwViewListInfo), typeof(string))]
    public class ViewCoordTextConverter : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ZwRibbonBase.ZwViewListInfo info = value as ZwRibbonBase.ZwViewListInfo;
            // The name is returned as is; a null ViewName comes out as null.
            return info == null ? null : info.ViewName;
        }

        /// <summary>
        /// Edited text is not turned back into a view entry.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Turns point cloud crop info into its name; one way, like the converters above.
    /// </summary>
    [ValueConversion(typeof(ZwRibbonBase.ZwPointCloudExCropInfo), typeof(string))]
    public class PointCloudExCropTextConverter : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ZwRibbonBase.ZwPointCloudExCropInfo info = value as ZwRibbonBase.ZwPointCloudExCropInfo;
            // A null CropName passes through as null, just as a null or mistyped value does.
            return info == null ? null : info.CropName;
        }

        /// <summary>
        /// Text is not mapped back to a crop entry.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
