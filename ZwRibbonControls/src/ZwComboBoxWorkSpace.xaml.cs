/*
 * Workspace combo box with three bindable button captions and click handlers that turn button
 * presses into messages through the base class's SendMessage. The workspace-settings button sends
 * MENU_ASSISTANT_WORKSPACE_SETTING with no extra argument. The CUI button sends MENU_ASSISTANT_CUI
 * with the string "CUI" attached. The caption properties hold only text for the buttons and take
 * no part in which message is sent.
 */
using System.Windows;
using System.Windows.Controls;

using ZwRibbonBase;

namespace ZwRibbonControls
{
    /// <summary>
    /// ZwComboBoxWorkSpace.xaml 的交互逻辑
    /// </summary>
    public partial class ZwComboBoxWorkSpace : ComboBoxBase
    {
        /// <summary>
        /// Each caption property here defaults to null, so a button shows no text until BtnSaveAs,
        /// BtnWSset or BtnCUI is assigned.
        /// </summary>
        private static DependencyProperty BtnSaveAsProperty = DependencyProperty.Register("BtnSaveAs", typeof(string), typeof(ZwComboBoxWorkSpace), new FrameworkPropertyMetadata(null));
        public string BtnSaveAs
        {
            get
            {
                return (string)GetValue(BtnSaveAsProperty);
            }
            set
            {
                SetValue(BtnSaveAsProperty, value);
            }
        }
        /// <summary>
        /// Caption for the workspace-settings button whose click is handled by BtnWSset_Click.
        /// </summary>
        private static DependencyProperty BtnWSsetProperty = DependencyProperty.Register("BtnWSset", typeof(string), typeof(ZwComboBoxWorkSpace), new FrameworkPropertyMetadata(null));
        public string BtnWSset
        {
            get
            {
                return (string)GetValue(BtnWSsetProperty);
            }
            set
            {
                SetValue(BtnWSsetProperty, value);
            }
        }
        /// <summary>
        /// Caption for the CUI button whose click is handled by BtnCUI_Click.
        /// </summary>
        private static DependencyProperty BtnCUIProperty = DependencyProperty.Register("BtnCUI", typeof(string), typeof(ZwComboBoxWorkSpace), new FrameworkPropertyMetadata(null));
        public string BtnCUI
        {
            get
            {
                return (string)GetValue(BtnCUIProperty);

            }
            set
            {
                SetValue(BtnCUIProperty, value);
            }
        }

        public ZwComboBoxWorkSpace()
        {
            InitializeComponent();
        }

        private void BtnSaveAs_Click(object sender, RoutedEventArgs e)
        {
        }

        private void BtnWSset_Click(object sender, RoutedEventArgs e)
        {
            // Uses the ComboBoxBase overload that takes only a message type, so no parameter
            // travels with this message.
            SendMessage(MsgType.MENU_ASSISTANT_WORKSPACE_SETTING);//打开工作空间设置
        }

        private void BtnCUI_Click(object sender, RoutedEventArgs e)//加载CUI文件
        {
            // The literal "CUI" is passed as the message's parameter; the receiver of
            // MENU_ASSISTANT_CUI decides what it means.
            SendMessage(MsgType.MENU_ASSISTANT_CUI, "CUI");
        }
    }
}
