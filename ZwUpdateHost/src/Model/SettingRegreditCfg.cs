/*
 * Holds the per-user online update settings: on/off, check frequency, last-check date, download
 * folder and skipped versions. They are kept as string values in the current user's registry,
 * under LocalConfig's product root key plus Settings\UserConfig\OnlineUpdate. Creating the
 * singleton reads LocalConfig.Instance first, so command-line parsing has already happened, and
 * the registry load is skipped in restart mode. The load must run before saving, ignoring or
 * clearing, because only it sets subKey, which those methods open. Serialize and Deserialize copy
 * the fields through a file beside LocalConfig's.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Runtime.Serialization;

namespace ZwUpdateHost.Model
{
    /// <summary>
    /// ZWCAD设置的注册表
    /// </summary>
    [Serializable]
    internal class SettingRegreditCfg
    {
        //默认下载路径目录名
        private const string defaultDownloadPath = "ZWCAD_Download\\";

        /// <summary>
        /// Used by Deserialize. It copies every data field and subKey, so a restored object saves
        /// back to the same registry key.
        /// </summary>
        public void CopyFrom(SettingRegreditCfg settingRegreditCfg)
        {
            this.autoState = settingRegreditCfg.autoState;
            this.dayCheck = settingRegreditCfg.dayCheck;
            this.lastCheckDay = settingRegreditCfg.lastCheckDay;
            this.lastCheckMonth = settingRegreditCfg.lastCheckMonth;
            this.lastCheckYear = settingRegreditCfg.lastCheckYear;
            this.downloadPath = settingRegreditCfg.downloadPath;
            this.ignoreVersion = settingRegreditCfg.ignoreVersion;
            this.subKey = settingRegreditCfg.subKey;
        }

        public enum CheckFrequency
        {
            /// <summary>
            /// Stored as the dayCheck value. Service.CheckAutoUpdate turns these into 1, 7 and 30
            /// days.
            /// </summary>
            AutoCheckDay = 0,    //每天自动检查
            AutoCheckWeek = 1,   //每周自动检查
            AutoCheckMonth = 2,  //每月自动检查
        }

        //自身的静态实例引用 基于Lazy类的线程安全懒汉式
        private static readonly Lazy<SettingRegreditCfg> lazyInstance = new Lazy<SettingRegreditCfg>(() => new SettingRegreditCfg());
        /// <summary>
        /// 自身的静态实例引用 基于Lazy类的线程安全懒汉式 局部静态变量
        /// </summary>
        public static SettingRegreditCfg Instance
        {
            get { return lazyInstance.Value; }
        }

        //构造函数
        private SettingRegreditCfg()
        {
            // Reading LocalConfig.Instance here constructs it if needed, so its command-line parse
            // runs before this check. In restart mode every field keeps its default and subKey
            // stays empty.
            if(!LocalConfig.Instance.IsRestart)
            {
                LoadSettingRegreditCfg();  //更新且不是重启状态才去加载注册表数据
            }
        }

        /// <summary>
        /// 子键值
        /// </summary>
        /// 
        private string subKey = String.Empty;

        /// <summary>
        /// 定义属性
        /// </summary>
        #region Get&Set属性

        public int AutoState
        {
            get
            {
                return autoState;
            }
        }

        public int DayCheck
        {
            get
            {
                return dayCheck;
            }
        }

        public int LastCheckYear
        {
            get
            {
                return lastCheckYear;
            }
        }

        public int LastCheckMonth
        {
            get { return lastCheckMonth; }
        }

        public int LastCheckDay
        {
            get { return lastCheckDay; }
        }

        /// <summary>
        /// 获取下载路径
        /// </summary>
        public string DownloadPath
        {
            get
            {
                return downloadPath;
            }
        }

        public string IgnoreVersion
        {
            get { return ignoreVersion; }
        }
        #endregion Get&Set属性

        /// <summary>
        /// 加载ZWCAD修改配置注册表
        /// 如果ZWCAD的未初始化或者基础注册表不存在或者修改配置不存在则自动创建默认值
        /// </summary>
        public void LoadSettingRegreditCfg()
        {
            // LocalConfig.LoadLocalConfig must have run to set the root key. If that key is
            // absent, nothing is loaded or created, leaving AutoState 0 and subKey empty.
            RegistryKey productKey = Registry.CurrentUser.OpenSubKey(LocalConfig.Instance.ProductRegistryRootKey);
            if(productKey == null)
            {
                return;
            }

            subKey = LocalConfig.Instance.ProductRegistryRootKey + "\\Settings\\UserConfig\\OnlineUpdate";
            RegistryKey key = Registry.CurrentUser.OpenSubKey(subKey);
            if (key == null)
            {
                //这里增加一个默认的检测方案
                key = Registry.CurrentUser.CreateSubKey(subKey);
                // CreateSubKey returns a writable key. Defaults are written as strings because the
                // reads below cast every value to string: automatic updates on, daily checks, no
                // skipped versions, a download folder under the user temp path and a fixed initial
                // last-check date.
                key.SetValue("autoState", "1");   //开启自动更新
                key.SetValue("dayCheck", "0");   //默认检测时间为每天
                key.SetValue("ignoreVersion", "");   //默认没有忽略的版本
                key.SetValue("downloadPath", Path.GetTempPath() + defaultDownloadPath);  //默认下载路径文件
                key.SetValue("lastCheckYear", "2023");
                key.SetValue("lastCheckMonth", "8");
                key.SetValue("lastCheckDay", "18");
            }

            // Each value must be a string value. A DWORD value makes the cast throw, and a missing
            // or non-numeric value read as a number makes int.Parse throw.
            ignoreVersion = (string)key.GetValue("ignoreVersion");
            downloadPath = (string)key.GetValue("downloadPath");
            autoState = int.Parse((string)key.GetValue("autoState"));
            dayCheck = int.Parse((string)key.GetValue("dayCheck"));
            lastCheckYear = int.Parse((string)key.GetValue("lastCheckYear"));
            lastCheckMonth = int.Parse((string)key.GetValue("lastCheckMonth"));
            lastCheckDay = int.Parse((string)key.GetValue("lastCheckDay"));

            key.Close();
        }


        /// <summary>
        /// 存储ZWCAD修改配置的注册表
        /// </summary>
        public void SaveSettingRegreditCfg()
        {
            // Does nothing until LoadSettingRegreditCfg has set subKey, or once the key has been
            // removed.
            if (string.IsNullOrEmpty(subKey))
            {
                return;
            }

            RegistryKey key = Registry.CurrentUser.OpenSubKey(subKey,true);
            if (key == null)
            {
                return;
            }

            // Only the switch, the frequency and the last-check date are written. ignoreVersion is
            // written by IgnoreUpdate and ClearIgnoreVersionRegreditCfg, and downloadPath is never
            // written back.
            key.SetValue("autoState", autoState.ToString());
            key.SetValue("dayCheck", dayCheck.ToString());
            key.SetValue("lastCheckYear", lastCheckYear.ToString());
            key.SetValue("lastCheckMonth", lastCheckMonth.ToString());
            key.SetValue("lastCheckDay", lastCheckDay.ToString());

            key.Close();
        }

        /// <summary>
        /// 设置检测频率并保存，修改自动升级选项界面后调用此方法
        /// </summary>
        public void SetCheckFrequency(int iAutoState, int iDayCheck)
        {
            // iAutoState 0 turns automatic checks off; iDayCheck is a CheckFrequency value.
            this.autoState = iAutoState;
            this.dayCheck = iDayCheck;

            SaveSettingRegreditCfg();
        }

        /// <summary>
        /// 设置最后一次检查升级的时间并保存
        /// </summary>
        public void SetLastCheckTime()
        {
            DateTime dt = DateTime.Now; //获取当前时间
            // Local time, the same clock that TimeSupport.IsOnTimeNow compares against.
            lastCheckYear = dt.Year;
            lastCheckMonth = dt.Month;
            lastCheckDay = dt.Day;

            SaveSettingRegreditCfg();
        }

        /// <summary>
        /// 如果选择了跳过则指定版本的路径到注册表
        /// </summary>
        public void IgnoreUpdate()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(subKey, true);
            if (key == null)
            {
                return;
            }
            // The list is re-read from the registry first, so values written elsewhere are kept. A
            // stored A with new version B becomes A;B. A version already contained as a substring
            // is not added again.
            ignoreVersion = (string)key.GetValue("ignoreVersion");
            if (string.IsNullOrEmpty(ignoreVersion)) //为空则将当前版本号放到注册表，由于不是插件所以版本号是Core的版本号
            {
                ignoreVersion = UpdateConfig.Instance.Version;
                key.SetValue("ignoreVersion", ignoreVersion);
            }
            else if (!ignoreVersion.Contains(UpdateConfig.Instance.Version))
            {
                ignoreVersion = ignoreVersion + ";" + UpdateConfig.Instance.Version;
                key.SetValue("ignoreVersion", ignoreVersion);
            }

            key.Close();
        }

        public void ClearIgnoreVersionRegreditCfg()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(subKey, true);
            if (key == null)
            {
                return;
            }
            // Tests the cached list rather than the registry, so a value present only in the
            // registry is left in place.
            if (string.IsNullOrEmpty(ignoreVersion))
            {
                return;
            }
            ignoreVersion = string.Empty;
            key.SetValue("ignoreVersion", ignoreVersion);

            key.Close();
        }
        /// <summary>
        /// 序列化存储
        /// </summary>
        public void Serialize()
        {
            string strSerializePath = LocalConfig.Instance.GetSystemTempPath() + "\\" + LocalConfig.Instance.ZWCADSerializeTemp + "\\";
            if (!Directory.Exists(strSerializePath))
            {
                Directory.CreateDirectory(strSerializePath);                     //判断序列化临时目录不存在则创建
            }
            // The file name is the full type name of SettingRegreditCfg, so it sits beside
            // LocalConfig's file in the same folder without clashing.
            string strSerializeFile = strSerializePath + this.ToString();        //存储的文件全路径
            DataContractSerializer formatter = new DataContractSerializer(typeof(SettingRegreditCfg));
            using (Stream ws = new FileStream(strSerializeFile, FileMode.Create))
            {
                formatter.WriteObject(ws, this);
            }
        }

        /// <summary>
        /// 反序列化读取
        /// </summary>
        public bool Deserialize()
        {
            string strSerializePath = LocalConfig.Instance.GetSystemTempPath() + "\\" + LocalConfig.Instance.ZWCADSerializeTemp + "\\";
            if (!Directory.Exists(strSerializePath))
            {
                // As with LocalConfig, only a missing folder returns false; a missing file throws
                // from FileMode.Open.
                return false;                           //判断序列化临时目录不存在则返回
            }
            string strSerializeFile = strSerializePath + this.ToString();           //存储的文件全路径
            DataContractSerializer formatter = new DataContractSerializer(typeof(SettingRegreditCfg));
            using (Stream ws = new FileStream(strSerializeFile, FileMode.Open))
            {
                SettingRegreditCfg settingRegreditCfg = (SettingRegreditCfg)formatter.ReadObject(ws);
                this.CopyFrom(settingRegreditCfg);
            }
            return true;
        }

        /// <summary>
        /// 批量定义值 从Reg文件中默认初始化的值
        /// </summary>
        #region 数据变量

        private int autoState;
        /// <summary>
        /// A CheckFrequency value: 0 daily, 1 weekly, 2 monthly.
        /// </summary>
        private int dayCheck;
        /// <summary>
        /// Together with month and day, the date of the last recorded check, which TimeSupport
        /// compares with today.
        /// </summary>
        private int lastCheckYear;      //年月日
        private int lastCheckMonth;
        private int lastCheckDay;
        private string downloadPath;                                    //下载暂存路径
        private string ignoreVersion;                                   //忽略版本

        #endregion 数据变量
    }
}
