/*
 * Wraps a NumericSpinnerControl, registered as a TextBoxControl element, and forwards its value,
 * range, precision and step settings. The three composite spinner classes each create one of these
 * around the caller's control and route their own numeric properties through it. This wrapper is
 * therefore the one point where those settings reach the WPF control.
 */
namespace RalreLix
{
    using System.Windows;
    using ZwRibbonBase;

    /// <summary>
    /// 数字调节器控件基类
    /// </summary>
    public class ZwRibbonNumSpinnerCtrlBase : ZwCustomControlBase
    {
        #region 构造函数、属性

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="parentElm">父控件</param>
        /// <param name="frameworkElm">WPF控件</param>
        public ZwRibbonNumSpinnerCtrlBase(string uid, IWPFElement parentElm, FrameworkElement frameworkElm)
            : base(uid, EnumControlType.TextBoxControl, parentElm, frameworkElm)
        {

        }

        /// <summary>
        /// 对应的WPF控件
        /// </summary>
        public ZwRibbonControls.NumericSpinnerControl _SpinnerControl
        {
            get
            {
                // Null when the element is not a NumericSpinnerControl; every property below
                // dereferences it unchecked, so in that case they throw NullReferenceException.
                return this.FrameworkElm as ZwRibbonControls.NumericSpinnerControl;
            }
        }

        /// <summary>
        /// 获取或设置范围值
        /// </summary>
        public double Value
        {
            get
            {
                // No clamping or ordering happens here; whether Value is kept between Minimum and
                // Maximum depends on the spinner control itself.
                return this._SpinnerControl.Value;
            }

            set
            {
                this._SpinnerControl.Value = value;
            }
        }

        /// <summary>
        /// 获取或设置最小的有效值
        /// </summary>
        public double Minimum
        {
            get
            {
                return this._SpinnerControl.Minimum;
            }

            set
            {
                this._SpinnerControl.Minimum = value;
            }
        }

        /// <summary>
        /// 获取或设置最大的有效值
        /// </summary>
        public double Maximum
        {
            get
            {
                return this._SpinnerControl.Maximum;
            }

            set
            {
                this._SpinnerControl.Maximum = value;
            }
        }

        /// <summary>
        /// 精确度，小数点的位数
        /// </summary>
        public int Precision
        {
            get
            {
                // Precision is the number of decimal places and IncrementValue the step per spin;
                // both are passed on to the control unchanged.
                return _SpinnerControl.Precision;
            }
            set
            {
                _SpinnerControl.Precision = value;
            }
        }

        /// <summary>
        /// 每次步进值
        /// </summary>
        public double IncrementValue
        {
            get
            {
                return _SpinnerControl.IncrementValue;
            }
            set
            {
                _SpinnerControl.IncrementValue = value;
            }
        }

        #endregion
    }
}
