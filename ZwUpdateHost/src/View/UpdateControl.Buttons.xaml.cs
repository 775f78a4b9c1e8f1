/*
 * Button side of the update control: Update checks free disk space in the system temp path against
 * UpdateConfig's package size before raising StartUpdate, and Ignore records the skip in
 * SettingRegreditCfg and closes the main window. The constructor sets button widths for some
 * languages and binds the control to its own UpdateControlViewModel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using ZwUpdateHost.Model;
using ZwUpdateHost.ViewModel;

namespace ZwUpdateHost.View
{
    /// <summary>
    ///     用户控件，提供开始更新与忽略更新操作
    /// </summary>
    public partial class UpdateControl
    {
        /// <summary>
        /// Public so that the host can fill in the version text and the ignore button visibility
        /// that the XAML binds to.
        /// </summary>
        public UpdateControlViewModel updateControlViewModel = new UpdateControlViewModel();
        /// <summary>
        /// Raised with a null argument only after the disk-space check passes; it is not raised
        /// when the check fails.
        /// </summary>
        public event Action<object> StartUpdate;
        public UpdateControl()
        {
            InitializeComponent();
            InitButtonWidth();
            DataContext = updateControlViewModel;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            //开始更新前对安装包进行大小以及磁盘空间的判定
            if (!ZwPreInstallValidator.VerifyDiskSpaceBeforeDownload(LocalConfig.Instance.GetSystemTempPath(), UpdateConfig.Instance.PackageSize))
            {
                // The localized message is a format string whose placeholder receives the drive
                // name of the temp path.
                string strText = string.Format(ZwUpdateResourceManager.GetLanguageResource("ID_Info_Insufficient_Disk_Space"), ZwPreInstallValidator.GetDriveName(LocalConfig.Instance.GetSystemTempPath()));
                CustomMessageBox customMessageBox = new CustomMessageBox();
                customMessageBox.ShowCustomMessageBox(Application.Current.MainWindow, strText);
            }
            else
            {
                if (StartUpdate != null)
                {
                    StartUpdate(null);
                }
            }
        }

        private void IgnoreUpdateButtonClick(object sender, RoutedEventArgs e)
        {
            // The ignore choice is stored before the main window closes.
            ZwUpdateHost.Model.SettingRegreditCfg.Instance.IgnoreUpdate();
            Application.Current.MainWindow.Close();
        }

        private void InitButtonWidth()
        {
            string Language = LocalConfig.Instance.Language;
            // With no language set, the widths from the XAML are kept.
            if (string.IsNullOrEmpty(Language))
            {
                return;
            }

            //宽度变化列表
            System.Collections.Generic.Dictionary<string, int> ButtonWidth = new System.Collections.Generic.Dictionary<string, int>();
            ButtonWidth.Add("cs-CZ", 195);
            ButtonWidth.Add("es-ES", 190);
            ButtonWidth.Add("fr-FR", 190);
            ButtonWidth.Add("pl-PL", 180);
            ButtonWidth.Add("tr-TR", 195);
            ButtonWidth.Add("pt-PT", 170);
            ButtonWidth.Add("it-IT", 195);

            // Only the listed cultures get a wider Ignore button; for example "pl-PL" sets it to
            // 180, and any other language keeps the XAML width.
            if (ButtonWidth.ContainsKey(Language))
            {
                IgnoreUpdateButton.Width = ButtonWidth[Language];
            }
            // French is the only language that also widens the Update button, to 240.
            if (Language.Equals("fr-FR"))
            {
                UpdateButton.Width = 240;
            }
        }
    }
}
