/*
 * Font combo box over ComboBoxBase with a BtnName dependency property, fixed item size values, and
 * a button handler that raises DataUpdateEvent carrying a new, empty FontMetaInfo.
 */
using System.Windows;
using System.Windows.Controls;

using System.Collections.Specialized;

using ZwRibbonBase;

namespace ZwRibbonControls
{
    // <summary>
    // ZwComboBox4Font.xaml 的交互逻辑
    // </summary>
    public partial class ZwComboBox4Font : ComboBoxBase
    {
        private static DependencyProperty BtnNameProperty = DependencyProperty.Register("BtnName",
            typeof(string), typeof(ZwComboBox4Font), new FrameworkPropertyMetadata(null));

        public string BtnName
        {
            get { return (string)this.GetValue(BtnNameProperty); }
            set { this.SetValue(BtnNameProperty, value); }
        }

        /// <summary>
        /// Static, so every instance shares one width and height; ItemWidth and ItemHeight only
        /// read them.
        /// </summary>
        protected static int m_ItemWidth = 80;
        protected static int m_ItemHeight = 70;
        public int ItemWidth { get { return m_ItemWidth; } }
        public int ItemHeight { get { return m_ItemHeight; } }

        public ZwComboBox4Font()
        {
            this.InitializeComponent();
            // Caps the drop-down at 318 device-independent pixels.
            this.MaxDropDownHeight = 318;
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the colour combo box, this handler neither closes the drop-down nor marks the
            // click handled.
            ZwWpfEventArgs arg = new ZwWpfEventArgs(new FontMetaInfo());
            this.RaiseEvent(EnumEvent.DataUpdateEvent, arg);
        }
    }
}
