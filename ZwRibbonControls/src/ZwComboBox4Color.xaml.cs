/*
 * Colour picker combo box over ComboBoxBase whose items are LayerMetaInfo objects. GetItemColor
 * finds an item by colour name and returns its layer colour. The button handler closes the
 * drop-down and raises DataUpdateEvent carrying a new, empty LayerMetaInfo.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Collections.Specialized;

using ZwRibbonBase;


namespace ZwRibbonControls
{
    // <summary>
    // ZwComboBox4Color.xaml 的交互逻辑

    // </summary>
    public partial class ZwComboBox4Color : ComboBoxBase
    {
        /// <summary>
        /// BtnName is a dependency property whose default value is null.
        /// </summary>
        static DependencyProperty BtnNameProperty = DependencyProperty.Register("BtnName",
            typeof(string), typeof(ZwComboBox4Color),
            new FrameworkPropertyMetadata(null));

        public string BtnName
        {
            get { return (string)this.GetValue(BtnNameProperty); }
            set { this.SetValue(BtnNameProperty, value); }
        }

        public ZwComboBox4Color()
        {
            this.InitializeComponent();
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
        }

        /// <summary>
        /// Matches ColorName without regard to case, and the first match wins: "red" finds an item
        /// named "Red". Returns white when nothing matches or the list is empty.
        /// </summary>
        public Color GetItemColor(string sName)//通过颜色名称获取颜色，未找到的时候返回白色
        {
            Color color = Colors.White;
            foreach (object item in this.Items)
            {
                LayerMetaInfo pLMI = item as LayerMetaInfo;//使用as操作符，因为基类和派生类的原因
                if (String.Compare(pLMI.ColorName, sName, true) == 0)
                {
                    color = pLMI.LayerColor;
                    break;
                }
            }
            return color;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The drop-down is closed before the event is raised, and the click is marked handled
            // so it stops routing.
            ZwWpfEventArgs eDataUpdate = new ZwWpfEventArgs(new LayerMetaInfo());
            this.IsDropDownOpen = false;
            this.RaiseEvent(EnumEvent.DataUpdateEvent, eDataUpdate);
            
            e.Handled = true;
        }

        /// <summary>
        /// Sets the image from the "ZWRC_COLORS" resource of the current assembly at size 16.
        /// </summary>
        private void imgColor_Loaded(object sender, RoutedEventArgs e)//在图片加载完成后加载的
        {
            ((Image)sender).Source = RibbonControlResUtil.GetImageSource("ZWRC_COLORS", EnumResourceType.InCurAsm, 16);
        }
    }
}
