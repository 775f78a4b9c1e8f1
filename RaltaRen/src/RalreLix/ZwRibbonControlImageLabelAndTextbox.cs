/*
 * Lays out a 16-pixel icon, a caption and a text input side by side in a three-column grid that
 * the constructor creates and ZwGrid exposes. The element passed in backs the text box, while the
 * caption gets a new ZwLabelControl. Width, Height and Margin forward to the text box rather than
 * to this wrapper or its grid, the label members cast the caption element to ZwLabelControl, and
 * Source forwards to the icon. Every setter except Content compares with its getter first and
 * writes only on a difference. When a target is missing, reads give 0, a zero Thickness or null.
 */
using System;
using System.Runtime.CompilerServices;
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
    ///  类描述：图片，文本和输入框
    /// </summary>
    public class ZwRibbonControlImageLabelAndTextbox : ZwWpfElement
    {
        //UI设计界面最外层的控制容器
        protected ZwGrid mZwGrid;

        //图片控件
        protected ZwImage mZwImage;

        //文本控件
        protected ZwRibbonLabel mZwLabel;

        //文本输入框
        protected ZwRibbonTextBoxControl mZwTextbox;

        /// <summary>
        /// frameworkElm is shared by the base wrapper and the text box, so both refer to the same
        /// element.
        /// </summary>
        public ZwRibbonControlImageLabelAndTextbox(string uid, IWPFElement parentElm, FrameworkElement frameworkElm) :
            base(uid, EnumControlType.GRID, parentElm, frameworkElm)
        {
            //创建最外层容器
            mZwGrid = new ZwGrid(uid, parentElm, new Grid());
            //最外层容器与UI容器有1像素的间距
            mZwGrid.Margin = new Thickness(1);
            //加入图片栏与文本栏、输入框
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            // A new ColumnDefinition defaults to one star, so the three columns share leftover
            // width equally.
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            //创建图片控件
            mZwImage = new ZwImage(Guid.NewGuid().ToString(), mZwGrid, new Image());
            mZwImage.Margin = new Thickness(2, 0, 2, 0);
            mZwImage.Height = 16;
            // With its 2-pixel side margins the icon takes 2 + 16 + 2 = 20 pixels of width in
            // column 0.
            mZwImage.Width = 16;
            //图片栏在最大的容器的第0列
            mZwImage.SetValue(Grid.ColumnProperty, 0);
            mZwGrid.AddChildElement(mZwImage);
            //创建文本控件
            mZwLabel = new ZwRibbonLabel(Guid.NewGuid().ToString(), EnumControlType.LABEL, mZwGrid, new ZwLabelControl());
            //文本在最大容器的第1列
            mZwLabel.SetValue(Grid.ColumnProperty, 1);
            mZwGrid.AddChildElement(mZwLabel);
            //创建输入文本框
            mZwTextbox = new ZwRibbonTextBoxControl(Guid.NewGuid().ToString(), mZwGrid, frameworkElm);
            //输入框在最大容器的第2列
            mZwTextbox.SetValue(Grid.ColumnProperty, 2);
            mZwGrid.AddChildElement(mZwTextbox);
        }

        //输入框的宽高边距  文本控件的宽高
        public double Width
        {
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
                // When the text box is null the getter returns 0, so a nonzero value passes this
                // check and the inner null test then skips the write.
                if (Width != value)
                {
                    if (mZwTextbox != null)
                    {
                        mZwTextbox.Width = value;
                    }
                }
            }
        }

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

        public double LabelWidth
        {
            get
            {
                // A null mZwLabel makes the expression null, and the as-cast of null is null, so
                // the result falls through to 0.
                var labelControl = mZwLabel?.FrameworkElm as ZwLabelControl;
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
                        // The pattern match does the cast and the null test in one step, giving
                        // the same outcome as the getter's as-cast.
                        if (mZwLabel.FrameworkElm is ZwLabelControl labelControl)
                        {
                            labelControl.Width = value;
                        }
                    }
                }
            }
        }

        public double LabelHeight
        {
            get
            {
                var labelControl = mZwLabel?.FrameworkElm as ZwLabelControl;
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
                        if (mZwLabel.FrameworkElm is ZwLabelControl labelControl)
                        {
                            labelControl.Height = value;
                        }
                    }
                }
            }
        }

        public Thickness Margin
        {
            get
            {
                if (mZwTextbox != null)
                {
                    return mZwTextbox.Margin;
                }
                // A default Thickness has all four sides at 0.
                return new Thickness();
            }
            set
            {
                // Thickness is a struct compared side by side, so assigning an equal margin skips
                // the write.
                if (Margin != value)
                {
                    if (mZwTextbox != null)
                    {
                        mZwTextbox.Margin = value;
                    }
                }
            }
        }

        public ImageSource Source
        {
            get
            {
                if (mZwImage != null)
                {
                    return mZwImage.Source;
                }
                return null;
            }
            set
            {
                // ImageSource is compared by reference, so only a different instance is written.
                if (Source != value && mZwImage != null)
                {
                    mZwImage.Source = value;
                }
            }
        }

        /// <summary>
        /// Write-only. It sets the caption text and does nothing if the label or its ZwLabelControl
        /// is absent.
        /// </summary>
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

        public ZwImage ZwImage => mZwImage;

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

        /// <summary>
        /// Exposes the text box wrapper itself, for members this class does not forward.
        /// </summary>
        public ZwRibbonTextBoxControl ZwTextbox => mZwTextbox;

        public ZwGrid ZwGrid => mZwGrid;
    }
}
