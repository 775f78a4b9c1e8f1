/*
 * Runs the updater's one window. The constructor checks the shared LocalConfig, then either opens
 * the settings dialog (Config mode) or runs Init, which acts according to the mode. Three user
 * controls share the window and are switched by visibility. CheckingControl shows while the server
 * is queried, UpdateControl when an update is found, and DownloadControl once the user starts the
 * update or a restart install begins. UpdateControl's StartUpdate event is wired both to this
 * window and to the download view model, and download failures come back here to be shown in
 * CheckingControl. Named mutexes kept in fields stop a second update or config run from starting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ZwUpdateHost.View;
using ZwUpdateHost.Model;
using  System.Threading;
using System.Threading.Tasks;

namespace ZwUpdateHost
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Each mutex is created with initial ownership and kept in a field, so it stays referenced
        /// for as long as the window lives.
        /// </summary>
        Mutex updateMutex = null;
        Mutex configMutex = null;
        /// <summary>
        /// Counts ServerNotFound retries in CheckConnection. Values 0 to 10 each trigger one more
        /// query, and at 11 the error is shown, so one check plus 11 retries run in all. The
        /// counter is not reset, so a later Redetect that again finds no server shows the error
        /// after a single query.
        /// </summary>
        private int RedetectCount = 0;  //重新检测的次数，如果次数多了就提示用户无网络连接

        public MainWindow()
        {
            #region 第一步：加载配置文件
            // When InitWindow fails it has already called Close, and InitializeComponent may not
            // have run, so nothing below may touch the named controls.
            if (!InitWindow())
            {
                return;
            }
            #endregion

            
            #region 页面显示
            // Config mode only opens the settings dialog, guarded by the config mutex; every other
            // mode goes through Init.
            if (ZwUpdateHost.Model.LocalConfig.Instance.Mode == LocalConfig.ModeType.Config)
            {
                // If another run already holds the config mutex, this window closes; otherwise the
                // settings dialog runs modally, topmost and centred on the screen.
                if (!CheckConfigAlreadyExist())
                    base.Close();
                else
                {
                    SettingDialog settingDialog = new SettingDialog();
                    settingDialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    settingDialog.Topmost = true;
                    settingDialog.ShowDialog();
                }
            }
            else
            {
                Init();
            }
            #endregion
        }

        #region 初始化
        /// <summary>
        /// Loads the saved configuration files for a restart run, validates the parameters, applies
        /// the language and wires the control events. Returns false after closing the window, which
        /// tells the constructor to stop.
        /// </summary>
        private bool InitWindow()
        {
             LocalConfig localConfig = LocalConfig.Instance;
            //读取配置文件后,根据Restart判断使用哪个配置文件
            //如果当前程序是R升级程序,则使用_new_Cfg配置文件;反之则使用Cfg配置文件
            if (localConfig.IsRestart)
            {
                // Only a restart run deserializes the saved configuration files, and a failure in
                // any of them closes the window.
                if (!Deserialize())
                {
                    base.Close();
                    return false;
                }
            }
            //检测命令行参数是否符合要求
            if (!CheckCommandLineParam())
            {
                base.Close();
                return false;
            }

            // Runs before InitializeComponent, so the chosen language dictionary is already last
            // in the merged list when the XAML loads.
            Updatelanguage(localConfig.Language);
            InitializeComponent();

            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            // The window starts hidden; Init shows it only in Hand mode, in Restart mode, or in
            // Auto mode when an update is found.
            Visibility = Visibility.Hidden;

            // Removing each handler before adding it keeps it attached only once, even if this
            // code runs again.
            UpdateControl.StartUpdate -= StartUpdateEventHandler;
            UpdateControl.StartUpdate += StartUpdateEventHandler;

            // The cast requires DownloadControl's DataContext to be a DownloadControlViewModel;
            // any other type throws InvalidCastException here.
            DownloadControlViewModel downloadControlViewModel = (DownloadControlViewModel)DownloadControl.DataContext;
            UpdateControl.StartUpdate -= downloadControlViewModel.StartUpdateEventHandler;
            UpdateControl.StartUpdate += downloadControlViewModel.StartUpdateEventHandler;

            downloadControlViewModel.DownloadFailedEvent -= DownloadFailedEventHandler;
            downloadControlViewModel.DownloadFailedEvent += DownloadFailedEventHandler;
            // Redetect runs the server check on a pool thread, so the UI thread is not blocked;
            // CheckConnection sends its UI changes back through the Dispatcher.
            CheckingControl.RedetectEvent += () => Task.Run(() => CheckConnection());

            CheckingControl.Width = Width;

            return true;
        }

        /// <summary>
        /// With PlugIn set, Language, Platform and a mode other than None are enough. Otherwise
        /// Company, Product, Language, Year, Platform and Version must all be non-empty and a mode
        /// must be set. A null instance fails.
        /// </summary>
        private bool CheckCommandLineParam()
        {
            LocalConfig localConfig = LocalConfig.Instance;
            if (localConfig == null)
                return false;
            // PlugIn模式时,Language,Platform必要参数
            if (!string.IsNullOrEmpty(localConfig.PlugIn))
            {
                if (string.IsNullOrEmpty(localConfig.Language) || string.IsNullOrEmpty(localConfig.Platform)
                    || localConfig.Mode == LocalConfig.ModeType.None)
                    return false;
            }
            else
            {
                if (string.IsNullOrEmpty(localConfig.Company) || string.IsNullOrEmpty(localConfig.Product) || string.IsNullOrEmpty(localConfig.Language) ||
                    string.IsNullOrEmpty(localConfig.Year) || string.IsNullOrEmpty(localConfig.Platform) || string.IsNullOrEmpty(localConfig.Version)
                     || localConfig.Mode == LocalConfig.ModeType.None)
                    return false;
            }
            return true;
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// Raised through UpdateControl when the user starts the update. It only swaps the update
        /// panel for the download panel; the download view model gets the same event through its
        /// own subscription.
        /// </summary>
        private void StartUpdateEventHandler(object obj)
        {
            UpdateControl.Visibility = System.Windows.Visibility.Hidden;
            DownloadControl.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Raised by the download view model, possibly off the UI thread, so the panel swap runs
        /// through Dispatcher.Invoke. It reuses CheckingControl to show the DownLoadError message
        /// with the spinner hidden.
        /// </summary>
        private void DownloadFailedEventHandler(object obj)
        {
            this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Threading.ThreadStart(() =>
            {
                DownloadControl.Visibility = System.Windows.Visibility.Hidden;
                CheckingControl.Visibility = System.Windows.Visibility.Visible;
                CheckingControlViewModel vm = (CheckingControlViewModel)CheckingControl.DataContext;
                vm.SwitchcheckInfo(Model.Service.CheckState.DownLoadError);
                vm.CheckVisible = System.Windows.Visibility.Hidden;
                vm.CheckInfoVisible = System.Windows.Visibility.Visible;
            }));
        }
        #endregion

        /// <summary>
        /// Finds the merged dictionary whose source is "Resource/" + lang + ".xaml" (lang "en"
        /// gives "Resource/en.xaml") and moves it to the end. In WPF the last merged dictionary
        /// wins for duplicate keys. An unknown language leaves the order unchanged.
        /// </summary>
        private void Updatelanguage(string lang)
        {
            List<ResourceDictionary> dictionaryList = new List<ResourceDictionary>();
            foreach (ResourceDictionary dictionary in Application.Current.Resources.MergedDictionaries)
            {
                dictionaryList.Add(dictionary);
            }
            var requestedCulture = "Resource/" + lang + ".xaml";
            var resourceDictionary =
                dictionaryList.FirstOrDefault(d => d.Source.OriginalString.Equals(requestedCulture));
            if (resourceDictionary == null)
            {
                return;
            }

            Application.Current.Resources.MergedDictionaries.Remove(resourceDictionary);

            Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);
        }

        /// <summary>
        /// Takes the update mutex first. If another run holds it, Auto mode closes silently and the
        /// other modes show the "update running" message before closing.
        /// </summary>
        private void Init()
        {
            LocalConfig.ModeType mode = LocalConfig.Instance.Mode;
            if (!CheckUpdateAlreadyExist())
            {
                if (!(LocalConfig.ModeType.Auto == mode))
                {
                    string strMsg = ZwUpdateResourceManager.GetLanguageResource("ID_Info_UpdateRunning");
                    CustomMessageBox customMessageBox = new CustomMessageBox();
                    customMessageBox.ShowCustomMessageBox(Application.Current.MainWindow, strMsg);
                }
                base.Close();
                return;
            }

            
            // None closes at once. Auto stays open only if the auto-update check passes, the
            // version is not ignored, and CheckConnection reports HasUpdate. Hand shows the window
            // and checks on a pool thread. Restart goes straight to installing.
            switch (mode)
            {
                case LocalConfig.ModeType.None: //后台方式启动,检测更新
                    base.Close();
                    break;
                case LocalConfig.ModeType.Auto: //静默更新，直接关闭或下载安装
                    if (!Model.Service.Instance.CheckAutoUpdate()) //更新检测不成功
                    {
                        base.Close();
                        break;
                    }

                    // In Auto mode this runs on the UI thread, and Dispatcher.Invoke completes
                    // before it returns, so the panels are already set when the window is made
                    // visible.
                    Model.Service.CheckState Connect = CheckConnection();
                    if (Model.Service.Instance.CheckIgnoreVersion())  //静默更新-忽略版本
                    {
                        base.Close();
                        break;
                    }
                    if (!(Model.Service.CheckState.HasUpdate == Connect))
                    {
                        base.Close();
                        break;
                    }
                    Visibility = Visibility.Visible;
                    break;
                case LocalConfig.ModeType.Hand: //手动更新模式
                    Visibility = Visibility.Visible;
                    InitPlugInWindow();
                    Task.Run(()=> CheckConnection());
                    break;
                case LocalConfig.ModeType.Restart:  //安装重启
                    Restart();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows the download panel with settings hidden and runs StartInstall on a pool thread. If
        /// the DataContext is not a DownloadControlViewModel, the window is shown but no install
        /// starts.
        /// </summary>
        private void Restart()
        {
            CheckingControl.Visibility = Visibility.Hidden;
            DownloadControl.Visibility = Visibility.Visible;
            Setting.Visibility = Visibility.Hidden;
            Visibility = Visibility.Visible;
            DownloadControlViewModel downloadControlViewModel = DownloadControl.DataContext as DownloadControlViewModel;
            if (downloadControlViewModel == null)
            {
                return;
            }

            Task.Run(() =>
            {
                downloadControlViewModel.StartInstall();
            });
        }

        /// <summary>
        /// Queries Service on the calling thread (a pool thread for Hand and Redetect, the UI
        /// thread for Auto). It applies the result to the controls through the Dispatcher and
        /// returns the state, which Auto mode uses.
        /// </summary>
        private Service.CheckState CheckConnection()
        {
            Service.CheckState eUpdateState = Service.Instance.CheckConnection();

            this.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Threading.ThreadStart(() =>
            {
                switch (eUpdateState)
                {
                    case Service.CheckState.HasUpdate:
                        CheckingControl.Visibility = Visibility.Hidden;
                        UpdateControl.Visibility = Visibility.Visible;
                        UpdateControlViewModel vmUpdateControl = (UpdateControlViewModel)UpdateControl.DataContext;
                        string sNewVersion = ZwUpdateResourceManager.GetLanguageResource("ID_Label_FindNewVersion");
                        // The header is the localized "new version found" text followed by
                        // UpdateConfig's Version string.
                        vmUpdateControl.VersionNumber = sNewVersion + Model.UpdateConfig.Instance.Version;
                        int iCount = 0;
                        // Each entry's Content is reformatted: a leading '^' is dropped, existing
                        // CRLFs are removed, the remaining '^' become CRLF, and the literal text
                        // \U+2022 becomes a bullet. For example, "^A\r\n^B" becomes "A^B" after
                        // the first two steps and ends as "A\r\nB". A separator goes between
                        // entries but not after the last one.
                        foreach (var item in Model.UpdateConfig.Instance.UpdataInfoDictionary)
                        {
                            iCount++;
                            StringBuilder stringBuilder = new StringBuilder(item.Value.Content);
                            if (stringBuilder.Length != 0)
                            {
                                if (stringBuilder[0] == '^')
                                {
                                    stringBuilder.Remove(0, 1);
                                }
                                stringBuilder.Replace("\r\n", "");
                                stringBuilder.Replace("^", "\r\n");
                                stringBuilder.Replace(@"\U+2022", "•");
                            }
                            vmUpdateControl.VersionInfo += stringBuilder.ToString();
                            if(iCount < Model.UpdateConfig.Instance.UpdataInfoDictionary.Count)
                                vmUpdateControl.VersionInfo += "\n\n-------------------------------------------------------------------\n\n";
                        }
                        break;
                    case Service.CheckState.ServerNotFound:
                        // After the 11th retry the ServerNotFound message replaces the spinner
                        // instead of another attempt being queued.
                        if(RedetectCount > 10)
                        {
                            CheckingControlViewModel vm = (CheckingControlViewModel)CheckingControl.DataContext;
                            vm.SwitchcheckInfo(eUpdateState);
                            vm.CheckVisible = System.Windows.Visibility.Hidden;
                            vm.CheckInfoVisible = System.Windows.Visibility.Visible;
                            break;
                        }
                        ++RedetectCount;

                        // Each retry is a fresh query queued on a pool thread right away, with no
                        // delay between attempts.
                        Task.Run(() => CheckConnection());
                        break;
                    // These states show their message with the spinner hidden; CheckingControl's
                    // Redetect button switches both flags back.
                    case Service.CheckState.NoUpdate:
                    case Service.CheckState.InternetError:
                    case Service.CheckState.DownLoadError:
                    {
                        CheckingControlViewModel vm = (CheckingControlViewModel)CheckingControl.DataContext;
                        vm.SwitchcheckInfo(eUpdateState);
                        vm.CheckVisible = System.Windows.Visibility.Hidden;
                        vm.CheckInfoVisible = System.Windows.Visibility.Visible;
                        break;
                    }
                    default:
                        break;
                }
            }));

            return eUpdateState;
        }

        /// <summary>
        /// 反序列化所有的配置文件
        /// </summary>
        /// <returns></returns>
        private bool Deserialize()
        {
            // Loads in a fixed order (LocalConfig, SettingRegreditCfg, UpdateConfig) and stops at
            // the first failure, so later files are left unloaded.
            if (!LocalConfig.Instance.Deserialize())
            {
                return false;
            }

            if (!SettingRegreditCfg.Instance.Deserialize())
            {
                return false;
            }

            if(!UpdateConfig.Instance.Deserialize())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Restart runs skip the lock. Otherwise the mutex name is PlugIn + "_update" when a plugin
        /// is set (PlugIn "Abc" gives "Abc_update"), else Year + "_update". It returns false when
        /// that name already exists.
        /// </summary>
        private bool CheckUpdateAlreadyExist()
        {
            if (LocalConfig.Instance.IsRestart)
                return true;

            string name = string.Empty;
            bool createdNew;
            if (!string.IsNullOrEmpty(LocalConfig.Instance.PlugIn))
            {
                name = LocalConfig.Instance.PlugIn + "_update";
            }
            else
            {
                string year = LocalConfig.Instance.Year;
                name = year + "_update";
            }
         
            // createdNew is true when this call created the mutex. False means another process already
            // holds that name.
            updateMutex = new Mutex(true, name, out createdNew);
            if (!createdNew)
            {
                return createdNew;
            }
            return true;
        }

        /// <summary>
        /// The config lock is named Year + "_config" and fails when that name already exists,
        /// separately from the update lock.
        /// </summary>
        private bool CheckConfigAlreadyExist()
        {
            string year = LocalConfig.Instance.Year;
            string name = year + "_config";
            bool createdNew;
            configMutex = new Mutex(true, name, out createdNew);
            if (!createdNew)
            {
                return createdNew;
            }
            return true;
        }

        /// <summary>
        /// 如果是插件,设置界面以及忽略本次更新按钮消失
        /// </summary>
        private void InitPlugInWindow()
        {
            //这里的设置主窗体是以插件还是以产品是通过传入的插件名称参数是否为空来判断的
            if (string.IsNullOrEmpty(LocalConfig.Instance.PlugIn))
            {
                return;
            }
            // Plugin runs hide the settings button and the ignore-update button. The null check
            // covers a null DataContext, because casting null gives null.
            Setting.Visibility = Visibility.Hidden;
            UpdateControlViewModel viewModel = (UpdateControlViewModel)UpdateControl.DataContext;
            if (viewModel != null)
            {
                viewModel.IgnoreUpdateButtonVisibility = Visibility.Hidden;
            }
        }

        #region 按钮点击
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            base.Close();
        }

        /// <summary>
        ///打开设置对话框
        /// </summary>
        private void Setting_Click(object sender, RoutedEventArgs e)
        {
            // Called on every click, before the dialog is created.
            SettingRegreditCfg.Instance.LoadSettingRegreditCfg();
            SettingDialog setingDialog = new SettingDialog();
            setingDialog.Owner = this;
            setingDialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            setingDialog.ShowDialog();
        }

        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, hence the check; left-dragging on
            // the grid moves the window.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }
        #endregion 
    }
}
