/*
 * Drives an update run through shared singletons. LoadData fills LocalConfig and the user
 * settings. CheckConnection downloads and parses the server's update configuration into
 * UpdateConfig and decides whether an update applies. HasMSPDownload marks packages already
 * present in the temp download folder, and Update downloads the rest while adding to
 * UpdateConfig.PackageDownloaded. CheckAutoUpdate and CheckIgnoreVersion read the user settings to
 * decide whether an automatic run goes ahead. HasMSPDownload, Update and CheckIgnoreVersion use
 * the UpdateConfig state that CheckConnection fills, so that call must succeed first.
 */
using System;
using System.Linq;
using System.Threading;
using System.IO;

namespace ZwUpdateHost.Model
{
    /// <summary>
    /// 自动更新业务逻辑类
    /// </summary>
    public class Service
    {
        private Service() { }

        /// <summary>
        /// Static and never reset, so the pause after a bad server file grows across calls. It goes
        /// 50, 100, 200 and so on up to 1600, then stays at MaxWaitTime 2000.
        /// </summary>
        private static int WaitTime = 50;            //如果更新服务器配置文件出现问题 循环等待休眠时间
        private const int MaxWaitTime = 2000;        //如果更新服务器配置文件出现问题 循环等待休眠最长时间
        private const int RetryMaxTimes = 15;        //下载服务器配置文件重试次数
        private const string FileNameZWServerUpdateConfigXml = "ZwServerUpdateConfig.xml"; //远程更新服务器配置文件

        //自身的静态实例引用 基于Lazy类的线程安全懒汉式
        private static readonly Lazy<Service> lazyInstance = new Lazy<Service>(() => new Service());
        /// <summary>
        /// 自身的静态实例引用 基于Lazy类的线程安全懒汉式 局部静态变量
        /// </summary>
        public static Service Instance
        {
            get { return lazyInstance.Value; }
        }

        /// <summary>
        /// 检查状态
        /// </summary>
        public enum CheckState
        {
            HasUpdate = 1,
            NoUpdate = 2,
            InternetError = 3,
            ServerNotFound = 4,
            DownLoadError = 5
        }

        /// <summary>
        /// 下载状态
        /// </summary>
        public enum DownloadState
        {
            DownloadSucceed = 0,
            DownloadError = 1
        }


        /// <summary>
        /// 加载数据
        /// </summary>
        /// <returns></returns>
        private bool LoadData()
        {
            // 加载本地数据
            LocalConfig.Instance.LoadLocalConfig();

            // 加载修改配置数据
            SettingRegreditCfg.Instance.LoadSettingRegreditCfg();

            // Always true; failures show up only as exceptions from the loads. The first access to
            // SettingRegreditCfg.Instance already loads unless in restart mode, so the settings
            // may be read twice.
            return true;
        }

        /// <summary>
        /// 删除本地指定路径的文件
        /// </summary>
        /// <param name="filePath"></param>
        private void DeleteFile(string filePath)
        {
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }

        /// <summary>
        /// 获取字符串数组中的中间版本号
        /// </summary>
        /// <param name="arrVersion"></param>
        /// <returns></returns>
        private string GetMiddleVersion(string[] arrVersion)
        {
            // An empty array gives an empty string.
            if (arrVersion.Count() <= 0)
            {
                return string.Empty;
            }

            // This keeps the lowest version. VersionCompare is true when the kept value is
            // greater, and then the smaller candidate replaces it. For 1.2, 1.5, 1.1 the result is
            // 1.1.
            string MiddleVersion = arrVersion[0];
            foreach (string version in arrVersion)
            {
                if (MiddleVersion.VersionCompare(version))
                {
                    MiddleVersion = version;
                }
            }

            return MiddleVersion;
        }

