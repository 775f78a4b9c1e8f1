/*
 * Wraps a WPF FrameworkElement held by the ZwWpfElement base and exposes its size, margin,
 * tooltip, tag and any dependency property as pass-through members. Derived Ribbon wrappers use
 * these members to reach the underlying control. Each accessor reads or writes FrameworkElm
 * directly, so the wrapper keeps no state of its own and every change lands on the WPF element at
 * once.
 */
using System.Windows;
using ZwRibbonBase;

namespace RalreLix
{
    /// <summary>
    /// 自定义控件基类
    /// </summary>

    public class ZwCustomControlBase : ZwWpfElement
    {
        #region 构造函数、属性

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="ctrlType">Ribbon树节点控件类型</param>
        /// <param name="parentElm">父控件</param>
        /// <param name="frameworkElm">WPF控件</param>
        public ZwCustomControlBase(string uid, EnumControlType ctrlType, IWPFElement parentElm, FrameworkElement frameworkElm)
            : base(uid, ctrlType, parentElm, frameworkElm)
        {

        }

        /// <summary>
        /// 控件的宽
        /// </summary>
        public double Width
        {
            get
            {
                // Width, Height, Margin and Tag dereference FrameworkElm without a check, so they
                // need a non-null element to have been passed to the constructor.
                return this.FrameworkElm.Width;
            }

            set
            {
                this.FrameworkElm.Width = value;
            }
        }

        /// <summary>
        /// 控件的高
        /// </summary>
        public double Height
        {
            get
            {
                return this.FrameworkElm.Height;
            }

            set
            {
                this.FrameworkElm.Height = value;
            }
        }

        /// <summary>
        /// 控件四个角的距离
        /// </summary>
        public Thickness Margin
        {
            get
            {
                return this.FrameworkElm.Margin;
            }

            set
            {
                this.FrameworkElm.Margin = value;
            }
        }

        /// <summary>
        /// 提示浮动框，代替字符串型ToolTipDesc
        /// </summary>
        public object ToolTip
        {
            set
            {
                // ToolTip has no getter, and unlike the other members it does nothing when there
                // is no FrameworkElm.
                if (this.FrameworkElm != null)
                {
                    this.FrameworkElm.ToolTip = value;
                }

            }
        }

     
        /// <summary>
        /// 储存的任意对象
        /// </summary>
        public object Tag
        {
            get
            {
                return FrameworkElm.Tag;
            }

            set
            {
                FrameworkElm.Tag = value;
            }
        }

        /// <summary>
        /// 设置属性
        /// </summary>
        /// <param name="dp"></param>
        /// <param name="value"></param>
        public void SetValue(DependencyProperty dp, object value)
        {
            // The composite spinner controls use this to set the attached Grid.ColumnProperty on a
            // child; for example, SetValue(Grid.ColumnProperty, 1) places the element in the
            // second column of its Grid.
            FrameworkElm.SetValue(dp, value);
        }

        #endregion
    }
}
