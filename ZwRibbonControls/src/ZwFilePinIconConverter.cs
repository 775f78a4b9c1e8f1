/*
 * Chooses the pin-on or pin-off icon for a file entry from its Pinned flag. Both icons are
 * embedded resources requested at 16.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;

namespace ZwRibbonControls
{
    [ValueConversion(typeof(ZwRibbonBase.ZwFileInfo), typeof(ImageSource))]
    public class ZwFilePinIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A parameter must be supplied even though the rest of the method never reads it;
            // without one the result is null.
            if (value == null || value.GetType() != typeof(ZwRibbonBase.ZwFileInfo) || parameter == null)
                return null;
            ZwRibbonBase.ZwFileInfo fi = value as ZwRibbonBase.ZwFileInfo;
            
            // Pinned is compared with true and with false separately. Any other value falls
            // through to the final null.
            if(fi.Pinned==true)
                return RibbonControlResUtil.GetImageSource("ZWRC_FILEPINON", ZwRibbonBase.EnumResourceType.EMBEDDED,16);
            else if (fi.Pinned == false)
            {
                return RibbonControlResUtil.GetImageSource("ZWRC_FILEPINOFF", ZwRibbonBase.EnumResourceType.EMBEDDED,16);
            }
            return null;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }


}
