/*
 * Resolves the icon shown for a menu macro in search results. The large image name is preferred at
 * 32, then the small one at 16, and null is returned when the macro has neither. The class also
 * takes part in the message system: sending and posting go to the shared ZwWpfHelp message centre,
 * and incoming messages are ignored.
 */
using System;
using System.Windows.Data;
using ZwRibbonBase;
using System.Windows.Media;

namespace ZwRibbonControls
{
    [ValueConversion(typeof(RaltaRen.MenuMacro), typeof(System.Windows.Media.ImageSource))]
    public class ZwMenuSearchImageConvert : IValueConverter, IZwWpfMsg
    {
        /// <summary>
        /// Holds the result of the latest Convert call on this instance. It is cleared at the start
        /// of each call.
        /// </summary>
        private ImageSource m_bi;
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || !(value is RaltaRen.MenuMacro))
                return null;
            RaltaRen.MenuMacro mm = value as RaltaRen.MenuMacro;

            if (mm == null || mm.Macro == null)
                return null;

            // Clearing first lets a macro without image names return null instead of the image
            // from the previous call.
            m_bi = null;
            // A large image name wins even when a small one also exists. An empty name counts as
            // missing.
            if (mm.Macro.LargeImage != null && !string.IsNullOrEmpty(mm.Macro.LargeImage.LargeImageName))
            {
                m_bi = RibbonControlResUtil.GetImageSource(mm.Macro.LargeImage.LargeImageName, EnumResourceType.EMBEDDED, 32);
            }
            else if (mm.Macro.SmallImage != null && !string.IsNullOrEmpty(mm.Macro.SmallImage.SmallImageName))
            {
                m_bi = RibbonControlResUtil.GetImageSource(mm.Macro.SmallImage.SmallImageName, EnumResourceType.EMBEDDED, 16);
            }

            return m_bi;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
        #endregion
        #region IZwWpfMsg 成员
        public void SendMessage(object sender, object oTarget, ZwRibbonBase.MsgType nId, object wParam, object lParam)
        {
            // Both calls pass their arguments unchanged to the shared message centre held by
            // ZwWpfHelp.
            ZwWpfHelp.m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void PostMessage(object sender, object oTarget, ZwRibbonBase.MsgType nId, object wParam, object lParam)
        {
            ZwWpfHelp.m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }

        /// <summary>
        /// Messages sent to this converter have no effect.
        /// </summary>
        public void OnMessage(ZwRibbonBase.MsgType nId, object wParam, object lParam)
        {
        }
        #endregion
    }
}
