/*
 * Builds a toggle button, a caption and a text input side by side in a three-column grid that the
 * constructor creates and ZwGrid exposes. The toggle button is backed by the element passed in.
 * Its Data is a new RaltaRen.RibbonToggleButton filled from the CuiObject given to the
 * constructor. Width, Height and Margin forward to the text box, the label members cast the
 * caption element to ZwLabelControl, and the image and tooltip members forward to the toggle
 * button. When a target is null or the cast fails, reads give 0, a zero Thickness or null, and
 * writes are dropped.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using ZwRibbonBase;
using ZwRibbonControls;
using ZwRibbonSupport;
using FrameworkElement = System.Windows.FrameworkElement;
using Grid = System.Windows.Controls.Grid;
using ImageSource = System.Windows.Media.ImageSource;
using Thickness = System.Windows.Thickness;

namespace RalreLix
{
    /// <summary>
    ///  类描述：切换按钮，文本和输入框
    /// </summary>
    public class ZwRibbonControlToggleBtnLabelAndTextbox : ZwWpfElement
    {
        //UI设计界面最外层的控制容器
        protected ZwGrid mZwGrid;        

		//toggleBtn控件
        protected ZwRibbonToggleButton mZwRibbonToggleButton;

        //文本控件
        protected ZwRibbonLabel mZwLabel;

        //文本输入框
        protected ZwRibbonTextBoxControl mZwTextbox;

        //输入框的宽
        public double Width
        {
            // Width here is the text box's width, or 0 when the text box is null. The wrapper and
            // its grid are not resized.
            get
            {
                if (mZwTextbox != null)
                {
                    return mZwTextbox.Width;
                }
                return 0;
            }
            set
            {
                // Reading through the getter first means an unchanged width is not reassigned, and
                // a null text box reads as 0.
                if (Width != value)
                {
                    if (mZwTextbox != null)
                    {
                        mZwTextbox.Width = value;
                    }
                }
            }
        }

        //输入框的高度
        public double Height
        {
            get
            {
                if (mZwTextbox != null)
                {
                    return mZwTextbox.Height;
                }
                return 0;
            }
            set
            {
                if (Height != value)
                {
                    if (mZwTextbox != null)
                    {
                        mZwTextbox.Height = value;
                    }
                }
            }
        }

        //文本控件的宽
        public double LabelWidth
        {
            get
            {
                // This is a two-step form of the null-conditional cast, and a null label and a
                // non-ZwLabelControl element both end in 0.
                ZwLabelControl labelControl = null;
                if (mZwLabel != null)
                {
                    labelControl = mZwLabel.FrameworkElm as ZwLabelControl;
                }
                if (labelControl != null)
                {
                    return labelControl.Width;
                }
                return 0;
            }
            set
            {
                if (LabelWidth != value)
                {
                    if (mZwLabel != null)
                    {
                        // The cast is done once to test and again to assign.
                        if (mZwLabel.FrameworkElm as ZwLabelControl != null)
                        {
                            (mZwLabel.FrameworkElm as ZwLabelControl).Width = value;
                        }
                    }
                }
            }
        }

        //文本控件的高度
        public double LabelHeight
        {
            get
            {
                ZwLabelControl labelControl = null;
                if (mZwLabel != null)
                {
                    labelControl = mZwLabel.FrameworkElm as ZwLabelControl;
                }
                if (labelControl != null)
                {
                    return labelControl.Height;
                }
                return 0;
            }
            set
            {
                if (LabelHeight != value)
                {
                    if (mZwLabel != null)
                    {
                        if (mZwLabel.FrameworkElm as ZwLabelControl != null)
                        {
                            (mZwLabel.FrameworkElm as ZwLabelControl).Height = value;
                        }
                    }
                }
            }
        }

        public System.Windows.Thickness Margin
        {
            get
            {
                if (mZwTextbox != null)
                {
                    return mZwTextbox.Margin;
                }
                // A default Thickness, with all sides at 0, is returned when there is no text box.
                return new System.Windows.Thickness();
            }
            set
            {
                if (Margin != value)
                {
                    if (mZwTextbox != null)
                    {
                        mZwTextbox.Margin = value;
                    }
                }
            }
        }

        public ImageSource SmallImageSource
        {
            get
            {
                if (mZwRibbonToggleButton != null)
                {
                    return mZwRibbonToggleButton.SmallImageSource;
                }
                return null;
            }
            set
            {
                // The icon is the toggle button's SmallImageSource, compared by reference before
                // it is written.
                if (SmallImageSource != value && mZwRibbonToggleButton != null)
                {
                    mZwRibbonToggleButton.SmallImageSource = value;
                }
            }
        }

        /// <summary>
        /// This and the next two tooltip members are write-only and forward to the toggle button,
        /// so values cannot be read back through this wrapper.
        /// </summary>
        public string ToggleButton_TooltipTitle
        {
            set
            {
                if (mZwRibbonToggleButton != null)
                {
                    mZwRibbonToggleButton.TooltipTitle = value;
                }
            }
        }

        public string ToggleButton_TooptipDescription
        {
            set
            {
                if (mZwRibbonToggleButton != null)
                {
                    mZwRibbonToggleButton.TooptipDescription = value;
                }
            }
        }

        public string ToggleButton_TooltipFooterTitle
        {
            set
            {
                if (mZwRibbonToggleButton != null)
                {
                    mZwRibbonToggleButton.TooltipFooterTitle = value;
                }
            }
        }

        public string Content
        {
            set
            {
                ZwLabelControl labelControl = null;
                if (mZwLabel != null)
                {
                    labelControl = mZwLabel.FrameworkElm as ZwLabelControl;
                }
                if (labelControl != null)
                {
                    labelControl.Text = value;
                }
            }
        }

        public ZwLabelControl Label
        {
            get
            {
                if (mZwLabel != null)
                {
                    return mZwLabel.FrameworkElm as ZwLabelControl;
                }
                return null;
            }
        }

        public ZwRibbonTextBoxControl ZwTextbox => mZwTextbox;

        /// <summary>
        /// Returns the ZwTextBoxControl inside the text box wrapper, or null when the wrapper is
        /// null or holds another element type.
        /// </summary>
        public ZwTextBoxControl textBoxControl
        {
            get
            {
                return this.mZwTextbox?.FrameworkElm as ZwTextBoxControl;
            }
        }

        public ZwGrid ZwGrid => mZwGrid;

        /// <summary>
        /// data is read in the base call before the body runs, so a null data throws
        /// NullReferenceException before any child is built.
        /// </summary>
        public ZwRibbonControlToggleBtnLabelAndTextbox(RaltaRen.CuiObject data, IWPFElement parentElm, FrameworkElement frameworkElm) : base(data.UID, EnumControlType.GRID, parentElm, frameworkElm)
        {
            //创建最外层容器
            mZwGrid = new ZwGrid(data.UID, parentElm, new Grid());
            //最外层容器与UI容器有1像素的间距
            mZwGrid.Margin = new Thickness(1);
            //加入切换按钮与文本栏、输入框
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            // The three default star columns hold the button, the caption and the text box in that
            // order.
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());

			//创建切换按钮控件
            mZwRibbonToggleButton = new ZwRibbonToggleButton(System.Guid.NewGuid().ToString(), ZwRibbonBase.EnumControlType.BUTTON, mZwGrid, frameworkElm);
            // The data object gets Database through its constructor and UID through the
            // initializer, so the toggle button's data carries the same UID as the grid.
            RaltaRen.RibbonToggleButton tb = new RaltaRen.RibbonToggleButton(data.Database)
            {
                UID = data.UID,
            };
            // A RaltaRen.RibbonControl source passes its Id on. Any other CuiObject leaves the Id
            // as an empty string rather than null.
            if (data is RaltaRen.RibbonControl)
                tb.Id = (data as RaltaRen.RibbonControl).Id;
            else
                tb.Id = string.Empty;
            mZwRibbonToggleButton.Data = tb;
            // Tag points at the toggle button wrapper itself, as in the combo box composite.
            mZwRibbonToggleButton.Tag = mZwRibbonToggleButton;
            //切换按钮在最大的容器的第0列
            mZwRibbonToggleButton.SetValue(Grid.ColumnProperty, 0);
            mZwGrid.AddChildElement(mZwRibbonToggleButton);

            //创建文本控件
            mZwLabel = new ZwRibbonLabel(Guid.NewGuid().ToString(), EnumControlType.LABEL, mZwGrid, new ZwLabelControl());
            //文本在最大容器的第1列
            mZwLabel.SetValue(Grid.ColumnProperty, 1);
            mZwGrid.AddChildElement(mZwLabel);

            //创建输入文本框
            mZwTextbox = new ZwRibbonTextBoxControl(System.Guid.NewGuid().ToString(), mZwGrid, new ZwTextBoxControl());
            //输入框在最大容器的第2列
            mZwTextbox.SetValue(Grid.ColumnProperty, 2);
            // The text box gets a new ZwTextBoxControl here, unlike the image, label and text box
            // composite, where it wraps the element passed in.
            mZwGrid.AddChildElement(mZwTextbox);
        }
    }
}