        /// <summary>
        /// 检查更新
        /// </summary>
        /// <returns></returns>
        public CheckState CheckConnection()
        {
            // 加载服务器文件
            string sSouceUrl = LocalConfig.Instance.XmlSourceUrl;
            // The same destination path is used on every pass, and each downloaded copy is deleted
            // before the next decision.
            string sDestinationPath = LocalConfig.Instance.XmlDestinationPath;

            string strMiddleVersion = string.Empty;
            // Each pass checks connectivity, fetches and parses one server configuration file, and
            // either returns a state or switches sSouceUrl to the file named after the lowest base
            // version. The loop repeats only while the local version is not greater than that base
            // version.
            do
            {
                if (!Download.CheckInternetConnection())
                { 
                    return CheckState.InternetError; //没有网络
                }

                if (!Download.CheckServerConnection(sSouceUrl))
                {
                    return CheckState.ServerNotFound; //没有找到服务器
                }

                // Up to RetryMaxTimes attempts with 500 ms pauses between them, at most 14 pauses
                // or 7 seconds in all, before reporting ServerNotFound.
                for (int i = 0; i < RetryMaxTimes; i++) //循环获取远程服务器自动更新配置文件
                {
                    int iReadCount = 0;
                    bool bIsSucceeded = Download.DownloadShow(sSouceUrl, sDestinationPath, out iReadCount, null);
                    if (bIsSucceeded)
                    {
                        break;
                    }
                    else
                    {
                        if (i == RetryMaxTimes - 1)
                        {
                            return CheckState.ServerNotFound; //多次询问没有找到服务器
                        }
                        System.Threading.Thread.Sleep(500); //等待后重试
                    }
                }

                // Reads the static length recorded by the last download. An empty server file
                // means no update.
                if (Download.ContentLength == 0)
                {
                    return CheckState.NoUpdate;       //需要更新文件大小为0的话则无需更新
                }

                // Only product checks record the check time. CheckAutoUpdate later uses it to
                // schedule the next automatic run.
                if (String.IsNullOrEmpty(LocalConfig.Instance.PlugIn))  //不是插件的话设置当前的时间为上次检查更新的时间
                {
                    SettingRegreditCfg.Instance.SetLastCheckTime();
                }

                if (!UpdateConfig.Instance.LoadUpdateConfig(sDestinationPath))
                {
                    DeleteFile(sDestinationPath); //删除服务器更新文件
                    // Growing pause before reporting the failure, as described at WaitTime.
                    WaitTime = Math.Min(2 * WaitTime, MaxWaitTime); //循环读取时间
                    Thread.Sleep(WaitTime);
                    return CheckState.ServerNotFound; //没有找到服务器
                }

                DeleteFile(sDestinationPath); //删除服务器更新文件

                Download.ClearInternetCacheFile(FileNameZWServerUpdateConfigXml); //清除当前下载的服务器配置文件临时缓存
                // Takes the final entry in the dictionary's enumeration order as the newest
                // update.
                UpdateInfo updateInfo = UpdateConfig.Instance.UpdataInfoDictionary.LastOrDefault().Value; //获得服务器内最新的更新信息
                if (string.IsNullOrEmpty(updateInfo.SourceUrl)) //没有获取到服务器的更新信息
                {
                    return CheckState.NoUpdate;
                }

                if (!Download.CheckServerConnection(updateInfo.SourceUrl)) //服务器上的更新文件都没有的话
                {
                    return CheckState.ServerNotFound;  //没找到服务器
                }

                updateInfo.GetPackageSize(); //得到所有列表更新文件的总大小

                // Exact string comparison, so 1.2 and 1.2.0 count as different here even though
                // VersionCompare treats them as equal.
                if (updateInfo.Version == LocalConfig.Instance.Version) //通过读取的注册表版本和服务器的版本没有啥区别则不更新
                {
                    return CheckState.NoUpdate; //没有找到更新版本
                }

                // A plug-in qualifies when the server version is strictly greater. Any
                // installation qualifies when its exact version string is listed as a base version
                // of the package.
                if (
                    (!String.IsNullOrEmpty(LocalConfig.Instance.PlugIn) //有插件名（且服务器的更新版本＞插件的版本）或者(注册表读取出的版本号属于下载记录并替换为新版本）
                    && StringExtensions.VersionCompare(updateInfo.Version, LocalConfig.Instance.Version))
                    || updateInfo.BaseVersionArray.Contains(LocalConfig.Instance.Version))
                { 
                    ///解决不同平台的相同版本号问题带来的无法更新问题 比如版本号为1.2的x86如果有增量包的话可以对应到1.2.1.2的更新xven文件然后更新成功
                    return CheckState.HasUpdate; //找到了
                }

                //服务器没有对应基础版本号的更新文件做二次提交
                if (!string.IsNullOrEmpty(LocalConfig.Instance.PlugIn))
                {
                    //插件的版本号没有找到基础版本，无法获取到正确的完整包
                    return CheckState.DownLoadError;
                }

                //字符串数组按照最高版本比对算法获取中间版本号
                strMiddleVersion = GetMiddleVersion(updateInfo.BaseVersionArray);
                //版本号拼接 "1.2.0.1" 转换为 "12.0.1".
                if (strMiddleVersion.Contains("."))
                {
                    strMiddleVersion = strMiddleVersion.Replace(".", ""); //去除".",方便拼接
                }

                sSouceUrl = LocalConfig.Instance.XmlSourceUrl.Replace(".xml", strMiddleVersion + ".xml");    //文件名字符串替换

            } while (!StringExtensions.VersionCompare(LocalConfig.Instance.Version,       //本地版本不大于中间版本时继续
                    strMiddleVersion));

            // Reached when the local version is greater than the lowest base version the server
            // file listed.
            return CheckState.NoUpdate; //没有找到更新版本
        }

