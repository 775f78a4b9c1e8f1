/*
 * Holds the update state for the current machine as one lazily created shared instance.
 * LoadUpdateConfig parses an update XML file through LoadUpdateInfo. It picks the node that
 * matches LocalConfig's product or plug-in, platform and language, and stores the resulting
 * UpdateInfo keyed by its version. Version, Content and Vernum read the first stored entry, while
 * PackageSize sums all entries. Serialize writes the whole instance with DataContractSerializer to
 * a fixed file under the system temp folder, and Deserialize reads that file back and merges it in
 * through CopyFrom, so Serialize must have run earlier.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Runtime.Serialization;
using System.Linq;

namespace ZwUpdateHost.Model
{
    [Serializable]
    internal class UpdateConfig
    {
        /// <summary>
        /// Suffix added to the product node name and to the package file name when LocalConfig
        /// reports the x64 platform, e.g. product "P" becomes "P_X64".
        /// </summary>
        public readonly string ProductX64 = "_X64";
        /// <summary>
        /// Keyed by UpdateInfo.Version; a second load with the same version replaces the earlier
        /// entry rather than adding one.
        /// </summary>
        public Dictionary<string, UpdateInfo> UpdataInfoDictionary = new Dictionary<string, UpdateInfo>();
        /// <summary>
        /// Set in this class only through PackageDownloaded or CopyFrom.
        /// </summary>
        private int packageDownloaded = 0;
        /// <summary>
        /// Private so that code outside the class reaches the shared object through Instance.
        /// </summary>
        private UpdateConfig()
        {

        }
        /// <summary>
        /// Merges rather than replaces: source entries overwrite ones with the same key, entries
        /// only present here are kept, and the download counter is taken from the source. The
        /// UpdateInfo objects end up shared by both dictionaries, not cloned.
        /// </summary>
        public void CopyFrom(UpdateConfig updateConfig)
        {
            foreach(KeyValuePair<string, UpdateInfo> keyvalue in updateConfig.UpdataInfoDictionary)
            {
                UpdataInfoDictionary[keyvalue.Key] = keyvalue.Value;
            }
            this.packageDownloaded = updateConfig.PackageDownloaded;
        }
        /// <summary>
        /// Lazy&lt;T&gt; in its default thread-safety mode builds the instance once, on the first
        /// read of Instance, even when several threads read it at the same time.
        /// </summary>
        private static readonly Lazy<UpdateConfig> lazyInstance = new Lazy<UpdateConfig>(() => new UpdateConfig());
        public static UpdateConfig Instance { get { return lazyInstance.Value; } }

        /// <summary>
        /// Reads the first entry in the dictionary's enumeration order, so callers need at least
        /// one loaded entry; with several versions loaded the entry chosen is not tied to the
        /// highest version.
        /// </summary>
        public string Version { get => this.UpdataInfoDictionary.FirstOrDefault().Value.Version; }
        public string Content { get => this.UpdataInfoDictionary.FirstOrDefault().Value.Content; }
        public string Vernum { get => this.UpdataInfoDictionary.FirstOrDefault().Value.Vernum; }
        /// <summary>
        /// Sum of each entry's PackageSize, which stays 0 for an entry until its GetPackageSize has
        /// run; e.g. entries of 30 and 12 give 42.
        /// </summary>
        public int PackageSize
        {
            get
            {
                int packageSize = 0;
                foreach (KeyValuePair<string, UpdateInfo> keyvalue in UpdataInfoDictionary)
                {
                    packageSize += keyvalue.Value.PackageSize;
                }
                return packageSize;
            }
        }
        public int PackageDownloaded { get { return packageDownloaded; } set { packageDownloaded = value; } }
        // 加载updata文件
        public UpdateInfo LoadUpdateInfo(string filePath)
        {
            // Any failure while loading or parsing, such as a missing file or malformed XML, lands
            // in the catch and returns null. A file with no matching product or language node
            // still returns an UpdateInfo, with empty strings and a null base-version array.
            try
            {
                string updateVersion = string.Empty;
                string updateContent = string.Empty;
                string updateVernum = string.Empty;
                string updateName = string.Empty;
                string updateSourceUrl = string.Empty;
                string updateDestinationPath = string.Empty;
                string[] arrBaseVersion = null;
                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver stops XmlDocument from fetching external DTDs or entities the
                // file may reference.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(filePath);
                XmlNode rootNode = xmlDoc.DocumentElement;
                if (null == rootNode)
                {
                    return null;
                }
                foreach (XmlNode productNode in rootNode.ChildNodes)
                {
                    string configProduct = productNode.Name;
                    // The node name to match is the plug-in name when one is set, otherwise the
                    // product name, plus ProductX64 on x64; e.g. an empty plug-in, product "P" and
                    // platform "x64" match only a node named "P_X64".
                    string product = string.IsNullOrEmpty(LocalConfig.Instance.PlugIn) ? LocalConfig.Instance.Product : LocalConfig.Instance.PlugIn;
                    if (LocalConfig.Instance.Platform == "x64")
                    {
                        product += ProductX64;
                    }
                    if (configProduct != product)
                    {
                        continue;
                    }
                    foreach (XmlNode regionNode in productNode.ChildNodes)
                    {
                        // Only the child named after the configured language supplies attributes;
                        // if several nodes match, each later match overwrites the attributes it
                        // carries, and attributes it lacks keep their earlier values.
                        if (regionNode.Name != LocalConfig.Instance.Language)
                        {
                            continue;
                        }
                        XmlAttribute xmlUpdateVersionAttribute = regionNode.Attributes["version"];
                        if (null != xmlUpdateVersionAttribute)
                        {
                            updateVersion = xmlUpdateVersionAttribute.Value;
                        }
                        XmlAttribute xmlUpdateVernumAttribute = regionNode.Attributes["vernum"];
                        if (null != xmlUpdateVernumAttribute)
                        {
                            updateVernum = xmlUpdateVernumAttribute.Value;
                        }
                        XmlAttribute xmlUpdateSourceUrlAttribute = regionNode.Attributes["mspSourceUrl"];
                        if (null != xmlUpdateSourceUrlAttribute)
                        {
                            updateSourceUrl = xmlUpdateSourceUrlAttribute.Value;
                        }
                        // Read after mspSourceUrl, so when a node carries both attributes
                        // SourceUrl wins.
                        XmlAttribute xmlUpdateSourceUrlAttribute2 = regionNode.Attributes["SourceUrl"];
                        if (null != xmlUpdateSourceUrlAttribute2)
                        {
                            updateSourceUrl = xmlUpdateSourceUrlAttribute2.Value;
                        }
                        XmlAttribute xmlUpdateContentAttribute = regionNode.Attributes["content"];
                        if (null != xmlUpdateContentAttribute)
                        {
                            updateContent = xmlUpdateContentAttribute.Value;
                        }
                        XmlAttribute xmlUpdateMinVerAttribute = regionNode.Attributes["baseVersion"];
                        if (null != xmlUpdateMinVerAttribute)
                        {
                            // baseVersion holds a semicolon-separated list, e.g. "a;b" gives two
                            // entries; an empty attribute gives one empty string.
                            arrBaseVersion = xmlUpdateMinVerAttribute.Value.Split(new char[1] { ';' });
                        }
                    }
                }
                // 获取更新包名称
                string[] arrSourceName = updateSourceUrl.Split('.');
                string sExt = arrSourceName[arrSourceName.Length - 1];
                // Product and plug-in are joined by "_", followed by year, language and vernum.
                // E.g. product "P", empty plug-in, year "Y", language "en" and vernum "5" give
                // "P_Y_en_5.msp". On x64 the next statement inserts the suffix before the vernum,
                // giving "P_Y_en_X64_5.msp".
                updateName = LocalConfig.Instance.Product + "_" + LocalConfig.Instance.PlugIn + LocalConfig.Instance.Year + "_" + 
                    LocalConfig.Instance.Language + "_" + updateVernum + "." + sExt;
                if(LocalConfig.Instance.Platform == "x64")
                {
                    updateName = LocalConfig.Instance.Product + "_" + LocalConfig.Instance.PlugIn + LocalConfig.Instance.Year + "_" +
                    LocalConfig.Instance.Language + ProductX64 + "_" + updateVernum + "." + sExt;
                }
                // The package is downloaded into the system temp folder under this generated name,
                // not under the name found in the URL.
                updateDestinationPath = LocalConfig.Instance.GetSystemTempPath() + "\\" + updateName;

                return new UpdateInfo(updateVersion, updateContent, updateVernum, updateName,
                    updateSourceUrl, updateDestinationPath, arrBaseVersion);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns false only when LoadUpdateInfo returned null; an unmatched file still adds an
        /// entry, keyed by an empty version string.
        /// </summary>
        public bool LoadUpdateConfig(string filePath)
        {
            UpdateInfo updateInfo = LoadUpdateInfo(filePath);
            if (null == updateInfo)
            {
                return false;
            }
            UpdataInfoDictionary[updateInfo.Version] = updateInfo;
            return true;
        }
        // 序列化保存本地
        public void Serialize()
        {
            // Serialize and Deserialize build the same folder and file name, so one reads back
            // what the other wrote.
            string sTempDir = LocalConfig.Instance.GetSystemTempPath() + "\\" + LocalConfig.Instance.ZWCADSerializeTemp + "\\";
            if (!Directory.Exists(sTempDir))
            {
                Directory.CreateDirectory(sTempDir);
            }
            // ToString is not overridden here, so it yields the type's full name and every save of
            // this class goes to the same file, replacing the previous one.
            string sTempFile = sTempDir + ToString();
            // With [Serializable], DataContractSerializer writes all instance fields, private ones
            // included, so both the dictionary and the download counter are saved.
            DataContractSerializer serializer = new DataContractSerializer(typeof(UpdateConfig));
            using (Stream stream = new FileStream(sTempFile, FileMode.Create))
            {
                serializer.WriteObject(stream, this);
            }
        }
        // 反序列化恢复
        public bool Deserialize()
        {
            // Returns false only when the folder is missing; a missing or unreadable file inside
            // it makes FileStream or ReadObject throw to the caller.
            string sTempDir = LocalConfig.Instance.GetSystemTempPath() + "\\" + LocalConfig.Instance.ZWCADSerializeTemp + "\\";
            if (!Directory.Exists(sTempDir))
            {
                return false;
            }
            string sTempFile = sTempDir + ToString();
            DataContractSerializer serializer = new DataContractSerializer(typeof(UpdateConfig));
            using (Stream stream = new FileStream(sTempFile, FileMode.Open))
            {
                
                // The serializer builds a separate object without running the private constructor.
                // CopyFrom then merges it into this instance, keeping any loaded entries whose
                // versions the file lacks.
                CopyFrom((UpdateConfig)serializer.ReadObject(stream));
            }
            return true;
        }
    }
}
