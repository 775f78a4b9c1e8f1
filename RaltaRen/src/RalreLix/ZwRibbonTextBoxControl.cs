/*
 * Wraps a ZwTextBox, registered with the TextBoxControl element type, and gives typed access to
 * it; size, margin, tag and tooltip come from ZwCustomControlBase.
 */
namespace RalreLix
{
    using System.Windows;
    using ZwRibbonBase;

    /// <summary>
    /// TextBox自定义控件
    /// </summary>
    public class ZwRibbonTextBoxControl : ZwCustomControlBase
    {
        #region 构造函数、属性

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="parentElm">父控件</param>
        /// <param name="frameworkElm">WPF控件</param>
        public ZwRibbonTextBoxControl(string uid, IWPFElement parentElm, FrameworkElement frameworkElm)
            : base(uid, EnumControlType.TextBoxControl, parentElm, frameworkElm)
        {

        }

        /// <summary>
        /// 对应的WPF控件
        /// </summary>
        public ZwRibbonControls.ZwTextBox _ZwTextBox
        {
            get
            {
                // Null when the element passed to the constructor is not a ZwTextBox, so callers
                // must check the result before use.
                return this.FrameworkElm as ZwRibbonControls.ZwTextBox;
            }
        }

        #endregion
    }
}
