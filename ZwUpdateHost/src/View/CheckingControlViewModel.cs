/*
 * Holds the state of the update-check screen. At first the checking animation is Visible, the
 * result text is Hidden and the text is empty. Each setter raises a change notification with its
 * property's name, so the bound view follows. SwitchcheckInfo replaces the text with the language
 * resource that belongs to a check state.
 */
using System.Windows;
using ZwUpdateHost.Model;

namespace ZwUpdateHost.View
{
    /// <summary>
    /// CheckingControl.xaml的ViewModel
    /// </summary>
    public class CheckingControlViewModel : ZwUpdateHost.ViewModel.ViewModelBase
    {
        private string checkInfo = string.Empty;
        /// <summary>
        /// 检测结果
        /// </summary>
        public string CheckInfo
        {
            get { return checkInfo; }
            // The name passed must match the property name exactly, or bound views will not
            // refresh.
            set { checkInfo = value; NotifyPropertyChanged("CheckInfo"); }
        }

        private Visibility checkVisible = Visibility.Visible;
        /// <summary>
        /// 检测动画可视性
        /// </summary>
        public Visibility CheckVisible
        {
            get { return checkVisible; }
            set { checkVisible = value; NotifyPropertyChanged("CheckVisible"); }
        }

        private Visibility checkInfoVisible = Visibility.Hidden;
        /// <summary>
        /// 检测结果可视性
        /// </summary>
        public Visibility CheckInfoVisible
        {
            get { return checkInfoVisible; }
            set { checkInfoVisible = value; NotifyPropertyChanged("CheckInfoVisible"); }
        }

        /// <summary>
        /// 按检测状态切换检测结果的文字，如NoUpdate读取ID_Info_NoUpdate
        /// </summary>
        public void SwitchcheckInfo(Service.CheckState eState)
        {
            CheckInfo = ZwUpdateResourceManager.GetLanguageResource("ID_Info_" + eState);
        }
    }
}
