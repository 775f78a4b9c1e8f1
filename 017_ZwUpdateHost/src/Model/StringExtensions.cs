using System;

namespace ZwUpdateHost.Model
{
    internal static class StringExtensions
    {
        /// <summary>
        /// 版本比较
        /// </summary>
        /// <param name="version1"></param>
        /// <param name="version2"></param>
        /// <returns>正确返回true，否则返回false</returns>
        public static bool VersionCompare(this string version1, string version2)
        {
            if (version1.Contains("."))
            {
                version1 = version1.Replace(".", ""); //去除".",方便拼接
            }

            if (version2.Contains("."))
            {
                version2 = version2.Replace(".", ""); //去除".",方便拼接
            }

            long lVersion1 = Int64.Parse(version1);

            long lVersion2 = Int64.Parse(version2);

            return lVersion1 > lVersion2; //版本号大返回真 不然返回假
        }
    }
}
