/*
 * Builds a Grid that holds an optional 16×16 image and a numeric spinner, and exposes the
 * spinner's settings and the image source as one element. The constructor creates a ZwGrid sharing
 * this element's uid and parent, adds the children to it, and stores the grid, image and spinner
 * in protected fields. Each property afterwards forwards to one of those fields. Width, Height,
 * Margin and ToolTip affect the spinner, not the grid.
 */
namespace RalreLix
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using ZwRibbonBase;

    /// <summary>
    /// NumericSpinnerControl自定义控件，添加Image
    /// </summary>
    public class ZwRibbonNumericSpinnerControl : ZwWpfElement
    {
        #region 构造函数、属性

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="parentElm">父控件</param>
        /// <param name="frameworkElm">WPF控件</param>
        public ZwRibbonNumericSpinnerControl(string uid, IWPFElement parentElm, FrameworkElement frameworkElm, bool isShowImg = true)
            : base(uid, EnumControlType.TextBoxControl, parentElm, frameworkElm)
        {
            // The grid takes the caller's uid; the image and the spinner each get a fresh GUID
            // string as their own uid.
            mZwGrid = new ZwGrid(uid, parentElm, new Grid());
            mZwGrid.Margin = new Thickness(1);
            // Exactly two columns are added whether or not an image is shown; without an image,
            // column 0 stays empty and the spinner still sits in column 1.
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            if (isShowImg)
            {
                //图片
                mZwImage = new ZwImage(Guid.NewGuid().ToString(), mZwGrid, new Image());
                // Margins of 2 on the left and right around the 16-wide image give it a footprint
                // 20 units wide.
                mZwImage.Margin = new Thickness(2, 0, 2, 0);
                mZwImage.Height = 16;
                mZwImage.Width = 16;
                mZwImage.SetValue(Grid.ColumnProperty, 0);
                mZwGrid.AddChildElement(mZwImage);
            }

            //控件
            mSpinnerCtrlBase = new ZwRibbonNumSpinnerCtrlBase(Guid.NewGuid().ToString(), mZwGrid, frameworkElm);
            // The spinner wraps the caller's frameworkElm, so this element and the spinner wrapper
            // share the same WPF control; the spinner always goes in column 1.
            mSpinnerCtrlBase.SetValue(Grid.ColumnProperty, 1);
            mZwGrid.AddChildElement(mSpinnerCtrlBase);
        }

        /// <summary>
        /// Holds all the children; it is exposed read-only through ZwGrid.
        /// </summary>
        protected ZwGrid mZwGrid;

        /// <summary>
        /// 控件的宽
        /// </summary>
        public double Width
        {
            get
            {
                // Size and margin are those of the spinner control, not of the grid or the image.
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
                // The numeric settings pass straight to the spinner wrapper without checks; any
                // range handling belongs to the spinner control.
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
        /// 每次步进值
        /// </summary>
        public double IncrementValue
        {
            get
            {
                return mSpinnerCtrlBase.IncrementValue;
            }
            set
            {
                mSpinnerCtrlBase.IncrementValue = value;
            }
        }

        /// <summary>
        /// 提示浮动框，代替字符串型ToolTipDesc
        /// </summary>
        public object ToolTip
        {
            set
            {
                // The tooltip is set on the spinner control only.
                if (mSpinnerCtrlBase != null)
                {
                    mSpinnerCtrlBase.ToolTip = value;
                }

            }
        }

        /// <summary>
        /// 设置图片图源
        /// </summary>
        public ImageSource Source
        {
            get
            {
                // mZwImage is null unless the constructor ran with isShowImg true, and both
                // accessors then throw NullReferenceException.
                return mZwImage.Source;
            }
            set
            {
                mZwImage.Source = value;
            }
        }

        /// <summary>
        /// ZwGird
        /// </summary>
        public ZwGrid ZwGrid
        {
            get
            {
                return mZwGrid;
            }
        }

        /// <summary>
        /// 图片
        /// </summary>
        protected ZwImage mZwImage;

        /// <summary>
        /// 数字调节器
        /// </summary>
        protected ZwRibbonNumSpinnerCtrlBase mSpinnerCtrlBase;

        #endregion
    }
}
