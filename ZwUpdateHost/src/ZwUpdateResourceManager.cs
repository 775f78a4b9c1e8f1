/*
 * Looks up a localized string in the merged dictionary whose source is "Resource/" +
 * LocalConfig.Language + ".xaml". It returns an empty string when that dictionary is not merged
 * into the application resources or lacks the key.
 */
using System;
using System.Linq;
using System.Windows;
using ZwUpdateHost.Model;

namespace ZwUpdateHost
{
    public class ZwUpdateResourceManager
    {
        /// <summary>
        /// 获取语言资源
        /// </summary>
        /// <param name="sKey">语言资源键</param>
        /// <returns>键所对应的字符串</returns>
        public static string GetLanguageResource(string sKey)
        {
            string sResource = String.Empty;
            var mergedDictionaries = Application.Current.Resources.MergedDictionaries;
            var requestedCulture = "Resource/" + LocalConfig.Instance.Language + ".xaml";
            var resourceDictionary =
                 mergedDictionaries.FirstOrDefault(
                     d => d.Source.OriginalString.Equals(requestedCulture));

            if (resourceDictionary == null)
                return sResource;
  
            if (!resourceDictionary.Contains(sKey))
                return sResource;

            // Values that are not strings come back through ToString.
            sResource = resourceDictionary[sKey].ToString();

            return sResource;
        }
    }
}
