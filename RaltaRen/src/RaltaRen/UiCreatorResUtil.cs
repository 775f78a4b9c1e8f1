/*
 * Loads ribbon UI strings and images from resource libraries, and picks a dark or light icon
 * library from the configured color theme. The constructor sets the resource directory for a
 * language, creates the control string library, and then calls UpdateUIStyle to load the themed
 * icon library. Both libraries are held in static fields, so every instance and every static
 * caller shares whatever the last constructor or UpdateUIStyle call loaded. GetImageFromFile
 * resolves an image name through a chain of themed and plain DLLs next to cuix files, then the
 * theme icon library, then a default bitmap. Libraries loaded from those DLLs are cached by path.
 */
using ZwRibbonBase;
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using ZwRibbonControls;
using EvnoTec.ZaldeLix.DatabaseServices;

namespace RaltaRen
{
	/// <summary>
	/// All state is static, so the static getters return empty or null results until a constructor
	/// or UpdateUIStyle has loaded the libraries.
	/// </summary>
	public class UiCreatorResUtil
	{
        /// <summary>
        /// The resource directory is set before either library is created. Constructing a second
        /// instance replaces the shared libraries for all callers.
        /// </summary>
        public UiCreatorResUtil(string sLang)
        {
            ZwWpfHelp.m_ResCenter.SetResourceFilesDirectory(sLang);
            mResRibbonCtrlResDll = ZwWpfHelp.m_ResCenter.CreateResourceLibrary("ZwRibbonControlRes.dll", true, "ZwRibbonControlRes");

            UpdateUIStyle();
        }

        /// <summary>
        /// Returns an empty string, not null, when no constructor has loaded the string library
        /// yet.
        /// </summary>
        public static string GetString(string sResId)
        {
            if (mResRibbonCtrlResDll == null)
                return "";
            return mResRibbonCtrlResDll.getResourceString(sResId);
        }

        /// <summary>
        /// Returns null if the theme icon library was never loaded, for example when the theme is
        /// neither dark nor light, or if the ID is null.
        /// </summary>
        protected static object GetIcon(string sID, System.Drawing.Size sSize)
        {
            if (mResRibbonIconDll == null)
                return null;
            if (sID == null)
            {
                return null;
            }
            return mResRibbonIconDll.getResourceIcon(sID, sSize);
        }

        protected static object GetBitmap(string sID, System.Drawing.Size sSize)
        {
            if (mResRibbonIconDll == null)
                return null;
            if (sID == null)
            {
                return null;
            }
            return mResRibbonIconDll.getResourceBitmap(sID, sSize);
        }

        /// <summary>
        /// The fallback image is itself looked up in the theme icon library, so it can also be
        /// null.
        /// </summary>
        protected static System.Windows.Media.ImageSource GetDefaultImageSource(System.Drawing.Size sSize)
        {
            return GetImageSourceNoDefault("ZWRC_TB_SMILEY", EnumResourceType.BITMAP, sSize);
        }

