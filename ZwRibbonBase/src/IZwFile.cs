using System;

namespace ZwRibbonBase
{
    /// <summary>
    /// File contract for loading and saving content. Both methods take a full file name and return
    /// true on success.
    /// </summary>
    public interface IZwFile
    {
        /// <summary>
        /// 将文件内容载入ZwFile类
        /// </summary>
        /// <param name="sFile">文件全称</param>
        /// <returns>是否成功</returns>
        bool Load(String sFile);

        /// <summary>
        /// 将ZwFile类的内容保存到文件
        /// </summary>
        /// <param name="sFile">文件全称</param>
        /// <returns>是否成功</returns>
        bool Save(String sFile);
    }
}
