/*
 * Turns a line weight entry's native bitmap handle into a WPF BitmapImage for a combo box. The
 * steps match the line type converter: build a GDI+ bitmap, optionally recolour pure white pixels
 * to the colour given as the parameter, make the combo background colour transparent, then encode
 * to PNG and load it through a memory stream. Null values, values whose text is empty and a zero
 * handle give null.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.IO;
using EvnoTec.ZaldeLix.ApplicationServices;
using System.Windows.Media;

namespace ZwRibbonControls
{
    [ValueConversion(typeof(ZwRibbonBase.LineWeightInfo), typeof(BitmapImage))]
    public class LineWeightCmbConventor : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || value.ToString() == "")
                return null;

            ZwRibbonBase.LineWeightInfo lwi = value as ZwRibbonBase.LineWeightInfo;
            IntPtr hBitmap = lwi.hBitmap;
            if (IntPtr.Zero == hBitmap) 
            	return null;
            System.Drawing.Bitmap dBitmap = System.Drawing.Image.FromHbitmap(hBitmap);
            //如果parameter不为空，则为目的颜色，需要把图片颜色替换成目的颜色
            if (parameter != null && parameter.GetType()==typeof(System.Windows.Media.Color))
            {
                // A parameter that is not a WPF Color, or no parameter at all, leaves the bitmap's
                // colours as they are.
                System.Windows.Media.Color clrHBBG = (System.Windows.Media.Color)parameter;
                // Opaque alpha is used whatever the alpha of the passed colour. For example, a
                // semi-transparent parameter still paints fully opaque pixels.
                System.Drawing.Color startColor = System.Drawing.Color.FromArgb(255, clrHBBG.R, clrHBBG.G, clrHBBG.B);
                // The match is exact ARGB white, so any off-white pixel is left unchanged.
                System.Drawing.Color endClr = System.Drawing.Color.FromArgb(255, 255, 255, 255);
                int width = dBitmap.Size.Width;
                int height = dBitmap.Size.Height;
                // Each pixel is tested once, so a 100 by 20 bitmap costs 2000 GetPixel calls.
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

            // Making the background transparent comes last, so pixels just recoloured to a colour
            // equal to the combo background also become transparent.
            System.Drawing.Color clrBG = Utilities.GetComboBkgColor();
            dBitmap.MakeTransparent(clrBG);  
            // The stream stays open and is rewound to its start after Save.
            Stream stream = new MemoryStream();
            dBitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            stream.Position = 0;
            // EndInit loads the PNG from the stream assigned as its source.
            BitmapImage bi = new BitmapImage();
            bi.BeginInit();
            bi.StreamSource = stream;

            bi.EndInit();
            return bi;
        }

        /// <summary>
        /// Reverse conversion is not supported; null is returned.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
