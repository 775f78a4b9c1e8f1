/*
 * Passes the view model's StartUpdate on as this control's StartUpdate event, so the main window
 * and the download view model can subscribe through the control. The view model is created here
 * and set as DataContext.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZwUpdateHost.View;

namespace ZwUpdateHost.View
{
    /// <summary>
    /// UpdateControl.xaml 的交互逻辑
    /// </summary>
    public partial class UpdateControl : UserControl
    {
        public event Action<object> StartUpdate;

        public UpdateControl()
        {
            InitializeComponent();

            UpdateControlViewModel viewModel = new UpdateControlViewModel();
            viewModel.StartUpdate -= Update_Click;
            viewModel.StartUpdate += Update_Click;
            this.DataContext = viewModel;

        }


        #region 事件处理
        private void Update_Click(object obj)
        {
            if (null != StartUpdate)
            {
                StartUpdate(obj);
            }
        }
        #endregion
    }
}
