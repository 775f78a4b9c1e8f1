namespace RalreLix

{
    using System.Windows;
    using ZwRibbonBase;

    /// <summary>
    /// RibbonPanelBreak控件
    /// </summary>
    public class ZwRibbonPanelBreak : ZwWpfElement
    {
        #region 构造函数、属性

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="ctrlType">Ribbon树节点控件类型</param>
        /// <param name="parentElm">父控件</param>
        /// <param name="frameworkElm">WPF控件</param>
        public ZwRibbonPanelBreak(string uid, EnumControlType ctrlType, IWPFElement parentElm, FrameworkElement frameworkElm)
            : base(uid, ctrlType, parentElm, frameworkElm)
        {

        }
        #endregion
    }
}
