/*
 * Combo box carrying two buttons whose labels and enabled states are set through four dependency
 * properties, with the labels defaulting to null and the states to true. Each click handler wraps
 * a newly built FontMetaInfo in a ZwWpfEventArgs and raises it through the base class's
 * RaiseEvent, the first as DataUpdateEvent and the second as DataManageEvent. A listener therefore
 * tells the two buttons apart by event kind rather than by payload. The OnItemsChanged override
 * only forwards to the base class.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZwRibbonControls
{
    using ZwRibbonBase;
    /// <summary>
    /// ZwComboBox4PointCloudExCropState.xaml 的交互逻辑
    /// </summary>
    public partial class ZwComboBox4PointCloudExCropState : ComboBoxBase
    {
        #region 参数

        /// <summary>
        /// 获取或设置按钮1的名称。
        /// </summary>
        public string PointCloudCropStateBtnName1
        {
            get
            {
                return (string)GetValue(BtnNameProperty);
            }
            set { SetValue(BtnNameProperty, value); }
        }
        // Using a DependencyProperty as the backing store for PointCloudCropStateBtnName1.  This enables animation, styling, binding, etc...
        private static DependencyProperty BtnNameProperty =
           DependencyProperty.Register("PointCloudCropStateBtnName1", typeof(string)
           , typeof(ZwComboBox4PointCloudExCropState)
           ,new FrameworkPropertyMetadata(null)
           );


        /// <summary>
        /// 获取或设置按钮2的名称。
        /// </summary>
        public string PointCloudCropStateBtnName2
        {
            get
            {
                return (string)GetValue(BtnNameProperty2);
            }
            set { SetValue(BtnNameProperty2, value); }
        }
        // Using a DependencyProperty as the backing store for PointCloudCropStateBtnName2.  This enables animation, styling, binding, etc...
        private static DependencyProperty BtnNameProperty2 =
           DependencyProperty.Register("PointCloudCropStateBtnName2", typeof(string)
           , typeof(ZwComboBox4PointCloudExCropState)
           ,new FrameworkPropertyMetadata(null)
           );


        public bool Btn1IsEnabled
        {
            get
            {
                return (bool)GetValue(Btn1IsEnabledProperty);
            }
            set
            {
                SetValue(Btn1IsEnabledProperty, value);
            }
        }

        /// <summary>
        /// Registered under the name Btn1IsEnabled, which is the name that XAML and bindings must
        /// use; the metadata default is true.
        /// </summary>
        private static DependencyProperty Btn1IsEnabledProperty =
            DependencyProperty.Register("Btn1IsEnabled", typeof(bool)
            , typeof(ZwComboBox4PointCloudExCropState)
            , new FrameworkPropertyMetadata(true));


        public bool Btn2IsEnabled
        {
            get
            {
                return (bool)GetValue(Btn2IsEnabledProperty);
            }
            set
            {
                SetValue(Btn2IsEnabledProperty, value);
            }
        }

        /// <summary>
        /// Same shape as the first flag, registered as Btn2IsEnabled with a default of true.
        /// </summary>
        private static DependencyProperty Btn2IsEnabledProperty =
            DependencyProperty.Register("Btn2IsEnabled", typeof(bool)
            , typeof(ZwComboBox4PointCloudExCropState)
            , new FrameworkPropertyMetadata(true));

        #endregion



        public ZwComboBox4PointCloudExCropState()
        {
            InitializeComponent();           
        }

        protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {          
            #region 抛出按钮被点击的事件交给主集合处理
            // The FontMetaInfo is newly constructed, so the event reports the click and carries no
            // state read from this control.
            ZwWpfEventArgs ofontMateinfo = new ZwWpfEventArgs(new FontMetaInfo());
            RaiseEvent(EnumEvent.DataUpdateEvent, ofontMateinfo);
            #endregion
        }

        private void Button_Click2(object sender, RoutedEventArgs e)
        {           
            #region 抛出按钮被点击的事件交给主集合处理
            ZwWpfEventArgs ofontMateinfo = new ZwWpfEventArgs(new FontMetaInfo());
            // Same payload as the first button; only the event kind differs.
            RaiseEvent(EnumEvent.DataManageEvent, ofontMateinfo);
            #endregion
        }
      
    }
}
