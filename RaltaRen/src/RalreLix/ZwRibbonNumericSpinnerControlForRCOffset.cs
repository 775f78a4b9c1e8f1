/*
 * Wraps a numeric spinner without a surrounding grid. The constructor creates a single
 * ZwRibbonNumSpinnerCtrlBase around the caller's control, parented to the same parent as this
 * element, and every property forwards to it. Width, Height, Margin, the value, the range,
 * precision and the tooltip are all read from or written to that wrapper, so this element and the
 * wrapper share one WPF control and one set of settings.
 * ZwRibbonNumericSpinnerControlForMtextColumn derives from this class and replaces the wrapper
 * with its own.
 */
namespace RalreLix

{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using ZwRibbonBase;

    /// <summary>
    /// RC中，偏移量的数字调节器
    /// </summary>
    public class ZwRibbonNumericSpinnerControlForRCOffset : ZwWpfElement
    {
        #region 构造函数、属性

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="parentElm">父控件</param>
        /// <param name="frameworkElm">WPF控件</param>
        public ZwRibbonNumericSpinnerControlForRCOffset(string uid, IWPFElement parentElm, FrameworkElement frameworkElm)
            : base(uid, EnumControlType.TextBoxControl, parentElm, frameworkElm)
        {

            //控件
            mSpinnerCtrlBase = new ZwRibbonNumSpinnerCtrlBase(Guid.NewGuid().ToString(), parentElm, frameworkElm);
            // Grid.ColumnProperty is an attached property, so column index 1 takes effect only
            // when the control sits inside a Grid; it matches the spinner column the derived class
            // uses.
            mSpinnerCtrlBase.SetValue(Grid.ColumnProperty, 1);
        }

        /// <summary>
        /// 控件的宽
        /// </summary>
        public double Width
        {
            get
            {
                // Reads and writes go to whichever wrapper mSpinnerCtrlBase holds at the time; in
                // the derived class, that is the grid-parented wrapper created after this
                // constructor.
                return mSpinnerCtrlBase.Width;
            }

            set
            {
                mSpinnerCtrlBase.Width = value;
            }
        }

        /// <summary>
        /// 控件的高
        /// </summary>
        public double Height
        {
            get
            {
                return mSpinnerCtrlBase.Height;
            }

            set
            {
                mSpinnerCtrlBase.Height = value;
            }
        }

        /// <summary>
        /// 控件四个角的距离
        /// </summary>
        public Thickness Margin
        {
            get
            {
                return mSpinnerCtrlBase.Margin;
            }

            set
            {
                mSpinnerCtrlBase.Margin = value;
            }
        }

        /// <summary>
        /// 获取或设置范围值
        /// </summary>
        public double Value
        {
            get
            {
                // Value, Minimum, Maximum and Precision are passed to the spinner wrapper
                // unchanged, with no range checks here.
                return mSpinnerCtrlBase.Value;
            }

            set
            {
                mSpinnerCtrlBase.Value = value;
            }
        }

        /// <summary>
        /// 获取或设置最小的有效值
        /// </summary>
        public double Minimum
        {
            get
            {
                return mSpinnerCtrlBase.Minimum;
            }

            set
            {
                mSpinnerCtrlBase.Minimum = value;
            }
        }

        /// <summary>
        /// 获取或设置最大的有效值
        /// </summary>
        public double Maximum
        {
            get
            {
                return mSpinnerCtrlBase.Maximum;
            }

            set
            {
                mSpinnerCtrlBase.Maximum = value;
            }
        }

        /// <summary>
        /// 精确度，小数点的位数
        /// </summary>
        public int Precision
        {
            get
            {
                return mSpinnerCtrlBase.Precision;
            }
            set
            {
                mSpinnerCtrlBase.Precision = value;
            }
        }

        /// <summary>
        /// 提示浮动框，代替字符串型ToolTipDesc
        /// </summary>
        public object ToolTip
        {
            set
            {
                // ToolTip has no getter, and the value lands on the spinner control.
                if (mSpinnerCtrlBase != null)
                {
                    mSpinnerCtrlBase.ToolTip = value;
                }

            }
        }

        /// <summary>
        /// 数字调节器
        /// </summary>
        protected ZwRibbonNumSpinnerCtrlBase mSpinnerCtrlBase;
        #endregion
    }
}
