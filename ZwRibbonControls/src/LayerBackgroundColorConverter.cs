/*
 * Maps a layer entry to the background brush of its row. A fixed-colour SolidColorBrush comes back
 * only when the layer is marked as overridden and the LAYEROVERRIDEHIGHLIGHT system variable is
 * non-zero. Every other input gives null, so no background is drawn.
 */
using System;
using System.Windows.Media;
using System.Windows.Data;

namespace ZwRibbonControls
{
    [ValueConversion(typeof(ZwRibbonBase.LayerInfo), typeof(Brush))]
    public class LayerBackgroundColorConverter : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //LAYEROVERRIDEHIGHLIGHT为0时不绘制高亮颜色，否则对存在替代的图层绘制高亮颜色

            SolidColorBrush b = new SolidColorBrush();
            if (value == null || value.ToString() == "")
            {
                return null;
            }
            ZwRibbonBase.LayerInfo li = value as ZwRibbonBase.LayerInfo;
            if (li == null)
            {
                return null;
            }
            // The host system variable is read again on every conversion. For example, a value of
            // 0 makes this flag true, and the method then returns null even for an overridden
            // layer.
            bool bChangeMarkHLSysSetting = System.Convert.ToInt32(EvnoTec.ZaldeLix.ApplicationServices.Application.GetSystemVariable("LAYEROVERRIDEHIGHLIGHT")) == 0;
            if (!li.IsOverride || bChangeMarkHLSysSetting)
            {
                return null;
            }
            b.Color = System.Windows.Media.Color.FromRgb(106, 182, 226);
            return b;
        }

        /// <summary>
        /// The conversion runs one way only, so nothing is written back to the layer.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
