/*
 * Chooses the icon or preview for a file entry from an integer converter parameter. Modes 0 and 1
 * choose an embedded resource by file extension at 16 or 32. Modes 2 and 3 show the file's own
 * preview image, falling back to a different bitmap resource for each mode. The value must be
 * exactly a ZwFileInfo and a parameter must be present. Any other mode number gives null.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using System.Drawing;

namespace ZwRibbonControls
{
    [ValueConversion(typeof(ZwRibbonBase.ZwFileInfo), typeof(ImageSource))]
    public class ZwFileIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The exact-type test rejects subclasses of ZwFileInfo as well as other types.
            if (value == null || value.GetType() != typeof(ZwRibbonBase.ZwFileInfo) || parameter == null)
                return null;
            ZwRibbonBase.ZwFileInfo fi = value as ZwRibbonBase.ZwFileInfo;
            // The parameter is read through its text, for example "2". Text that is not an integer
            // makes int.Parse throw.
            int nSize = int.Parse(parameter.ToString());
            switch (nSize)
            {
                // Modes 0 and 1 share the extension lookup and differ only in the size requested
                // below.
                case 0://默认设置
                case 1://小图片
                    //对于固有文件则取系统相关的图片：
                    string strUsingResourceName = "ZWRC_ZWCAD";
                    // EndsWith with ignoreCase true matches regardless of case, so "PLAN.DWG"
                    // picks ZWRC_DWG. A name matching none of these keeps ZWRC_ZWCAD. Both .dwf
                    // and .dwfx share the ZWRC_DWF resource.
                    if (fi.FullName.EndsWith(".dwg", true, null))
                        strUsingResourceName = "ZWRC_DWG";
                    else if (fi.FullName.EndsWith(".dwf", true, null))
                        strUsingResourceName = "ZWRC_DWF";
                    else if (fi.FullName.EndsWith(".dwt", true, null))
                        strUsingResourceName = "ZWRC_DWT";
                    else if (fi.FullName.EndsWith(".dxf", true, null))
                        strUsingResourceName = "ZWRC_DXF";
                    else if (fi.FullName.EndsWith(".dxt", true, null))
                        strUsingResourceName = "ZWRC_DXT";
                    else if (fi.FullName.EndsWith(".dwfx", true, null))
                        strUsingResourceName = "ZWRC_DWF";
                    else if (fi.FullName.EndsWith(".dst", true, null))
                        strUsingResourceName = "ZWRC_DST";

                    // The size follows the mode: parameter "0" requests 16 and "1" requests 32.
                    return RibbonControlResUtil.GetImageSource(strUsingResourceName, ZwRibbonBase.EnumResourceType.EMBEDDED, nSize == 0 ? 16 : 32);
                // The file's own preview wins when present; otherwise the ZWRC_SMALL_FILE bitmap
                // is loaded with Size.Empty.
                case 2://大图片
                    if (fi.PreImage == null)
                        return RibbonControlResUtil.GetImageSource("ZWRC_SMALL_FILE", ZwRibbonBase.EnumResourceType.BITMAP, Size.Empty);
                    return fi.PreImage;
                // This mode works like mode 2 but falls back to the ZWRC_LARGE_FILE bitmap
                // instead.
                case 3:
                    if (fi.PreImage == null)
                        return RibbonControlResUtil.GetImageSource("ZWRC_LARGE_FILE", ZwRibbonBase.EnumResourceType.BITMAP, Size.Empty);
                    return fi.PreImage;
                default:
                    return null;
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
