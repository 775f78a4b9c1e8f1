/*
 * Builds a row of controls inside a Grid: an optional 16×16 image, a label and a numeric spinner.
 * It exposes the spinner's numeric settings, the label's size and text, and the image source as
 * properties of one element. The constructor creates a ZwGrid that shares this element's uid and
 * parent, adds the children in column order, and keeps them in protected fields; every later
 * property call goes to one of those fields. Width, Height, Margin and ToolTip act on the spinner
 * only, not on the grid, which callers reach through ZwGrid.
 */
namespace RalreLix
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using ZwRibbonBase;

    /// <summary>
    /// LabelAndSpinner自定义控件，添加Image
    /// </summary>
    public class ZwRibbonControlLabelAndSpinner : ZwWpfElement
    {
        #region 构造函数、属性

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="parentElm">父控件</param>
        /// <param name="frameworkElm">WPF控件</param>
        public ZwRibbonControlLabelAndSpinner(string uid, IWPFElement parentElm, FrameworkElement frameworkElm, bool isShowImg = true)
            : base(uid, EnumControlType.TextBoxControl, parentElm, frameworkElm)
        {
            // The grid takes the caller's uid, while each child below gets its own fresh GUID
            // string as its uid.
            mZwGrid = new ZwGrid(uid, parentElm, new Grid());
            mZwGrid.Margin = new Thickness(1);
            // Two columns are always added, and a third only when an image is shown. A new
            // ColumnDefinition defaults to a one-star width, so the columns share the grid's width
            // equally.
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            if (isShowImg)
            {
                mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
                //图片
                mZwImage = new ZwImage(Guid.NewGuid().ToString(), mZwGrid, new Image());
                // A margin of 2 on the left and right and 0 on the top and bottom makes the
                // 16-wide image take 20 units across.
                mZwImage.Margin = new Thickness(2,0,2,0);
                mZwImage.Height = 16;
                mZwImage.Width = 16;
                mZwImage.SetValue(Grid.ColumnProperty, 0);
                // The image is registered as a child of the grid element, not of this element.
                mZwGrid.AddChildElement(mZwImage);
            }

            //标签
            mZwLabel = new ZwRibbonLabel(Guid.NewGuid().ToString(), EnumControlType.Label, mZwGrid, new ZwRibbonControls.ZwLabelControl());
            // With an image, the three columns hold the image in 0, the label in 1 and the spinner
            // in 2. Without an image, the two columns hold the label in 0 and the spinner in 1.
            mZwLabel.SetValue(Grid.ColumnProperty, isShowImg ? 1 : 0);
            mZwGrid.AddChildElement(mZwLabel);

            //控件
            mSpinnerCtrlBase = new ZwRibbonNumSpinnerCtrlBase(Guid.NewGuid().ToString(), mZwGrid, frameworkElm);
            // The caller's frameworkElm becomes the spinner, so this element and mSpinnerCtrlBase
            // wrap the same WPF control.
            mSpinnerCtrlBase.SetValue(Grid.ColumnProperty, isShowImg ? 2 : 1);
            mZwGrid.AddChildElement(mSpinnerCtrlBase);
        }

        /// <summary>
        /// Holds all the children; it is created in the constructor and exposed read-only through
        /// ZwGrid.
        /// </summary>
        protected ZwGrid mZwGrid;
        /// <summary>
        /// 控件的宽
        /// </summary>
        public double Width
        {
            get
            {
                // Size and margin belong to the spinner alone; the label and the image keep their
                // own sizes.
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
        /// 标签的宽度
        /// </summary>
        public double LabelWidth
        {
            get
            {
                // Returns 0.0 when there is no label or when its element is not a ZwLabelControl.
                ZwRibbonControls.ZwLabelControl labelControl = null;
                if (mZwLabel != null)
                {
                    labelControl = mZwLabel.FrameworkElm as ZwRibbonControls.ZwLabelControl;
                }

                if (labelControl != null)
                {
                    return labelControl.Width;
                }

                return 0.0;
            }

            set
            {
                // The write is skipped when the value already matches. An unset WPF Width is NaN,
                // and NaN never compares equal, so a first assignment such as 60 over NaN always
                // goes through.
                if (this.LabelWidth != value && mZwLabel != null)
                {
                    ZwRibbonControls.ZwLabelControl labelControl = mZwLabel.FrameworkElm as ZwRibbonControls.ZwLabelControl;
                    if (labelControl != null)
                    {
                        labelControl.Width = value;
                    }
                }
            }
        }

        /// <summary>
        /// 标签的高度
        /// </summary>
        public double LabelHeight
        {
            get
            {
                ZwRibbonControls.ZwLabelControl labelControl = null;
                if (mZwLabel != null)
                {
                    labelControl = mZwLabel.FrameworkElm as ZwRibbonControls.ZwLabelControl;
                }

                if (labelControl != null)
                {
                    return labelControl.Height;
                }

                return 0.0;
            }

            set
            {
                // Same rule as LabelWidth: the value is written only when it differs, and nothing
                // happens without a ZwLabelControl.
                if (this.LabelHeight != value && mZwLabel != null)
                {
                    ZwRibbonControls.ZwLabelControl labelControl = mZwLabel.FrameworkElm as ZwRibbonControls.ZwLabelControl;
                    if (labelControl != null)
                    {
                        labelControl.Height = value;
                    }
                }
            }
        }

        /// <summary>
        /// 标签的内容
        /// </summary>
        public string Content
        {
            set
            {
                // Has no getter; the text lands on the label's Text property and is dropped when
                // there is no ZwLabelControl.
                ZwRibbonControls.ZwLabelControl labelControl = null;
                if (mZwLabel != null)
                {
                    labelControl = mZwLabel.FrameworkElm as ZwRibbonControls.ZwLabelControl;
                }

                if (labelControl != null)
                {
                    labelControl.Text = value;
                }

            }
        }

        /// <summary>
        /// 获取或设置范围值
        /// </summary>
        public double Value
        {
            get
            {
                // Value, Minimum, Maximum, Precision and IncrementValue pass straight to the
                // spinner wrapper with no checks here; any range handling belongs to the spinner
                // control.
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
                // The tooltip is set on the spinner wrapper, so it shows over the spinner only.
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
                // mZwImage exists only when the constructor ran with isShowImg true; otherwise it
                // is null and both accessors throw NullReferenceException.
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
                // Returns the grid that holds the image, label and spinner, for callers that need
                // to handle the whole composite.
                return mZwGrid;
            }
        }

        /// <summary>
        /// 图片
        /// </summary>
        protected ZwImage mZwImage;
        /// <summary>
        /// 标签控件
        /// </summary>
        protected ZwRibbonLabel mZwLabel;

        /// <summary>
        /// 数字调节器
        /// </summary>
        protected ZwRibbonNumSpinnerCtrlBase mSpinnerCtrlBase;
        #endregion
    }
}
