/*
 * Runs the update from download to install. StartUpdateEventHandler does the work on a worker
 * task: it downloads through Service, with DownloadCallback turning byte counts into Progress and
 * DownloadInfo for the bound view, and then calls StartInstall, or raises DownloadFailedEvent
 * instead. StartInstall runs across two processes. The first run saves its state through
 * SaveRestartState, starts this program again elevated with "mode restart" and exits. The
 * restarted run, which sees LocalConfig.IsRestart, runs the packages. Message boxes and shutdown
 * go through the application dispatcher because this code runs off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Windows;
using ZwUpdateHost.Model;

namespace ZwUpdateHost.View
{
    /// <summary>
    /// DownloadControl.xaml的ViewModel：下载更新包并安装
    /// </summary>
    public class DownloadControlViewModel : ZwUpdateHost.ViewModel.ViewModelBase
    {
        /// <summary>
        /// 下载失败
        /// </summary>
        public event Action<object> DownloadFailedEvent;

        private double progress = 0;
        /// <summary>
        /// 全部更新包的下载进度(0-100)
        /// </summary>
        public double Progress
        {
            get { return progress; }
            set { progress = value; NotifyPropertyChanged("Progress"); }
        }

        private string downloadInfo = string.Empty;
        /// <summary>
        /// 下载与安装的状态文字
        /// </summary>
        public string DownloadInfo
        {
            get { return downloadInfo; }
            set { downloadInfo = value; NotifyPropertyChanged("DownloadInfo"); }
        }

        /// <summary>
        /// UpdateControl开始更新：已完整下载的包不再下载，其余的包带进度下载，全部下载后安装
        /// </summary>
        public void StartUpdateEventHandler(object obj)
        {
            Task.Run(() =>
            {
                // Resets the count that DownloadCallback adds the current package's bytes to, so
                // progress starts again from zero.
                UpdateConfig.Instance.PackageDownloaded = 0;
                Service.Instance.HasMSPDownload(DownloadCallback);
                // Any state other than DownloadSucceed counts as failure. The failure event gets
                // the same argument the handler received.
                if (Service.Instance.Update(DownloadCallback) != Service.DownloadState.DownloadSucceed)
                {
                    DownloadFailedEvent?.Invoke(obj);
                    return;
                }
                StartInstall();
            });
        }

        private void DownloadCallback(long lPackageSize, long lDownloadProgress, float fSpeed, bool bDownloadState)
        {
            double dTotal = UpdateConfig.Instance.PackageSize;
            // Example: PackageSize 200 MiB, 100 MiB already counted and 50 MiB of the current
            // package give Progress 75 and "150 of 200" in MiB. A PackageSize of 0 gives a
            // non-finite Progress rather than an exception, because the division is on doubles.
            double dDownloaded = UpdateConfig.Instance.PackageDownloaded + lDownloadProgress;
            Progress = dDownloaded * 100 / dTotal;
            // The resource format receives the downloaded MiB, the total MiB and the speed as
            // arguments 0, 1 and 2.
            DownloadInfo = string.Format(ZwUpdateResourceManager.GetLanguageResource("ID_Info_Downloading"),
                dDownloaded / 1048576, dTotal / 1048576, fSpeed);
        }

        /// <summary>
        /// 安装：检查磁盘空间并关闭正在运行的程序；首次运行保存状态后以mode restart(管理员权限)重启本程序，
        /// 重启后从旧到新运行各更新包
        /// </summary>
        public void StartInstall()
        {
            LocalConfig localConfig = LocalConfig.Instance;
            UpdateConfig updateConfig = UpdateConfig.Instance;
            DownloadInfo = ZwUpdateResourceManager.GetLanguageResource("ID_Info_Installing");
            // Space is checked against the total size of all packages. On failure the install
            // stops and the window stays open.
            if (!ZwPreInstallValidator.VerifyDiskSpaceBeforeInstall(localConfig.InstallationDirectory, updateConfig.PackageSize))
            {
                ShowMessage(string.Format(ZwUpdateResourceManager.GetLanguageResource("ID_Info_Insufficient_Disk_Space"),
                    ZwPreInstallValidator.GetDriveName(localConfig.InstallationDirectory)));
                return;
            }

            List<int> processIdList;
            // Every running instance found must close its main window. The first one that does not
            // stops the install.
            if (ZwPreInstallValidator.CheckWhetherTheZALDELIXExists(out processIdList))
            {
                foreach (int iProcessId in processIdList)
                {
                    if (!ZwPreInstallValidator.CloseTheZALDELIXMainWindow(iProcessId))
                    {
                        ShowMessage(ZwUpdateResourceManager.GetLanguageResource("ID_Info_CloseProgram"));
                        return;
                    }
                }
            }

            if (!localConfig.IsRestart)
            {
                // Shell execution must be on for the runas verb to ask for elevation. The
                // arguments tell the new process where to resume.
                ProcessStartInfo restartInfo = new ProcessStartInfo(Assembly.GetExecutingAssembly().Location, SaveRestartState());
                restartInfo.Verb = "runas";
                restartInfo.UseShellExecute = true;
                Process.Start(restartInfo);
                // This process exits so that only the elevated copy installs.
                Shutdown();
                return;
            }

            // 链式更新时字典中先是最新的包，安装从最旧的包开始
            foreach (UpdateInfo updateInfo in updateConfig.UpdataInfoDictionary.Values.Reverse())
            {
                string sPackage = updateInfo.DestinationPath;
                // A .msp patch is applied through msiexec, with the path quoted. Any other package
                // is started directly.
                ProcessStartInfo installInfo = sPackage.EndsWith(".msp", StringComparison.OrdinalIgnoreCase)
                    ? new ProcessStartInfo("msiexec", "/update \"" + sPackage + "\"") : new ProcessStartInfo(sPackage);
                using (Process process = Process.Start(installInfo))
                {
                    // Packages run one after another. A failure stops the loop with the earlier
                    // packages already installed, and unlike success it does not shut the
                    // application down.
                    process.WaitForExit();
                    if (process.ExitCode != 0 && process.ExitCode != 3010) //3010:安装成功，需重启系统
                    {
                        ShowMessage(ZwUpdateResourceManager.GetLanguageResource("ID_Info_InstallFailed"));
                        return;
                    }
                }
            }
            ShowMessage(ZwUpdateResourceManager.GetLanguageResource("ID_Info_InstallSucceeded"));
            Shutdown();
        }

        /// <summary>
        /// 保存重启的程序安装所需的状态，返回重启的命令行参数
        /// </summary>
        internal static string SaveRestartState()
        {
            LocalConfig localConfig = LocalConfig.Instance;
            // Everything is saved before the restart, because the restarted process reads it back
            // from the saved state.
            localConfig.Serialize();
            // 插件没有产品的注册表设置(SettingRegreditCfg.Instance从注册表加载时出错)，保存未加载的设置供重启读取
            SettingRegreditCfg settings = string.IsNullOrEmpty(localConfig.PlugIn) ? SettingRegreditCfg.Instance
                : (SettingRegreditCfg)FormatterServices.GetUninitializedObject(typeof(SettingRegreditCfg));
            settings.Serialize();
            UpdateConfig.Instance.Serialize();
            // 插件名不在保存的状态中，随命令行传给重启的程序(在mode之前，否则plugIn将模式改为手动)
            return string.IsNullOrEmpty(localConfig.PlugIn) ? "mode restart" : "plugIn " + localConfig.PlugIn + " mode restart";
        }

        private void ShowMessage(string text)
        {
            // Invoke blocks the worker until the box is closed, so StartInstall does not go on,
            // for example to Shutdown, while the message is still showing.
            Application.Current.Dispatcher.Invoke(() => new CustomMessageBox().ShowCustomMessageBox(Application.Current.MainWindow, text));
        }

        private void Shutdown()
        {
            // Application.Shutdown has to run on the UI thread, so it is sent through the
            // dispatcher.
            Application.Current.Dispatcher.Invoke(() => Application.Current.Shutdown());
        }
    }
}
