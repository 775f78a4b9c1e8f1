/*
 * Turns a table cell style entry's preview bitmap handle into a WPF BitmapImage. The bitmap is
 * built from the native handle, saved as BMP to a memory stream and loaded from there. Unlike the
 * line converters, there is no recolouring and no transparency. Null values, values whose text is
 * empty and a zero handle give null.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.IO;
using System.Drawing;

namespace ZwRibbonControls
{
    [ValueConversion(typeof(ZwRibbonBase.ZwTableCellStyleInfo), typeof(BitmapImage))]
    public class TableCellStylePreviewConventor : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || value.ToString() == "")
                return null;

            ZwRibbonBase.ZwTableCellStyleInfo cti = value as ZwRibbonBase.ZwTableCellStyleInfo;
            IntPtr hBitmap = cti.cellStylePreviewImageHandle;
            if (IntPtr.Zero == hBitmap)
                return null;
            Bitmap sBitmap = Image.FromHbitmap(hBitmap);
            Stream stream = new MemoryStream();
            // BMP is used here and no colour is made transparent, so the preview keeps every
            // pixel, background included.
            sBitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
            // Without rewinding to the start, BitmapImage would read from the end of the stream
            // and find nothing.
            stream.Position = 0;
            BitmapImage bi = new BitmapImage();
            bi.BeginInit();
            bi.StreamSource = stream;

            bi.EndInit();

            return bi;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
