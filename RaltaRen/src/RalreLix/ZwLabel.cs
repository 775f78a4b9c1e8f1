/*
 * Registers a label control as an element of type Label and gives typed access to the control it
 * wraps.
 */
namespace RalreLix
{
    using System.Windows;
    using ZwRibbonBase;

    /// <summary>
    /// Label控件
    /// </summary>
    public class ZwLabel : ZwCustomControlBase
    {
        #region 构造函数、属性

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="parentElm">父控件</param>
        /// <param name="frameworkElm">WPF控件</param>
        public ZwLabel(string uid, IWPFElement parentElm, FrameworkElement frameworkElm)
            : base(uid, EnumControlType.Label, parentElm, frameworkElm)
        {

        }

        /// <summary>
        /// 对应的WPF控件
        /// </summary>
        public ZwRibbonControls.ZwLabelControl _ZwLabelControl
        {
            get
            {
                // The constructor accepts any FrameworkElement, so this cast yields null unless
                // the element is a ZwLabelControl; callers must check the result before using it.
                return this.FrameworkElm as ZwRibbonControls.ZwLabelControl;
            }
        }

        #endregion
    }

}
