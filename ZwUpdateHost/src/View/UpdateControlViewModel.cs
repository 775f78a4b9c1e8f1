/*
 * Bindable state for the update control: the new version number, its release notes, and whether
 * the ignore button is shown. Every setter stores the value and raises PropertyChanged with the
 * property's name, so WPF bindings refresh.
 */
using System.Windows;
using ZwUpdateHost.ViewModel;
using ZwUpdateHost.Model;

namespace ZwUpdateHost.View
{
    /// <summary>
    /// UpdateControl.xaml的ViewModel
    /// </summary>
    public class UpdateControlViewModel : ZwUpdateHost.ViewModel.ViewModelBase
    {
        private string versionNumber = string.Empty;
        /// <summary>
        /// 版本号
        /// </summary>
        public string VersionNumber
        {
            get { return versionNumber; }
            // The notification is raised on every set, even when the value is unchanged.
            set { versionNumber = value; NotifyPropertyChanged("VersionNumber"); }
        }

        private string versionInfo = string.Empty;

        /// <summary>
        /// 新版本内容
        /// </summary>
        public string VersionInfo
        {
            get { return versionInfo; }
            set { versionInfo = value; NotifyPropertyChanged("VersionInfo"); }
        }

        /// <summary>
        /// The ignore button is visible until the host hides it.
        /// </summary>
        private Visibility ignoreUpdateButtonVisibility = Visibility.Visible;

        /// <summary>
        /// 下次升级按钮可视性
        /// </summary>
        public Visibility IgnoreUpdateButtonVisibility
        {
            get { return ignoreUpdateButtonVisibility; }
            set { ignoreUpdateButtonVisibility = value; NotifyPropertyChanged("IgnoreUpdateButtonVisibility"); }
        }
    }
}
