/*
 * Turns a line type entry's native bitmap handle into a WPF BitmapImage for a combo box. A GDI+
 * bitmap is built from the handle. When a colour parameter is given, its pure white pixels are
 * recoloured to that colour. The combo background colour is then made transparent, and the result
 * is encoded to PNG in memory and loaded by WPF. Null values, values whose text is empty and a
 * zero handle all give null.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.IO;
using System.Drawing;
using EvnoTec.ZaldeLix.ApplicationServices;
using System.Windows.Media;


namespace ZwRibbonControls
{
    [ValueConversion(typeof(ZwRibbonBase.LineTypeInfo), typeof(BitmapImage))]
    public class LineTypeCmbConventor : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || value.ToString() == "")
                return null;

            ZwRibbonBase.LineTypeInfo lti = value as ZwRibbonBase.LineTypeInfo;
            IntPtr hBitmap = lti.hBitmap;
            if (IntPtr.Zero == hBitmap) 
            	return null;
            Bitmap dBitmap = Image.FromHbitmap(hBitmap);
            //如果parameter不为空，则为目的颜色，需要把图片颜色替换成目的颜色
            if (parameter != null && parameter.GetType() == typeof(System.Windows.Media.Color))
            {
                // The converter parameter, when it is a WPF Color, is the target colour. A
                // parameter of any other type skips the recolouring.
                System.Windows.Media.Color clrHBBG = (System.Windows.Media.Color)parameter;
                // Alpha is forced to 255, so the replacement is opaque whatever the alpha of the
                // passed colour.
                System.Drawing.Color startColor = System.Drawing.Color.FromArgb(255, clrHBBG.R, clrHBBG.G, clrHBBG.B);
                // Only exactly opaque white matches. Near-white pixels, such as anti-aliased
                // edges, keep their colour.
                System.Drawing.Color endClr = System.Drawing.Color.FromArgb(255, 255, 255, 255);
                int width = dBitmap.Size.Width;
                int height = dBitmap.Size.Height;
                // Every pixel is visited column by column with GetPixel and SetPixel, so the cost
                // grows with width times height.
                for (int i = 0; i < width; i++)
                {
                    for (int j = 0; j < height; j++)
                    {
                        if (dBitmap.GetPixel(i, j).Equals(endClr))
                        {
                            //颜色设置成背景色
                            dBitmap.SetPixel(i, j, startColor);
                        }
                    }
                }
            }

            // This runs after the recolouring. If the target colour equals the combo background
            // colour, the recoloured pixels turn transparent as well.
            System.Drawing.Color clrBG = Utilities.GetComboBkgColor();
            dBitmap.MakeTransparent(clrBG);
            Stream stream = new MemoryStream();
            dBitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            // Save leaves the stream at its end. BitmapImage reads from the current position, so
            // without this rewind it would find no data.
            stream.Position = 0;
            BitmapImage bi = new BitmapImage();
            bi.BeginInit();
            bi.StreamSource = stream;

            bi.EndInit();
            return bi;
        }

        /// <summary>
        /// One way only; there is nothing to convert back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
