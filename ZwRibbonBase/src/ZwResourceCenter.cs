using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace ZwRibbonBase
{
    /// <summary>
    /// Opens the resource libraries the ribbon takes its strings and images from, by id. A managed
    /// library is the .resources file named like the library (ZwWpfHelp.NETResFileExtName); an
    /// unmanaged one is a resource DLL. A relative file name is looked up in the resource files
    /// directory. The library opened last is the current one.
    /// </summary>
    public class ZwResourceCenter : IResourceCreator
    {
        private static readonly ZwResourceCenter m_Instance = new ZwResourceCenter();
        private string m_sResourceDir = string.Empty;
        private IResource m_CurResource;

        public static ZwResourceCenter Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Sets the folder of the resource files; a relative one, such as the language name, lies
        /// in the program folder (ZwWpfHelp.m_sCyvovelProgramPath).
        /// </summary>
        public void SetResourceFilesDirectory(string sDirectory)
        {
            m_sResourceDir = Path.Combine(ZwWpfHelp.m_sCyvovelProgramPath, sDirectory ?? string.Empty);
        }

        /// <summary>
        /// Returns null when the library file is missing or cannot be loaded.
        /// </summary>
        public IResource CreateResourceLibrary(string sFileName, bool isManagedRes, string sNamespace)
        {
            if (string.IsNullOrEmpty(sFileName))
                return null;
            string sFullFile = Path.Combine(m_sResourceDir, sFileName);
            IResource res = isManagedRes ? ZwManagedResource.Open(sFileName, sFullFile) : ZwNativeResource.Open(sFileName, sFullFile);
            if (res != null)
                m_CurResource = res;
            return res;
        }

        public IResource ResourceLibrary
        {
            get { return m_CurResource; }
        }

        public string getResourceString(string sID)
        {
            return m_CurResource == null ? null : m_CurResource.getResourceString(sID);
        }

        public object getResourceIcon(string sID, System.Drawing.Size sSize)
        {
            return m_CurResource == null ? null : m_CurResource.getResourceIcon(sID, sSize);
        }

        public object getResourceBitmap(string sID, System.Drawing.Size sSize)
        {
            return m_CurResource == null ? null : m_CurResource.getResourceBitmap(sID, sSize);
        }
    }

    /// <summary>
    /// A managed resource library: strings, icons and bitmaps by name from a .resources file.
    /// Images come back as WPF images of the asked size (the stored size for an empty one).
    /// </summary>
    internal class ZwManagedResource : IResource
    {
        private ResourceSet m_Set;

        public static ZwManagedResource Open(string sFile, string sFullFile)
        {
            string sResFile = Path.ChangeExtension(sFullFile, ZwWpfHelp.NETResFileExtName);
            if (!File.Exists(sResFile))
                return null;
            return new ZwManagedResource { ResourceFile = sFile, ResourceFullFile = sResFile, m_Set = new ResourceSet(sResFile) };
        }

        public string ResourceFile { get; private set; }
        public string ResourceFullFile { get; private set; }

        public string getResourceString(string sID)
        {
            return m_Set.GetString(sID);
        }

        public object getResourceIcon(string sID, System.Drawing.Size sSize)
        {
            Icon icon = m_Set.GetObject(sID) as Icon;
            if (icon == null)
                return null;
            using (Icon sized = sSize.IsEmpty ? (Icon)icon.Clone() : new Icon(icon, sSize))
            using (Bitmap bmp = sized.ToBitmap())
                return ToImageSource(bmp, System.Drawing.Size.Empty);
        }

        public object getResourceBitmap(string sID, System.Drawing.Size sSize)
        {
            Bitmap bmp = m_Set.GetObject(sID) as Bitmap;
            return bmp == null ? null : ToImageSource(bmp, sSize);
        }

        private static object ToImageSource(Bitmap bmp, System.Drawing.Size sSize)
        {
            using (Bitmap sized = sSize.IsEmpty ? new Bitmap(bmp) : new Bitmap(bmp, sSize))
            {
                MemoryStream stream = new MemoryStream();
                sized.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                return BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
            }
        }

        public void Dispose()
        {
            m_Set.Dispose();
        }
    }

    /// <summary>
    /// An unmanaged resource library: a resource DLL loaded as data. Strings are looked up by
    /// number, icons and bitmaps by name or number.
    /// </summary>
    internal class ZwNativeResource : IResource
    {
        private IntPtr m_hModule;

        public static ZwNativeResource Open(string sFile, string sFullFile)
        {
            if (!File.Exists(sFullFile))
                return null;
            IntPtr hModule = Win32.LoadLibraryEx(sFullFile, IntPtr.Zero, Win32.LOAD_LIBRARY_AS_DATAFILE);
            if (hModule == IntPtr.Zero)
                return null;
            return new ZwNativeResource { ResourceFile = sFile, ResourceFullFile = sFullFile, m_hModule = hModule };
        }

        public string ResourceFile { get; private set; }
        public string ResourceFullFile { get; private set; }

        public string getResourceString(string sID)
        {
            uint nID;
            if (!uint.TryParse(sID, out nID))
                return null;
            StringBuilder sb = new StringBuilder(4096);
            int nLen = Win32.LoadString(m_hModule, nID, sb, sb.Capacity);
            return nLen > 0 ? sb.ToString() : null;
        }

        public object getResourceIcon(string sID, System.Drawing.Size sSize)
        {
            IntPtr hIcon = LoadImage(sID, Win32.IMAGE_ICON, sSize);
            if (hIcon == IntPtr.Zero)
                return null;
            try
            {
                return Imaging.CreateBitmapSourceFromHIcon(hIcon, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                Win32.DestroyIcon(hIcon);
            }
        }

        public object getResourceBitmap(string sID, System.Drawing.Size sSize)
        {
            IntPtr hBitmap = LoadImage(sID, Win32.IMAGE_BITMAP, sSize);
            if (hBitmap == IntPtr.Zero)
                return null;
            try
            {
                return Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                Win32.DeleteObject(hBitmap);
            }
        }

        private IntPtr LoadImage(string sID, uint nType, System.Drawing.Size sSize)
        {
            if (string.IsNullOrEmpty(sID))
                return IntPtr.Zero;
            ushort nID;
            if (ushort.TryParse(sID, out nID))
                return Win32.LoadImage(m_hModule, new IntPtr(nID), nType, sSize.Width, sSize.Height, Win32.LR_CREATEDIBSECTION);
            return Win32.LoadImage(m_hModule, sID, nType, sSize.Width, sSize.Height, Win32.LR_CREATEDIBSECTION);
        }

        public void Dispose()
        {
            if (m_hModule != IntPtr.Zero)
                Win32.FreeLibrary(m_hModule);
            m_hModule = IntPtr.Zero;
        }
    }
}
