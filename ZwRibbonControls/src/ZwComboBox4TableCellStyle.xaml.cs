/*
 * Combo box exposing two bindable button captions; each button click raises a different event kind
 * through the base class's RaiseEvent, both carrying new ZwWpfEventArgs built around a newly
 * constructed FontMetaInfo.
 */
using System.Windows;
using System.Windows.Controls;
using ZwRibbonBase;

namespace ZwRibbonControls
{
    /// <summary>
    /// ZwComboBox4TableCellStyle.xaml 的交互逻辑
    /// </summary>
    public partial class ZwComboBox4TableCellStyle : ComboBoxBase
    {
        /// <summary>
        /// Registered with a null default, so BtnName reads null until a binding or caller assigns
        /// it.
        /// </summary>
        private static DependencyProperty BtnNameProperty = DependencyProperty.Register("BtnName", typeof(string), typeof(ZwComboBox4TableCellStyle), new FrameworkPropertyMetadata(null));
        public string BtnName
        {
            get
            {
                return (string)GetValue(BtnNameProperty);
            }
            set
            {
                SetValue(BtnNameProperty, value);
            }
        }
        /// <summary>
        /// Backs the BtnName2 property, the second button's text.
        /// </summary>
        private static DependencyProperty BtnNameProperty2 = DependencyProperty.Register("BtnName2", typeof(string), typeof(ZwComboBox4TableCellStyle), new FrameworkPropertyMetadata(null));
        public string BtnName2
        {
            get
            {
                return (string)GetValue(BtnNameProperty2);
            }
            set
            {
                SetValue(BtnNameProperty2, value);
            }
        }
        public ZwComboBox4TableCellStyle()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only forwards to the base, so item changes behave exactly as in ComboBoxBase.
        /// </summary>
        protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ZwWpfEventArgs args = new ZwWpfEventArgs(new FontMetaInfo());
            // DataUpdateEvent is what separates this button from the second one; both send args of
            // the same shape.
            RaiseEvent(EnumEvent.DataUpdateEvent, args);
        }
        private void Button_Click2(object sender, RoutedEventArgs e)
        {
            ZwWpfEventArgs args = new ZwWpfEventArgs(new FontMetaInfo());
            // Listeners can tell this click from Button_Click only by the DataManageEvent kind,
            // since the payload is built the same way.
            RaiseEvent(EnumEvent.DataManageEvent, args);
        }

    }
}
