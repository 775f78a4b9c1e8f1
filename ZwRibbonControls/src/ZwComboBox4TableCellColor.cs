/*
 * Combo box with a bindable button label, BtnName, registered with a null default. Its click
 * handler has an empty body and OnMessage only forwards to the base class, so every behaviour
 * beyond the label comes from ComboBoxBase and the XAML loaded in the constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZwRibbonControls
{
    using ZwRibbonBase;
    /// <summary>
    /// ZwComboBox4TableCellColor.xaml 的交互逻辑
    /// </summary>
    public partial class ZwComboBox4TableCellColor : ComboBoxBase
    {
        #region 参数

        /// <summary>
        /// 获取或设置按钮的名称。
        /// </summary>
        public string BtnName
        {
            get
            {
                return (string)GetValue(BtnNameProperty);
            }
            set { SetValue(BtnNameProperty, value); }
        }
        // Using a DependencyProperty as the backing store for BtnName.  This enables animation, styling, binding, etc...
        private static DependencyProperty BtnNameProperty =
           DependencyProperty.Register("BtnName", typeof(string)
           , typeof(ZwComboBox4TableCellColor)
           ,new FrameworkPropertyMetadata(null)
           );

        #endregion


        /// <summary>
        /// Clicks reach this handler but have no effect.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
           
        }

        public ZwComboBox4TableCellColor()
        {
            InitializeComponent();            
        }

        #region 消息

        public override void OnMessage(MsgType nId, object wParam, object lParam)
        {
            base.OnMessage(nId, wParam, lParam);           
        }
        #endregion
    }
}