        /// <summary>
        /// 判断更新文件包是否已经下载
        /// </summary>
        /// <param name="callback"></param>
        /// <returns></returns>
        public bool HasMSPDownload(Download.Callback callback)
        {
            // Starts true and is ANDed with each package's flag, so an empty package list gives
            // true.
            bool bResult = true;
            foreach (var updataInfoDictionaryItem in UpdateConfig.Instance.UpdataInfoDictionary) //遍历
            {
                string foldPath = LocalConfig.Instance.GetSystemTempPath() + "\\" + updataInfoDictionaryItem.Value.Name;
                if (File.Exists(foldPath)) //更新文件存储目录检测有文件则再检查
                {

                    FileInfo fileInfo = new FileInfo(foldPath);
                    // A file of another size is deleted so that Update downloads it again from the
                    // start. The flag is only ever set to true here.
                    if (fileInfo.Length == updataInfoDictionaryItem.Value.PackageSize) //文件大小和原文件一样
                    {
                        updataInfoDictionaryItem.Value.IsDownloaded = true;   //改变下载变量的属性为真
                    }
                    else
                    {
                        File.Delete(foldPath);
                    }
                }
                bResult &= updataInfoDictionaryItem.Value.IsDownloaded;
            }
            return bResult;
        }

        /// <summary>
        /// 更新方法
        /// </summary>
        /// <param name="callback"></param>
        /// <returns></returns>
        public DownloadState Update(Download.Callback callback)
        {
            foreach (var updataInfoDictionaryItem in UpdateConfig.Instance.UpdataInfoDictionary) //遍历
            {
                int iReadCount = 0; //字节流
                //下载
                if (!updataInfoDictionaryItem.Value.IsDownloaded)   //下载状态的变量检查，没有下载的话才执行下载。
                {
                    // Stops at the first failed download, so the packages after it are not
                    // attempted.
                    if (!Download.DownloadShow(updataInfoDictionaryItem.Value.SourceUrl,
                        updataInfoDictionaryItem.Value.DestinationPath, out iReadCount, callback))
                    {
                        return DownloadState.DownloadError; //下载失败
                    }
                }
                else 
                {
                    iReadCount = updataInfoDictionaryItem.Value.PackageSize; //已经下载得话获取文件大小
                }
                // Packages already present count with their full size, so the total covers the
                // whole set. The counter is only added to, so it also carries whatever it held
                // before this call.
                UpdateConfig.Instance.PackageDownloaded += iReadCount; //总下载大小等于前一个文件的大小和此次下载文件大小总合
            }

            return DownloadState.DownloadSucceed; //下载成功
        }

        /// <summary>
        /// 检查是否满足自动更新条件
        /// </summary>
        /// <returns></returns>
        public bool CheckAutoUpdate()
        {
            int iDay = 1;
            SettingRegreditCfg settringConfig = SettingRegreditCfg.Instance;
            // Settings that were never loaded leave AutoState at 0, which also disables automatic
            // checks.
            if(settringConfig.AutoState == 0)
            {
                return false;  //某注册表的值为0则关闭自动更新
            }

            // 0 maps to 1 day, 1 to 7 and 2 to 30; any other stored value is treated as daily.
            switch ((SettingRegreditCfg.CheckFrequency)settringConfig.DayCheck)
            {
                case SettingRegreditCfg.CheckFrequency.AutoCheckDay:
                    iDay = 1;
                    break;

                case SettingRegreditCfg.CheckFrequency.AutoCheckWeek:
                    iDay = 7;
                    break;

                case SettingRegreditCfg.CheckFrequency.AutoCheckMonth:
                    iDay = 30;
                    break;

                default:
                    iDay = 1;
                    break;
            }

            // True once at least iDay calendar days have passed since the stored last-check date.
            // With weekly checks and a last check 5 days ago, 5 is less than 7, so the result is
            // false.
            return TimeSupport.IsOnTimeNow(
                iDay,
                settringConfig.LastCheckYear,
                settringConfig.LastCheckMonth,
                settringConfig.LastCheckDay);
        }

        /// <summary>
        /// 检查是否忽略需要升级的版本
        /// </summary>
        /// <returns></returns>
        public bool CheckIgnoreVersion()
        {
            if (String.IsNullOrEmpty(SettingRegreditCfg.Instance.IgnoreVersion))
            {
                return false;
            }

            // Substring match of the server version from UpdateConfig against the semicolon-joined
            // list that IgnoreUpdate builds.
            if (SettingRegreditCfg.Instance.IgnoreVersion.Contains(UpdateConfig.Instance.Version)) //如果注册表读取的版本号和服务器配置文件的最新版本数相同则认为更新过了已经是最新版本不用更新了
            {
                return true;
            }

            return false;
        }
    }
}
