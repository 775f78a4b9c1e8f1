/*
 * Wraps a find-text user control, registered with the TextBoxControl element type, and gives typed
 * access to it along with the size, margin and tooltip members it inherits.
 */
using System.Windows;
using ZwRibbonBase;

namespace RalreLix
{
    /// <summary>
    /// FindTextControl自定义控件
    /// </summary>
    public class ZwRibbonFindTextControl : ZwCustomControlBase
    {
        #region 构造函数、属性

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="parentElm">父控件</param>
        /// <param name="frameworkElm">WPF控件</param>
        public ZwRibbonFindTextControl(string uid, IWPFElement parentElm, FrameworkElement frameworkElm)
            : base(uid, EnumControlType.TextBoxControl, parentElm, frameworkElm)
        {

        }

        /// <summary>
        /// 对应的WPF控件
        /// </summary>
        public ZwRibbonControls.ZwUCFindText _ZwUCFindText
        {
            get
            {
                // Null when the element passed to the constructor is not a ZwUCFindText, so
                // callers should test the result.
                return this.FrameworkElm as ZwRibbonControls.ZwUCFindText;
            }
        }
        #endregion
    }
}
