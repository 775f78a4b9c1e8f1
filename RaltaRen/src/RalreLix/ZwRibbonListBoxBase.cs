/*
 * Wraps a WPF ListBox, registered as a ListBox element, and forwards its selection state, so
 * callers can read or change the selection without reaching the WPF control.
 */
namespace RalreLix
{
    using System.Windows;
    using System.Windows.Controls;
    using ZwRibbonBase;

    /// <summary>
    /// ListBox自定义控件
    /// </summary>
    public class ZwRibbonListBoxBase : ZwCustomControlBase
    {
        #region 构造函数、属性

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="parentElm">父控件</param>
        /// <param name="frameworkElm">WPF控件</param>
        public ZwRibbonListBoxBase(string uid, IWPFElement parentElm, FrameworkElement frameworkElm)
            : base(uid, EnumControlType.ListBox, parentElm, frameworkElm)
        {

        }

        /// <summary>
        /// 对应的WPF控件
        /// </summary>
        public ListBox _ListBox
        {
            get
            {
                // Null when the wrapped element is not a ListBox; all three selection properties
                // use it unchecked and would then throw NullReferenceException.
                return this.FrameworkElm as ListBox;
            }
        }

        /// <summary>
        /// 获取或设置当前所选项的索引值
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                // Standard ListBox semantics apply: -1 means no selection, and setting -1 clears
                // it.
                return _ListBox.SelectedIndex;
            }
            set
            {
                _ListBox.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 获取或设置当前所选项的值
        /// </summary>
        public object SelectedValue
        {
            get
            {
                // SelectedValue comes from the selected item through SelectedValuePath, while
                // SelectedItem is the item object itself; when no path is set, both yield the same
                // object.
                return _ListBox.SelectedValue;
            }
            set
            {
                _ListBox.SelectedValue = value;
            }
        }

        /// <summary>
        /// 获取或设置当前所选项的对象
        /// </summary>
        public object SelectedItem
        {
            get
            {
                return _ListBox.SelectedItem;
            }
            set
            {
                _ListBox.SelectedItem = value;
            }
        }

        #endregion
    }
}
