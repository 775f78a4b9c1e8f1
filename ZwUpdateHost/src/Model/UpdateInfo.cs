/*
 * Describes one update package: its version, text, vernum, generated file name, download URL,
 * local destination and the versions it depends on, plus a fetched size and a downloaded flag.
 * UpdateConfig builds instances from the XML and sums their sizes. GetPackageSize fills in the
 * size over the network, and Serialize and Deserialize save and restore a single instance in the
 * shared temp folder.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace ZwUpdateHost.Model
{
    [Serializable]
    internal class UpdateInfo
    {
        private string version = "24.0.3.6";
        private string content;
        private string vernum;
        private string name;
        private string sourceUrl; // 下载链接
        private string destinationPath; // 本地下载路径
        private string[] baseVersionArray; // 依赖的版本
        private int packageSize = 0; // 整包的大小
        private bool isDownloaded = false;
        public UpdateInfo(string sVersion, string sContent, string sVernum, string sName,
            string sSourceUrl, string sDestinationPath, string[] arrBaseVersionArray)
        {
            this.version = sVersion;
            this.content = sContent;
            this.vernum = sVernum;
            this.name = sName;
            this.sourceUrl = sSourceUrl;
            this.destinationPath = sDestinationPath;
            // The array is copied so that later changes to the caller's array do not reach this
            // object; a null argument leaves the field null.
            if(arrBaseVersionArray != null)
            {
                baseVersionArray = new string[arrBaseVersionArray.Length];
                Array.Copy(arrBaseVersionArray, baseVersionArray, arrBaseVersionArray.Length);
            }
            
        }
        /// <summary>
        /// Copies the descriptive fields only; packageSize and isDownloaded stay unchanged, which
        /// is why Deserialize sets them itself. A null source array leaves the current array as it
        /// was.
        /// </summary>
        public void CopyFrom(UpdateInfo updateInfo)
        {
            this.version = updateInfo.Version;
            this.content = updateInfo.Content;
            this.vernum = updateInfo.Vernum;
            this.name = updateInfo.Name;
            this.sourceUrl = updateInfo.SourceUrl;
            this.destinationPath = updateInfo.DestinationPath;
            if(updateInfo.BaseVersionArray != null)
            {
                baseVersionArray = new string[updateInfo.BaseVersionArray.Length];
                Array.Copy(updateInfo.BaseVersionArray, baseVersionArray, updateInfo.BaseVersionArray.Length);
            }
            
        }
        public string Version { get { return this.version; } }
        public string Content { get { return this.content; } }
        public string Vernum { get { return this.vernum; } }
        public string Name { get { return this.name; } }
        public string SourceUrl { get { return this.sourceUrl; } }
        public string DestinationPath { get { return this.destinationPath; } }
        /// <summary>
        /// Returns the stored array itself, so changes made through it alter this object.
        /// </summary>
        public string[] BaseVersionArray { get { return this.baseVersionArray; } }
        public int PackageSize { get { return packageSize; } }
        public bool IsDownloaded { get { return isDownloaded; } set { isDownloaded = value; } }

        /// <summary>
        /// Makes a network request through Download.FileSizeM; until it runs, PackageSize stays 0
        /// and counts as 0 in UpdateConfig.PackageSize.
        /// </summary>
        public void GetPackageSize()
        {
            packageSize = Download.FileSizeM(sourceUrl);
        }
        // 序列化保存本地
        public void Serialize()
        {
            string sTempDir = LocalConfig.Instance.GetSystemTempPath() + "\\" + LocalConfig.Instance.ZWCADSerializeTemp + "\\";
            if (!Directory.Exists(sTempDir))
            {
                Directory.CreateDirectory(sTempDir);
            }
            // With the default ToString this is the type's full name, so all instances share one
            // file and a later Serialize overwrites an earlier one.
            string sTempFile = sTempDir + ToString();
            DataContractSerializer serializer = new DataContractSerializer(typeof(UpdateInfo));
            using (Stream stream = new FileStream(sTempFile, FileMode.Create))
            {
                serializer.WriteObject(stream, this);
            }
        }
        // 反序列化恢复
        public bool Deserialize()
        {
            string sTempDir = LocalConfig.Instance.GetSystemTempPath() + "\\" + LocalConfig.Instance.ZWCADSerializeTemp + "\\";
            if (!Directory.Exists(sTempDir))
            {
                return false;
            }
            string sTempFile = sTempDir + ToString();
            DataContractSerializer serializer = new DataContractSerializer(typeof(UpdateInfo));
            using (Stream stream = new FileStream(sTempFile, FileMode.Open))
            {
                // ReadObject builds a new object, and its values are copied into this one,
                // including the two fields CopyFrom skips.
                UpdateInfo restored = (UpdateInfo)serializer.ReadObject(stream);
                CopyFrom(restored);
                this.packageSize = restored.PackageSize;
                this.isDownloaded = restored.IsDownloaded;
            }
            return true;
        }
    }
}
