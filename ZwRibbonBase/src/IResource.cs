using System;
using System.Drawing;

namespace ZwRibbonBase
{
    /// <summary>
    /// Contract for one resource library file. It is disposable, so the caller that creates it must
    /// dispose it when finished. Strings are looked up by ID, and icons and bitmaps are looked up
    /// by ID together with a requested size.
    /// </summary>
    public interface IResource : IDisposable
    {
        /// <summary>
        /// 资源文件名
        /// </summary>
        string ResourceFile { get; }

        /// <summary>
        /// 完整文件名
        /// </summary>
        string ResourceFullFile { get; }

        /// <summary>
        /// 获取字符串
        /// </summary>
        string getResourceString(string sID);

        /// <summary>
        /// 获取Icon资源
        /// </summary>
        object getResourceIcon(string sID, Size sSize);

        /// <summary>
        /// 获取Bitmap资源
        /// </summary>
        object getResourceBitmap(string sID, Size sSize);
    }
}
