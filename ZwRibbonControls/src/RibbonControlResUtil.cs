using System.Windows;
using System.Windows.Media;
using ZwRibbonBase;

namespace ZwRibbonControls
{
    /// <summary>
    /// Strings and images of the ribbon controls, by id, from the managed resource library
    /// ZwRibbonControlRes of the current language. Until an instance has been built there is no
    /// library, and every lookup returns null.
    /// </summary>
    public class RibbonControlResUtil
    {
        protected static IResource mResRibbonCtrlResDll;

        /// <summary>
        /// Opens the library in the folder of the language sLang (e.g. "CN").
        /// </summary>
        public RibbonControlResUtil(string sLang)
        {
            ZwWpfHelp.m_ResCenter.SetResourceFilesDirectory(sLang);
            mResRibbonCtrlResDll = ZwWpfHelp.m_ResCenter.CreateResourceLibrary("ZwRibbonControlRes.dll", true, "ZwRibbonControlRes");
        }

        public static string GetString(string sResId)
        {
            if (mResRibbonCtrlResDll == null || sResId == null)
                return null;
            return mResRibbonCtrlResDll.getResourceString(sResId);
        }

        public static ImageSource GetImageSource(string sID, EnumResourceType eType, int nSize)
        {
            return GetImageSource(sID, eType, new System.Drawing.Size(nSize, nSize));
        }

        /// <summary>
        /// An icon is asked for as an icon; every other image kind as a bitmap. Anything that is
        /// not a WPF image counts as missing.
        /// </summary>
        public static ImageSource GetImageSource(string sID, EnumResourceType eType, System.Drawing.Size size)
        {
            if (mResRibbonCtrlResDll == null || sID == null || eType == EnumResourceType.ERT_STRING)
                return null;
            object res = (eType == EnumResourceType.ERT_ICON) ? mResRibbonCtrlResDll.getResourceIcon(sID, size) : mResRibbonCtrlResDll.getResourceBitmap(sID, size);
            return res as ImageSource;
        }

        /// <summary>
        /// The screen's scale against 96 dots per inch: 1 at 100%, 1.5 at 150%.
        /// </summary>
        public static double GetDpiScale()
        {
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(System.IntPtr.Zero))
            {
                return g.DpiX / 96.0;
            }
        }

        /// <summary>
        /// A resource of the ribbon (or the application), or the default of T when there is none.
        /// </summary>
        public static T FindResource<T>(string sKey)
        {
            object o = null;
            if (CuiRibbon.cuiRibbon != null)
                o = CuiRibbon.cuiRibbon.TryFindResource(sKey);
            if (o == null && Application.Current != null)
                o = Application.Current.TryFindResource(sKey);
            return (o is T) ? (T)o : default(T);
        }
    }
}
