/*
 * Settings window that loads the auto-update flag and the check frequency from
 * SettingRegreditCfg.Instance into a checkbox and three radio-style checks, and saves them back
 * only when Confirm is pressed with changed values. Close, Cancel and Confirm all go through
 * CloseSettingDialog, which shuts down the whole application in Config mode and otherwise closes
 * only this window.
 */
using System.Windows;
using System.Windows.Input;
using ZwUpdateHost.Model;

namespace ZwUpdateHost.View
{
    /// <summary>
    /// SettingDialog.xaml 的交互逻辑
    /// </summary>
    public partial class SettingDialog:Window
    {
        /// <summary>
        /// Values loaded in Init, kept so that ConfirmClick can tell whether anything changed; an
        /// auto-update value of 1 means enabled.
        /// </summary>
        private int m_iAutoUpdate = 0;
        private int m_iDayCheck = 0;

        public SettingDialog()
        {
            InitializeComponent();
            Init();
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            CloseSettingDialog();
        }

        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // WPF's DragMove only works while the left button is down, which is why the button
                // state is checked first.
                this.DragMove();
            }
        }

        private void Init()
        {
            SettingRegreditCfg settingConfig = SettingRegreditCfg.Instance;
            m_iAutoUpdate = settingConfig.AutoState;
            m_iDayCheck = settingConfig.DayCheck;
            checkBox.IsChecked = (m_iAutoUpdate == 1);

            // A stored value that matches none of the three frequencies leaves all three options
            // unchecked.
            switch ((SettingRegreditCfg.CheckFrequency)m_iDayCheck)
            {
                case SettingRegreditCfg.CheckFrequency.AutoCheckDay:
                    dayCheck.IsChecked = true;
                    break;
                case SettingRegreditCfg.CheckFrequency.AutoCheckWeek:
                    weekCheck.IsChecked = true;
                    break;
                case SettingRegreditCfg.CheckFrequency.AutoCheckMonth:
                    monthCheck.IsChecked = true;
                    break;
            }
        }

        private void ConfirmClick(object sender, RoutedEventArgs e)
        {
            // If no option is checked, 0 is saved as the frequency.
            int iDayCheck = 0;
            if (dayCheck.IsChecked == true)
            {
                iDayCheck = (int)SettingRegreditCfg.CheckFrequency.AutoCheckDay;
            }
            else if (weekCheck.IsChecked == true)
            {
                iDayCheck = (int)SettingRegreditCfg.CheckFrequency.AutoCheckWeek;
            }
            else if (monthCheck.IsChecked == true)
            {
                iDayCheck = (int)SettingRegreditCfg.CheckFrequency.AutoCheckMonth;
            }

            int iAutoUpdate = checkBox.IsChecked == true ? 1 : 0;
            // The registry-backed setting is written only on a change, so confirming unchanged
            // values writes nothing.
            if (iAutoUpdate != m_iAutoUpdate || iDayCheck != m_iDayCheck)
            {
                SettingRegreditCfg.Instance.SetCheckFrequency(iAutoUpdate, iDayCheck);
            }
            CloseSettingDialog();
        }

        private void CancelClick(object sender, RoutedEventArgs e)
        {
            CloseSettingDialog();
        }

        private void CloseSettingDialog()
        {
            // In Config mode this window is the whole application, so closing it ends the process.
            if (LocalConfig.Instance.Mode == LocalConfig.ModeType.Config)
            {
                Application.Current.Shutdown();
            }
            else
            {
                base.Close();
            }
        }

    }
}
