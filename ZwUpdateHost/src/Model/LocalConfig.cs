/*
 * Builds the single process-wide description of what is being updated: product, language, year,
 * platform and version, the update mode, and where the update configuration file lives on the
 * server and on disk. Construction first parses the command line as key/value pairs. Unless the
 * restart mode was given, it then reads the local XML configuration, either for a named plug-in or
 * for the product itself. It also looks up the version and install folder in the machine registry,
 * then applies the optional product-version override. Other classes read the result through
 * Instance, and Serialize and Deserialize round-trip part of it through a file in the temp
 * download folder.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;

namespace ZwUpdateHost.Model
{
    /// <summary>
    /// Zwcad的安装位置获取
    /// </summary>
    [Serializable]
    internal class LocalConfig
    {
        #region 枚举
        /// <summary>
        /// 更新模式
        /// </summary>
        public enum ModeType
        {
            /// <summary>
            /// Default when no mode argument is given, or when its value matches none of the
            /// keywords that ParseCommandLineArgs tests.
            /// </summary>
            None,       //空
            Auto,       //自动更新
            Hand,       //手动更新
            Config,     //配置更新
            /// <summary>
            /// Restart is the only mode that also sets bIsRestart. That flag makes Init stop after
            /// the command line and makes SettingRegreditCfg skip its registry load.
            /// </summary>
            Restart     //安装完成后重启
        }

        /// <summary>
        /// 特殊操作类型
        /// </summary>
        public enum SpecialOperation
        {
            None,           //无
            /// <summary>
            /// Chosen either by the special argument or by one specific product name.
            /// ExecuteSpecialOperation then replaces the version with the registry ProductVersion
            /// value when that value is non-empty.
            /// </summary>
            ProductVersion  //获取注册表中的版本
        }

        /// <summary>
        /// 命令行参数类型
        /// </summary>
        private enum CommandLineArgsType
        {
            /// <summary>
            /// None also serves as the "no pending key" state in LoadCommandLine, so a value that
            /// follows no recognised key is ignored.
            /// </summary>
            None,
            ArgsCompany,
            ArgsProduct,
            ArgsLanguage,
            ArgsYear,
            ArgsPlatform,
            ArgsVersion,
            ArgsVernum,
            ArgsMode,
            ArgsPlugIn,
            ArgsSpecial
        }
        #endregion 枚举

        #region 配置
        //"SerializeTemp"序列化临时目录名
        public readonly string ZWCADSerializeTemp = "SerializeTemp";

        //"ZwUpdHost"自动更新程序名
        public readonly string UpdateExeName = "ZwUpdHost";

        //"ZWCAD"ZWCAD程序名
        public readonly string ZALDELIXExeName = "ZWCAD";

        //"ProductVersion"产品版本
        public readonly string ProductVersion = "ProductVersion";

        //ZWCad更新目录名
        private const string ZWCADDownloadPath = "ZWCAD_Download";

        //ZWCad的Visa插件安装目录名
        private const string ZWCADPlugInPath = "EVNOTEC\\ApplicationPlugins";

        //ZWCad特殊目录名 放在用户的Appdata目录下
        private const string ApplicationPluginsPath = "ApplicationPlugins";

        //自动更新文件的配置文件名
        private const string UpdateConfigName = "ZwUpdateConfig.xml";
        #endregion 配置

        //自身的静态实例引用 基于Lazy类的线程安全懒汉式
        private static readonly Lazy<LocalConfig> lazyInstance = new Lazy<LocalConfig>(() => new LocalConfig());
        /// <summary>
        /// 自身的静态实例引用 基于Lazy类的线程安全懒汉式 局部静态变量
        /// </summary>
        public static LocalConfig Instance
        {
            // Lazy<T> runs the private constructor on first access, and with it the whole
            // command-line, XML and registry load. An exception thrown there, for example by
            // XmlDocument.Load, comes out of this getter.
            get { return lazyInstance.Value; }
        }

        #region 变量
        /// <summary>
        /// Default company segment for every registry path built here, unless a company argument
        /// replaces it.
        /// </summary>
        private string company = "EVNOTEC";                              //公司名
        /// <summary>
        /// Default product segment. A product argument equal to one particular name also turns on
        /// SpecialOperation.ProductVersion.
        /// </summary>
        private string product = "ZWCAD";                               //产品名
        /// <summary>
        /// Language, year and platform have no defaults and are filled only from arguments. They
        /// become registry path segments, so an empty value gives an empty segment in those paths.
        /// </summary>
        private string language = string.Empty;                         //语言
        private string year = string.Empty;                             //年份
        private string platform = string.Empty;                         //平台
        /// <summary>
        /// Filled from the version argument. LoadLocalConfig reads it from the machine registry
        /// only if it is still empty after parsing, and the plug-in flow and
        /// ExecuteSpecialOperation may overwrite it.
        /// </summary>
        private string version = string.Empty;                          //版本
        /// <summary>
        /// Set only from the vernum argument, with its trailing underscore-separated platform
        /// removed.
        /// </summary>
        private string vernum = string.Empty;                           //完整版二位号
        /// <summary>
        /// Stays None unless a mode or plugIn argument is given.
        /// </summary>
        private ModeType eMode = ModeType.None;                         //更新模式

        /// <summary>
        /// Base URL to which the year and the configuration file name are appended to form
        /// xmlSourceUrl.
        /// </summary>
        private string sourceUrl = string.Empty;                        //更新文件统一名称
        private string xmlName = string.Empty;                          //自动更新配置文件名
        /// <summary>
        /// Either built by LoadLocalConfig from sourceUrl, year and xmlName, or taken verbatim from
        /// the plug-in's sourceUrl attribute by LoadPlugInConfig.
        /// </summary>
        private string xmlSourceUrl = string.Empty;                     //自动更新配置文件的服务器URL
        private string xmlDestinationPath = string.Empty;               //自动更新配置文件下载路径
        /// <summary>
        /// Path under HKEY_CURRENT_USER that SettingRegreditCfg opens. Only LoadLocalConfig sets
        /// it, and construction skips that method for plug-ins and for restart mode.
        /// </summary>
        private string productRegistryRootKey = string.Empty;           //产品注册表根键值
        private string installationDirectory = string.Empty;            //软件安装路径
        private SpecialOperation specialOperationFlag = SpecialOperation.None; //特殊操作标签
        private string plugIn = string.Empty;                           //插件名
        /// <summary>
        /// Per-user AppData folder of the plug-in bundle, set by LoadPlugInConfig.
        /// </summary>
        private string plugInPath = string.Empty;                       //插件路径
        /// <summary>
        /// Set only by the restart mode value. LoadCommandLine returns it so that Init stops after
        /// parsing.
        /// </summary>
        private bool bIsRestart = false;                                //是否重启更新主程序
        #endregion 变量

        #region Get&Set属性
        public string Company
        {
            get { return company; }
        }

        public string Product
        {
            get { return product; }
        }

        public string Language
        {
            get { return language; }
        }

        public string Year
        {
            get { return year; }
        }

        public string Platform
        {
            get { return platform; }
        }

        public string Version
        {
            get { return version; }
        }

        public string Vernum
        {
            get { return vernum; }
        }

        public ModeType Mode
        {
            get { return eMode; }
        }

        public string SourceUrl
        {
            get { return sourceUrl; }
        }

        public string XmlName
        {
            get { return xmlName; }
        }

        public string XmlSourceUrl
        {
            get { return xmlSourceUrl; }
        }

        public string XmlDestinationPath
        {
            get { return xmlDestinationPath; }
        }

        public string ProductRegistryRootKey
        {
            get { return productRegistryRootKey; }
        }

        public string InstallationDirectory
        {
            get { return installationDirectory; }
        }

        public SpecialOperation SpecialOperationFlag
        {
            get { return specialOperationFlag; }
        }

        public string PlugIn
        {
            get { return plugIn; }
        }

        public string PlugInPath
        {
            get { return plugInPath; }
        }

        /// <summary>
        /// 是否重启更新程序
        /// </summary>
        public bool IsRestart
        {
            get { return bIsRestart; }
        }

        #endregion Get&Set属性

        #region 内部函数

        /// <summary>
        /// 构造函数
        /// </summary>
        private LocalConfig()
        {
            // All loading happens here, so the first read of Instance has file, registry and disk
            // side effects, such as creating the temp download folder.
            Init();  //初始化，获取注册表值
        }

        /// <summary>
        /// Used by Deserialize to overwrite this instance with a stored one. Only identity, version
        /// and path fields are copied, so mode, plug-in name, plug-in path and the restart flag
        /// keep their current values.
        /// </summary>
        public void CopyFrom(LocalConfig localConfig)
        {
            this.company = localConfig.company;
            this.product = localConfig.product;
            this.language = localConfig.language;
            this.year = localConfig.year;
            this.platform = localConfig.platform;
            this.version = localConfig.version;
            this.vernum = localConfig.vernum;

            //特殊属性
            this.sourceUrl = localConfig.sourceUrl;
            this.xmlName = localConfig.xmlName;
            this.xmlSourceUrl = localConfig.xmlSourceUrl;
            this.xmlDestinationPath = localConfig.xmlDestinationPath;
            this.productRegistryRootKey = localConfig.productRegistryRootKey;
            this.installationDirectory = localConfig.installationDirectory;
            this.specialOperationFlag = localConfig.specialOperationFlag;
        }

        /// <summary>
        /// 解析命令行参数的类型
        /// </summary>
        /// <param name="args">命令行参数字符串</param>
        /// <returns>命令行参数类型</returns>
        private CommandLineArgsType ParseCommandLineArgType(string args)
        {
            // Each test is a case-sensitive substring match tried in this order, so the first
            // keyword found decides the type. An argument such as --company counts as a key, and
            // plugIn must keep its capital I.
            if (args.Contains("company"))
            {
                return CommandLineArgsType.ArgsCompany;  //args为company的情况
            }
            else if (args.Contains("product"))
            {
                return CommandLineArgsType.ArgsProduct;  //args为product的情况
            }
            else if (args.Contains("language"))
            {
                return CommandLineArgsType.ArgsLanguage;  //args为language的情况
            }
            else if (args.Contains("year"))
            {
                return CommandLineArgsType.ArgsYear;  //args为year的情况
            }
            else if (args.Contains("platform"))
            {
                return CommandLineArgsType.ArgsPlatform;  //args为platform的情况
            }
            else if (args.Contains("version"))
            {
                return CommandLineArgsType.ArgsVersion;  //args为version的情况
            }
            else if (args.Contains("vernum"))
            {
                return CommandLineArgsType.ArgsVernum;  //args为vernum的情况
            }
            else if (args.Contains("mode"))
            {
                return CommandLineArgsType.ArgsMode;  //args为mode的情况
            }
            else if (args.Contains("plugIn"))
            {
                return CommandLineArgsType.ArgsPlugIn;  //args为plugIn的情况
            }
            else if (args.Contains("special"))
            {
                return CommandLineArgsType.ArgsSpecial;  //args为special的情况
            }
            // LoadCommandLine treats any argument containing none of the keywords as a value.
            return CommandLineArgsType.None;
        }

        /// <summary>
        /// 解析命令行参数
        /// </summary>
        /// <param name="eArgsType">命令行参数类型</param>
        /// <param name="args">命令行参数字符串</param>
        private void ParseCommandLineArgs(CommandLineArgsType eArgsType, string args)
        {
            // None matches no case, so a value with no pending key is dropped.
            switch (eArgsType)
            {
                case CommandLineArgsType.ArgsCompany:    //公司名参数
                    company = args;
                    break;
                case CommandLineArgsType.ArgsProduct:    //产品名参数
                    product = args;
                    // Exact, case-sensitive comparison. For this product name,
                    // ExecuteSpecialOperation later takes the registry ProductVersion instead of
                    // the language version.
                    if (this.product.Equals("ZWCADM"))
                    {
                        specialOperationFlag = SpecialOperation.ProductVersion;
                    }
                    break;
                case CommandLineArgsType.ArgsLanguage:    //语言参数
                    language = args;
                    break;
                case CommandLineArgsType.ArgsYear:    //年份参数
                    year = args;
                    break;
                case CommandLineArgsType.ArgsPlatform:    //平台参数
                    platform = args;
                    break;
                case CommandLineArgsType.ArgsVersion:    //版本号参数
                    version = args;
                    break;
                case CommandLineArgsType.ArgsVernum:    //序列参数
                    // The last underscore-separated part becomes the platform and is stripped from
                    // the value. For example, 1.2_x86 gives platform x86 and vernum 1.2. With no
                    // underscore the whole value becomes the platform and vernum stays equal to
                    // it. Either way an earlier platform argument is overwritten.
                    string[] strArray = args.Split('_');
                    if (strArray.Length > 0)
                    {
                        platform = strArray[strArray.Length - 1];
                        vernum = args.Replace("_" + platform, "");
                    }
                    else
                    {
                        vernum = args;
                    }
                    break;
                case CommandLineArgsType.ArgsMode:    //模式参数
                    string mode = args;
                    // Substring tests in this order, so a value containing several keywords takes
                    // the first. An unrecognised value leaves the previous mode in place.
                    if (mode.Contains("auto"))
                    {
                        eMode = ModeType.Auto;
                    }
                    else if (mode.Contains("hand"))
                    {
                        eMode = ModeType.Hand;
                    }
                    else if (mode.Contains("config"))
                    {
                        eMode = ModeType.Config;
                    }
                    else if (mode.Contains("restart"))
                    {
                        eMode = ModeType.Restart;  //安装完成后重启更新主程序
                        this.bIsRestart = true;
                    }
                    break;
                case CommandLineArgsType.ArgsPlugIn:    //插件更新
                    plugIn = args;
                    // A mode argument that comes later on the command line still overrides this.
                    eMode = ModeType.Hand;  //强制为手动更新
                    break;
                case CommandLineArgsType.ArgsSpecial:    //特殊操作参数
                    string strSpecial = args;
                    // Substring and case-sensitive. Any other special value leaves the flag
                    // unchanged.
                    if (strSpecial.Contains("ProductVersion"))
                    {
                        specialOperationFlag = SpecialOperation.ProductVersion;
                    }
                    break;
            }
        }

        /// <summary>
        /// 初始化方法
        /// </summary>
        private void Init()
        {
            // LoadCommandLine returns true only for restart mode. In that case nothing beyond the
            // command line is loaded, and paths, registry keys and the installation directory keep
            // their defaults.
            if (!LoadCommandLine())  //加载命令行参数
            {
                // plugIn can only have been set by the parse just done, so the parse must come
                // first.
                if (!String.IsNullOrEmpty(plugIn))  //有插件名
                {
                    LoadPlugInConfig();  //走插件更新的流程
                }
                else
                {
                    LoadLocalConfig();   //正常情况的流程
                }
                // Runs after the version has been read, so its override wins over both the
                // command-line and the registry version.
                ExecuteSpecialOperation();  //执行后续操作
            }
        }

        /// <summary>
        /// 加载命令行各参数
        /// </summary>
        /// <returns>是否重启更新程序</returns>
        public bool LoadCommandLine()
        {
            // Element 0 is the program path, hence the loop starting at 1.
            string[] args = Environment.GetCommandLineArgs();    //得到命令行参数
            CommandLineArgsType eArgsType = CommandLineArgsType.None;
            if (args.Length > 1)
            {
                // Arguments are read as key/value pairs. A recognised key only records which field
                // the next argument fills, and a value is applied and then clears that record. For
                // example, product X year Y sets product to X and year to Y. Two keys in a row
                // keep only the second.
                for (int i = 1; i < args.Length; i++)
                {
                    CommandLineArgsType eTemp = ParseCommandLineArgType(args[i]);
                    if (eTemp != CommandLineArgsType.None)  //与命令行参数对上接下来的几个参数值都是args的值
                    {
                        eArgsType = eTemp;
                    }
                    else
                    {
                        ParseCommandLineArgs(eArgsType, args[i]);
                        eArgsType = CommandLineArgsType.None;
                    }
                }
            }
            // Calling this again re-parses the same arguments and reapplies them over the current
            // fields.
            return bIsRestart;
        }

        /// <summary>
        /// 获取程序自动更新配置文件ZwUpdateConfig.xml的全路径
        /// </summary>
        /// <returns></returns>
        public string GetZwUpdateConfigPath()
        {
            // Removing the executable's file name leaves its folder with the trailing separator,
            // and the config file name is appended. The removal only happens when the assembly
            // file is named UpdateExeName plus .exe.
            string strCurrentExePath = Assembly.GetExecutingAssembly().Location;   //获取当前目录下exe文件的全路径
            string strCurrentDirector = strCurrentExePath.Replace(UpdateExeName + ".exe", "");  //得到当前目录下的exe文件
            return (strCurrentDirector + UpdateConfigName);  //拼接出ZwUpdateConfig.xml的全路径
        }

        /// <summary>
        /// 加载本地配置
        /// </summary>
        public void LoadLocalConfig()
        {
            string configFilePath = GetZwUpdateConfigPath();
            XmlDocument doc = new XmlDocument();
            // Load throws if the file is missing or is not well-formed XML. The exception leaves
            // this method and, during construction, the Instance getter.
            doc.Load(configFilePath);                    //读取ZWUpdataConfig文件
            XmlNode rootNode = doc.DocumentElement;      //得到ZWUpdataConfig文件的文件头部分
            if (rootNode == null)
            {
                return;                                  //如果文件头部分读取错误直接返回
            }
            // Only direct children of the root are scanned, and the first LocalConfigs element
            // ends the search. A missing attribute leaves the earlier value untouched.
            foreach (XmlNode xn in rootNode.ChildNodes)  //循环读取第一个节点的所有子节点
            {
                if (xn == null)
                {
                    continue;
                }

                if (xn.Name == "LocalConfigs")           //读取本地配置的更新地址和配置文件名
                {
                    XmlAttribute attribute = xn.Attributes["sourceUrl"];
                    if (attribute != null)  //固定的url前缀
                    {
                        this.sourceUrl = attribute.Value;
                    }

                    attribute = xn.Attributes["xmlName"];
                    if (attribute != null)  //自动更新配置文件名
                    {
                        this.xmlName = attribute.Value;
                    }

                    break;
                }
            }

            // With sourceUrl S/, year Y and xmlName N.xml this gives S/Y/N.xml, so sourceUrl must
            // end with its own separator.
            this.xmlSourceUrl = this.sourceUrl + this.year + "/" + this.xmlName;  //拼接出自动更新配置文件的下载地址
            // GetSystemTempPath also creates the download folder if it is absent.
            string destinationDirectory = GetSystemTempPath();    //获取临时目录 - XXX\Temp\ZWCAD_Download
            this.xmlDestinationPath = destinationDirectory + "\\" + this.xmlName; //拼接出本地临时目录下载地址

            // Unlike GetLocalMachineRegreditCfgKey, this never inserts WOW6432Node.
            // SettingRegreditCfg opens it under HKEY_CURRENT_USER.
            this.productRegistryRootKey = "SOFTWARE\\" + company + "\\" + product + "\\" + year + "\\" + language;  //拼接出该产品16进制安装目录路径

            // A version given on the command line takes precedence over the registry. An absent
            // key yields an empty string, and an absent value yields null.
            if (String.IsNullOrEmpty(this.version))
            {
               this.version = LoadLocalMachineRegreditCfgLanguageVersion();  //读取版本号
            }

            // Read from the Location value under the year key plus the language subkey.
            this.installationDirectory = LoadInstallationDirectory();  //读取安装目录
        }

        /// <summary>
        /// 加载插件配置
        /// </summary>
        public void LoadPlugInConfig()
        {
            string configFilePath = GetZwUpdateConfigPath();
            XmlDocument doc = new XmlDocument();
            doc.Load(configFilePath);                    //读取ZWUpdataConfig文件
            XmlNode rootNode = doc.DocumentElement;      //得到ZWUpdataConfig文件的文件头部分
            if (rootNode == null)
            {
                return;                                  //如果文件头部分读取错误直接返回
            }
            foreach (XmlNode xn in rootNode.ChildNodes)  //循环读取第一个节点的所有子节点
            {
                if (xn == null)
                {
                    continue;
                }

                if (xn.Name == "PlugIn")        //读取PlugIn节点的值
                {

                    // Only the first PlugIn element is searched, for a child whose name equals the
                    // plug-in name exactly. If none matches, version and xmlSourceUrl keep their
                    // previous values.
                    foreach (XmlNode xn2 in xn.ChildNodes)   //循环读取PlugIn节点第二个所有子节点
                    {
                        if (xn2 == null)
                        {
                            continue;
                        }

                        if (xn2.Name == plugIn)     //对应插件名的值
                        {
                            XmlAttribute attribute = xn2.Attributes["version"];
                            if (attribute != null)  //对应插件名的版本
                            {
                                version = attribute.Value;
                            }

                            attribute = xn2.Attributes["sourceUrl"];
                            if (attribute != null)  //对应插件名的下载地址
                            {
                                // Here the attribute is the full download address of the plug-in's
                                // update file, not a base to combine with year and file name.
                                xmlSourceUrl = attribute.Value;
                            }

                            break;
                        }

                    }
                    break;
                }
            }

            // This flow sets neither the registry root key nor the installation directory, so both
            // keep their defaults.
            plugInPath = GetSystemAppdataPath();                  //插件安装目录的全路径
            string destinationDirectory = GetSystemTempPath();    //获取临时目录 - XXX\Temp\ZWCAD_Download
            // The plug-in name prefixes the file name, so plug-in P downloads to PUpdateConfig.xml
            // in the temp folder and different plug-ins do not share a file.
            xmlDestinationPath = destinationDirectory + "\\" + plugIn + "UpdateConfig.xml"; //插件自动更新配置文件下载地址
        }

        /// <summary>
        /// 获取local下的ZWCAD_Download目录
        /// </summary>
        /// <returns></returns>
        public string GetSystemTempPath()
        {
            // Path.GetTempPath returns a path that ends in a separator, so plain concatenation
            // works. The result has no trailing separator, which is why callers add one.
            string strDestinationDirectory = Path.GetTempPath() + ZWCADDownloadPath;  //获取系统临时目录
            if (!Directory.Exists(strDestinationDirectory))
            {
                Directory.CreateDirectory(strDestinationDirectory);                     //判断如果临时目录不存在则创建
            }
            return strDestinationDirectory;
        }

        /// <summary>
        /// 获取当前用户下ZWCAD_Appdata目录下的特殊插件文件夹路径
        /// </summary>
        /// <returns></returns>
        public string GetSystemAppdataPath()
        {
            string strDestinationDirectoryEVNOTEC = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);  //获取系统Appdata目录
            // For plug-in P this is the AppData folder, then the plug-in folder constant, then
            // P.bundle. Nothing is created or checked.
            string strDestinationDirectory = strDestinationDirectoryEVNOTEC + "\\" + ZWCADPlugInPath + "\\" + plugIn + ".bundle";

            return strDestinationDirectory;
        }

        /// <summary>
        /// 获取ZWCad安装目录下的特殊插件文件夹路径
        /// </summary>
        /// <returns></returns>
        public string GetZWCADApplicationPluginsPath()
        {
            // Based on the process's current working directory rather than the executable's
            // folder, so the result depends on where the process was started.
            string strDestinationDirectory = Environment.CurrentDirectory + "\\" + ApplicationPluginsPath + "\\"+ plugIn + ".bundle";

            return strDestinationDirectory;
        }

        /// <summary>
        /// 获取Local_Machine的注册表信息对象键值
        /// </summary>
        /// <returns></returns>
        private string GetLocalMachineRegreditCfgKey()
        {
            string subKey = "SOFTWARE\\" + company + "\\" + product + "\\" + year;
            // Any platform other than exactly x64, including an empty one, selects the path under
            // WOW6432Node.
            if (!platform.Equals("x64"))
            {
                subKey = "SOFTWARE\\WOW6432Node\\" + company + "\\" + product + "\\" + year;
            }

            return subKey;
        }

        /// <summary>
        /// 获取并返回Local_Machine的注册表
        /// </summary>
        /// <param name="subKey"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public string LoadLocalMachineRegreditCfg(string subKey, string name)
        {
            string registryValue = string.Empty;
            // Opened read-only. A missing key returns the empty string; a missing value returns
            // null from GetValue, and a non-string value makes the cast throw.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(subKey);
            if (key == null)
            {
                return registryValue;
            }
            registryValue = (string)key.GetValue(name);
            key.Close();
            return registryValue;
        }

        /// <summary>
        /// 读取特定语言版本的版本号
        /// </summary>
        /// <returns></returns>
        public string LoadLocalMachineRegreditCfgLanguageVersion()
        {
            string subKey = GetLocalMachineRegreditCfgKey();
            // With product P and language L, the value name is P.L.Version.
            string name = product + "." + language + ".Version";
            return LoadLocalMachineRegreditCfg(subKey, name);
        }

        /// <summary>
        /// 读取Core的版本号
        /// </summary>
        /// <returns></returns>
        public string LoadLocalMachineRegreditCfgCoreVersion()
        {
            string subKey = GetLocalMachineRegreditCfgKey();
            string name = "Core.Version";
            return LoadLocalMachineRegreditCfg(subKey, name);
        }

        /// <summary>
        /// 读取安装目录
        /// </summary>
        public string LoadInstallationDirectory()
        {
            // Same key as the ProductVersion lookup: the year key plus the language subkey, read
            // here for the Location value.
            string subKey = GetLocalMachineRegreditCfgKey() + "\\" + language;
            string name = "Location";
            return LoadLocalMachineRegreditCfg(subKey, name);
        }

        /// <summary>
        /// 读取产品版本号ProductVersion
        /// </summary>
        /// <returns></returns>
        public string LoadLocalMachineRegreditCfgProductVersion()
        {
            string subKey = GetLocalMachineRegreditCfgKey() + "\\" + language;
            string name = "ProductVersion";
            return LoadLocalMachineRegreditCfg(subKey, name);
        }

        /// <summary>
        /// 执行特殊的操作
        /// </summary>
        public void ExecuteSpecialOperation()
        {
            switch (SpecialOperationFlag)
            {
                case SpecialOperation.None:
                    {
                        // Do Nothing
                    }
                    break;
                case SpecialOperation.ProductVersion:    //ZWCADM的产品版本
                    {
                        string productVersion = LoadLocalMachineRegreditCfgProductVersion();
                        // An empty or missing registry value keeps the version found earlier.
                        if (!String.IsNullOrEmpty(productVersion))
                        {
                            version = productVersion;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 序列化存储
        /// </summary>
        public void Serialize()
        {
            // GetSystemTempPath creates the download folder, and the SerializeTemp subfolder is
            // created beneath it.
            string strSerializePath = GetSystemTempPath() + "\\" + ZWCADSerializeTemp + "\\";
            if (!Directory.Exists(strSerializePath))
            {
                Directory.CreateDirectory(strSerializePath);                     //判断序列化临时目录不存在则创建
            }
            // ToString is not overridden, so the file name is the full type name of LocalConfig.
            // Each call replaces the previous file.
            string strSerializeFile = strSerializePath + this.ToString();        //存储的文件全路径
            // DataContractSerializer handles a [Serializable] type by writing all of its instance
            // fields, including the readonly name fields.
            DataContractSerializer formatter = new DataContractSerializer(typeof(LocalConfig));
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
            string strSerializePath = GetSystemTempPath() + "\\" + ZWCADSerializeTemp + "\\";
            if (!Directory.Exists(strSerializePath))
            {
                // Only a missing folder gives false. A missing file inside an existing folder
                // makes FileMode.Open throw instead.
                return false;                   //判断序列化临时目录不存在则返回
            }
            string strSerializeFile = strSerializePath + this.ToString();           //存储的文件全路径
            DataContractSerializer formatter = new DataContractSerializer(typeof(LocalConfig));
            using (Stream ws = new FileStream(strSerializeFile, FileMode.Open))
            {
                // The stored fields are copied into this instance, which remains the singleton,
                // rather than replacing it.
                LocalConfig localConfig = (LocalConfig)formatter.ReadObject(ws);
                this.CopyFrom(localConfig);
            }
            return true;
        }
        #endregion 内部函数
    }
}
