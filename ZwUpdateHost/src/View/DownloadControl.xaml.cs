/*
 * Builds the download view and gives it a new DownloadControlViewModel as the data context for its
 * bindings.
 */
using System.Windows.Controls;

namespace ZwUpdateHost.View
{
    /// <summary>
    /// 用户控件，显示下载进度与安装状态
    /// </summary>
    public partial class DownloadControl : UserControl
    {
        public DownloadControl()
        {
            InitializeComponent();
            DataContext = new DownloadControlViewModel();
        }
    }
}
