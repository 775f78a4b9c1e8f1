/*
 * Wraps a WPF ComboBox, registered as an element of type ComboBox, and forwards its selection
 * state. ZwRibbonExpandComboBox builds on it for specialised combo boxes.
 */
namespace RalreLix
{
    using System.Windows;
    using System.Windows.Controls;
    using ZwRibbonBase;

    /// <summary>
    /// ComboBox自定义控件
    /// </summary>
    public class ZwRibbonComboBoxBase : ZwCustomControlBase
    {
        #region 构造函数、属性

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="parentElm">父控件</param>
        /// <param name="frameworkElm">WPF控件</param>
        public ZwRibbonComboBoxBase(string uid, IWPFElement parentElm, FrameworkElement frameworkElm)
            : base(uid, EnumControlType.ComboBox, parentElm, frameworkElm)
        {

        }

        /// <summary>
        /// 对应的WPF控件
        /// </summary>
        public ComboBox _ComboBox
        {
            get
            {
                // Null when the element passed in is not a ComboBox; SelectedIndex and
                // SelectedValue then throw NullReferenceException.
                return this.FrameworkElm as ComboBox;
            }
        }

        /// <summary>
        /// 获取或设置当前所选项的索引值
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                // Follows WPF ComboBox rules: -1 means nothing is selected, and setting -1 clears
                // the selection.
                return _ComboBox.SelectedIndex;
            }
            set
            {
                _ComboBox.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 获取或设置当前所选项的值
        /// </summary>
        public object SelectedValue
        {
            get
            {
                // SelectedValue is resolved through the ComboBox's SelectedValuePath; when no path
                // is set, it is the selected item itself.
                return _ComboBox.SelectedValue;
            }
            set
            {
                _ComboBox.SelectedValue = value;
            }
        }

        #endregion
    }
}