        /// <summary>
        /// Only results that are WPF ImageSource objects are returned. Any other resource type, and
        /// any non-ImageSource object, yields null.
        /// </summary>
        protected static System.Windows.Media.ImageSource GetImageSourceNoDefault(string sID, EnumResourceType eResType, System.Drawing.Size sSize)
        {
            if (mResRibbonIconDll == null)
                return null;
            object resSource = null;
            if (eResType == EnumResourceType.ICON)
                resSource = GetIcon(sID, sSize);
            else if (eResType == EnumResourceType.BITMAP)
                resSource = GetBitmap(sID, sSize);
            if (resSource != null)
            {
                System.Windows.Media.ImageSource imageSource = resSource as System.Windows.Media.ImageSource;
                if (imageSource != null)
                {
                    return imageSource;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first frame whose width and height exactly equal the requested size, with no
        /// nearest-size fallback. A 16x16 request on an icon holding only 32x32 and 48x48 frames
        /// returns null. IgnoreImageCache makes the file be re-read rather than served from the WPF
        /// cache, and OnLoad decodes the frames immediately. Decode errors are swallowed and give
        /// null.
        /// </summary>
        protected static System.Windows.Media.ImageSource GetImageFromFileICO(string sFullPath, System.Drawing.Size size)
        {
            ImageSource imgSrc = null;
            if (File.Exists(sFullPath))
            {
                try
                {
                    // Can be as many or few bitmaps as needed.
                    IList<BitmapFrame> bitmaps = new IconBitmapDecoder(
                        new Uri(sFullPath, UriKind.RelativeOrAbsolute),
                        BitmapCreateOptions.IgnoreImageCache,
                        BitmapCacheOption.OnLoad).Frames;

                    foreach (BitmapFrame bFrame in bitmaps)
                    {
                        if (bFrame.Width == size.Width && bFrame.Height == size.Height)
                        {
                            imgSrc = bFrame;
                            break;
                        }
                    }
                }
                catch { }
            }
            return imgSrc;
        }

        /// <summary>
        /// sFullPath must be absolute, because the Uri is built with UriKind.Absolute.
        /// </summary>
        protected static System.Windows.Media.ImageSource GetImageFromFileBMP(string sFullPath)
        {
            BitmapImage imgSrc = null;
            if (File.Exists(sFullPath))
            {
                imgSrc = new BitmapImage(new Uri(sFullPath, UriKind.Absolute));
            }
            return imgSrc;
        }

		/// <summary>
		/// Names without an extension are treated as resource IDs and searched in DLLs. Names with
		/// an extension are asked from the cuix database. Both branches end with the default image
		/// instead of null, except when sName is empty.
		/// </summary>
		public static System.Windows.Media.ImageSource GetImageFromFile(Database cuixDb,string strCuixFileName, string sName,System.Drawing.Size size)
		{
            ImageSource imageSource1 = null;
            if (string.IsNullOrEmpty(sName))
                return null;
            string sExten = string.Empty;
            // Path.GetExtension can throw on invalid path characters, so any failure is treated
            // the same as having no extension.
            if (sName.Contains("."))
            {
                try
                {
                    sExten = Path.GetExtension(sName);
                    if (string.IsNullOrEmpty(sExten))
                        sExten = string.Empty;
                }
                catch { sExten = string.Empty; }
            }
            if (string.IsNullOrEmpty(sExten))
            {
                string dir = Path.GetDirectoryName(strCuixFileName);
                string baseFileName = Path.GetFileNameWithoutExtension(strCuixFileName);

                string resDllpath_Style = null;
                // If the theme is neither dark nor light, resDllpath_Style stays null.
                // File.Exists(null) is false, so the themed lookup is skipped.
                int eColorThemes = ZwRibbonControls.CuiRibbon.GetConfigIntValue("COLORTHEME");
                if (eColorThemes == (int)EnumColorThemes.Dark)
                {
                    // For example, a cuix at C:\cfg\menu.cuix under the dark theme gives
                    // C:\cfg\menu_dark.dll.
                    resDllpath_Style = dir + "\\" + baseFileName + "_dark.dll";
                }
                else if ((int)EnumColorThemes.Light == eColorThemes)
                {
                    resDllpath_Style = dir + "\\" + baseFileName + "_light.dll";
                }
                if (File.Exists(resDllpath_Style))
                {
                    // The cache is created lazily and compares keys without regard to case, so
                    // paths that differ only in case share one loaded library.
                    if (mCustomResDict == null)
                    {
                        mCustomResDict = new Dictionary<string, IResource>(StringComparer.OrdinalIgnoreCase);
                    }
                    IResource resource = null;
                    // Only successfully created libraries are cached, so a DLL that fails to load
                    // is retried on every call.
                    if (mCustomResDict.ContainsKey(resDllpath_Style))
                    {
                        resource = mCustomResDict[resDllpath_Style];
                    }
                    else
                    {
                        resource = ZwWpfHelp.m_ResCenter.CreateResourceLibrary(resDllpath_Style, false, null);
                        if (resource != null)
                        {
                            mCustomResDict.Add(resDllpath_Style, resource);
                        }
                    }
                    if (resource != null)
                    {
                        // Icons are tried before bitmaps, and a hit in either returns immediately.
                        object oRes = resource.getResourceIcon(sName, size);
                        if (oRes != null)
                        {
                            imageSource1 = oRes as System.Windows.Media.ImageSource;
                            if (imageSource1 != null)
                            {
                                return imageSource1;
                            }
                        }
                        oRes = resource.getResourceBitmap(sName, size);
                        if (oRes != null)
                        {
                            imageSource1 = oRes as System.Windows.Media.ImageSource;
                            if (imageSource1 != null)
                            {
                                return imageSource1;
                            }
                        }
                    }
                }


                // This is the unthemed DLL beside the cuix file. If it is not there, findFile
                // searches by bare name, and its result may still not exist.
                string resDllpath = dir + "\\" + baseFileName + ".dll";
                if (!File.Exists(resDllpath))
                {
                    string resDllName = baseFileName + ".dll";
                    resDllpath = ZwRibbonControls.CuiRibbon.wrapperObj.findFile(resDllName);
                }
                // Other menu groups are consulted only when the local DLL path still does not
                // exist and the database set holds more than one database.
                if (imageSource1 == null && cuixDb != null && !string.IsNullOrEmpty(strCuixFileName) && !File.Exists(resDllpath))
                {
                    IDatabaseSet dbSet = cuixDb.DatabaseSetContext;
                    if (dbSet != null && dbSet.Count > 1)
                    {
                        string[] sOtherMenuGroup = dbSet.getMenuGroupNames();
                        // Groups are tried in the order they are returned. Only groups with a
                        // quick access toolbar root node are considered. Within each group the
                        // themed DLL is preferred over the plain one, and the first existing file
                        // wins.
                        foreach (string sMenuGroupName in sOtherMenuGroup)
                        {
                            if (!string.IsNullOrEmpty(sMenuGroupName))
                            {
                                Database db = dbSet.getDatabaseByName(sMenuGroupName);
                                if (db != null && db.QuickAccessToolbarRoot != null && db.QuickAccessToolbarRoot.CuiObjectEntityNode != null)
                                {
                                    string sOtherCuixFilePath = db.CuixFilePathName;
                                    string sOtherDir = Path.GetDirectoryName(sOtherCuixFilePath);
                                    string sOtherBaseFileName = Path.GetFileNameWithoutExtension(sOtherCuixFilePath);
                                    string resDllpath_Style2 = null;
                                    if (eColorThemes == (int)EnumColorThemes.Dark)
                                    {
                                        resDllpath_Style2 = sOtherDir + "\\" + sOtherBaseFileName + "_dark.dll";
                                    }
                                    else if ((int)EnumColorThemes.Light == eColorThemes)
                                    {
                                        resDllpath_Style2 = sOtherDir + "\\" + sOtherBaseFileName + "_light.dll";
                                    }
                                    if (File.Exists(resDllpath_Style2))
                                    {
                                        resDllpath = resDllpath_Style2;
                                        break;
                                    }
                                    resDllpath_Style2 = sOtherDir + "\\" + sOtherBaseFileName + ".dll";
                                    if (File.Exists(resDllpath_Style2))
                                    {
                                        resDllpath = resDllpath_Style2;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // The chosen DLL goes through the same cache and the same icon-then-bitmap lookup
                // as the themed DLL above.
                if (imageSource1 == null && File.Exists(resDllpath))
                {
                    if (mCustomResDict == null)
                    {
                        mCustomResDict = new Dictionary<string, IResource>(StringComparer.OrdinalIgnoreCase);
                    }
                    IResource resource = null;
                    if (mCustomResDict.ContainsKey(resDllpath))
                    {
                        resource = mCustomResDict[resDllpath];
                    }
                    else
                    {
                        resource = ZwWpfHelp.m_ResCenter.CreateResourceLibrary(resDllpath, false, null);
                        if (resource != null)
                        {
                            mCustomResDict.Add(resDllpath, resource);
                        }
                    }
                    if (resource != null)
                    {
                        object oRes = resource.getResourceIcon(sName, size);
                        if (oRes != null)
                        {
                            imageSource1 = oRes as System.Windows.Media.ImageSource;
                            if (imageSource1 != null)
                            {
                                return imageSource1;
                            }
                        }
                        oRes = resource.getResourceBitmap(sName, size);
                        if (oRes != null)
                        {
                            imageSource1 = oRes as System.Windows.Media.ImageSource;
                            if (imageSource1 != null)
                            {
                                return imageSource1;
                            }
                        }
                    }
                }
                if (imageSource1 == null)
                {
                    // Next falls back to the shared theme icon library, looked up as a bitmap
                    // only.
                    imageSource1 = GetImageSourceNoDefault(sName, EnumResourceType.BITMAP, size);
                }
                if (imageSource1 == null)
                {
                    // As a last resort the smiley default is returned, which may itself be null.
                    return GetDefaultImageSource(size);
                }
                return imageSource1;
            }
			else
			{
                // Names with an extension are resolved by the cuix database. With no database, or
                // no image found, the default image is returned.
                if (cuixDb != null)
                {
                    imageSource1 = cuixDb.getImageSouce(sName, size);
                    if (imageSource1 != null)
                    {
                        return imageSource1;
                    }
                }
                return GetDefaultImageSource(size);
			}
		}
        /// <summary>
        /// Builds the path from the directory part of the program path. For example, C:\App\bin
        /// with name tip.png gives C:\App\ExtendToolTips\Images\tip.png. The program path must
        /// contain a backslash, since Substring with a LastIndexOf result of -1 throws.
        /// </summary>
        protected static System.Windows.Media.ImageSource GetImageFromFile2(string sName)
        {
            BitmapImage imgSrc = null;
            string filePath = sName;
            string bmplBasePath = ZwRibbonBase.ZwWpfHelp.m_sCyvovelProgramPath;
            bmplBasePath = bmplBasePath.Substring(0, bmplBasePath.LastIndexOf("\\"));
            bmplBasePath = bmplBasePath + "\\ExtendToolTips\\Images\\" + filePath;
            if (File.Exists(bmplBasePath))
            {
                imgSrc =  new BitmapImage(new Uri(bmplBasePath, UriKind.Absolute));
            }
            return imgSrc;
        }

        /// <summary>
        /// Loads the icon library matching the current theme. Any other theme value leaves the
        /// previously loaded library in place. The custom DLL cache is not cleared, because themed
        /// entries are keyed by distinct _dark and _light paths.
        /// </summary>
        public static void UpdateUIStyle()
        {
            int eColorThemes = ZwRibbonControls.CuiRibbon.GetConfigIntValue("COLORTHEME");

            if (eColorThemes == (int)EnumColorThemes.Dark)
            {
                mResRibbonIconDll = ZwWpfHelp.m_ResCenter.CreateResourceLibrary("RibbonIconDark.dll", false, "");
            }
            else if ((int)EnumColorThemes.Light == eColorThemes)
            {
                mResRibbonIconDll = ZwWpfHelp.m_ResCenter.CreateResourceLibrary("RibbonIconLight.dll", false, "");
            }
        }

        /// <summary>
        /// Cache of custom resource DLLs keyed by full path, shared by all callers of
        /// GetImageFromFile.
        /// </summary>
        protected static Dictionary<string, IResource> mCustomResDict;

        /// <summary>
        /// Holds the string library set by the constructor and read by GetString.
        /// </summary>
        protected static IResource mResRibbonCtrlResDll;
        /// <summary>
        /// Holds the theme icon library that UpdateUIStyle replaces. All icon and bitmap helpers
        /// read it.
        /// </summary>
        protected static IResource mResRibbonIconDll;
    }
}
