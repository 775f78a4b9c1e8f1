/*
 * Compares dotted numeric version strings segment by segment and reports whether the first is
 * strictly greater.
 */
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
            string[] parts1 = version1.Split('.'); //按"."拆分,逐段比较
            string[] parts2 = version2.Split('.'); //按"."拆分,逐段比较

            // Missing segments count as 0, so 1.2 and 1.2.0 are equal and give false. 1.10 against
            // 1.9 compares 10 with 9 and gives true. A non-numeric or empty segment makes
            // Int64.Parse throw.
            for (int i = 0; i < Math.Max(parts1.Length, parts2.Length); i++)
            {
                long lVersion1 = i < parts1.Length ? Int64.Parse(parts1[i]) : 0;

                long lVersion2 = i < parts2.Length ? Int64.Parse(parts2[i]) : 0;

                if (lVersion1 != lVersion2)
                {
                    return lVersion1 > lVersion2; //版本号大返回真 不然返回假
                }
            }

            return false;
        }
    }
}
