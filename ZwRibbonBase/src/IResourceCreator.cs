using System.Drawing;

namespace ZwRibbonBase
{
    /// <summary>
    /// Contract for creating resource libraries. A library is either managed or unmanaged, and a
    /// namespace is passed when it is created. ResourceLibrary exposes the current library. The
    /// getResource methods mirror the IResource lookups so callers do not need to hold a library
    /// themselves.
    /// </summary>
    public interface IResourceCreator
    {
        /// <summary>
        /// 创建或者是装入一个新的资源文件库
        /// </summary>
        /// <param name="sFileName">文件库名称</param>
        /// <param name="isManagedRes">是托管还是非托管资源</param>
        /// <param name="sNamespace">名称空间</param>
        /// <returns>资源对象</returns>
        IResource CreateResourceLibrary(string sFileName, bool isManagedRes, string sNamespace);

        /// <summary>
        /// 获取当前资源库
        /// </summary>
        IResource ResourceLibrary { get; }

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
