/*
 * Defines gallery composites built on ZwRibbonGalleryCtrlBase, an expandable combo box that also
 * stores a display mode string, plus a thin quick access toolbar wrapper. Each gallery composite
 * creates its own grid, exposed as ZwGrid, and places an icon column, a caption column or both
 * before the gallery. The gallery always comes last and wraps the element passed in. Width,
 * Height, Margin, BtnName and ToolTip forward to the gallery, not to the wrapper or its grid, and
 * BtnName ignores null or empty strings. The labelled variants use a plain WPF Label and set its
 * Content.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using ZwRibbonBase;
using ZwRibbonControls;
using FrameworkElement = System.Windows.FrameworkElement;
using Grid = System.Windows.Controls.Grid;
using ImageSource = System.Windows.Media.ImageSource;
using Label = System.Windows.Controls.Label;

namespace RalreLix
{
    //画廊基类
    public class ZwRibbonGalleryCtrlBase : ZwRibbonExpandComboBox
    {
        //展现模式
        protected string mDisplayMode;

        /// <summary>
        /// Adds no setup of its own, so everything but DisplayMode comes from
        /// ZwRibbonExpandComboBox.
        /// </summary>
        public ZwRibbonGalleryCtrlBase(string uid, IWPFElement parentElm, FrameworkElement frameworkElm) : base(uid, parentElm, frameworkElm)
        {
        }

        /// <summary>
        /// A plain stored string with no validation, and null is kept as is.
        /// </summary>
        public string DisplayMode
        {
            get
            {
                return mDisplayMode;
            }
            set
            {
                mDisplayMode = value;
            }
        }
    }

    //画廊
    public class ZwRibbonGalleryControl : ZwWpfElement
    {
        //UI设计界面最外层的控制容器
        protected ZwGrid mZwGrid;

        //图片控件
        protected ZwImage mZwImage;

        //画廊的基础
        protected ZwRibbonGalleryCtrlBase mGalleryCtrlBase;


        /// <summary>
        /// Width, Height and Margin read and write the gallery directly, with no null check or
        /// change test, unlike the other two gallery composites.
        /// </summary>
        public double Width
        {
            get
            {
                return mGalleryCtrlBase.Width;
            }
            set
            {
                mGalleryCtrlBase.Width = value;
            }
        }

        public double Height
        {
            get
            {
                return mGalleryCtrlBase.Height;
            }
            set
            {
                mGalleryCtrlBase.Height = value;
            }
        }

        public System.Windows.Thickness Margin
        {
            get
            {
                return mGalleryCtrlBase.Margin;
            }
            set
            {
                mGalleryCtrlBase.Margin = value;
            }
        }

        /// <summary>
        /// Null or empty names are ignored, so this property cannot clear a name once one is set.
        /// </summary>
        public string BtnName
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    mGalleryCtrlBase.BtnName = value;
                }
            }
        }

        /// <summary>
        /// Shrinks the icon's footprint from 20 pixels wide (2 + 16 + 2) to 0 by zeroing its size
        /// and margin. The image stays in column 0, and setting Source afterwards does not restore
        /// the size.
        /// </summary>
        public void hiddenImage()
        {
            mZwImage.Width = 0;
            mZwImage.Height = 0;
            mZwImage.Margin = new System.Windows.Thickness(0);
        }

        public ImageSource Source
        {
            get
            {
                // Reads and writes the icon directly. This still works after hiddenImage, but the
                // image then has zero size.
                return mZwImage.Source;
            }
            set
            {
                mZwImage.Source = value;
            }
        }

        /// <summary>
        /// Write-only, and unlike the sizing members it checks the gallery for null first.
        /// </summary>
        public object ToolTip
        {
            set
            {
                if (mGalleryCtrlBase != null)
                {
                    mGalleryCtrlBase.ToolTip = value;
                }
            }
        }

        public ZwGrid ZwGrid => mZwGrid;

        /// <summary>
        /// The element passed in backs both this wrapper and the gallery, while the grid and the
        /// image are new.
        /// </summary>
        public ZwRibbonGalleryControl(string uid, IWPFElement parentElm, FrameworkElement frameworkElm) : base(uid, EnumControlType.GRID, parentElm, frameworkElm)
        {
            //创建最外层容器
            mZwGrid = new ZwGrid(uid, parentElm, new Grid());
            //最外层容器与UI容器有1像素的间距
            mZwGrid.Margin = new System.Windows.Thickness(1);
            //加入图片栏与画廊基类
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            // Two default star columns hold the icon in 0 and the gallery in 1.
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            //创建图片控件
            mZwImage = new ZwImage(Guid.NewGuid().ToString(), mZwGrid, new System.Windows.Controls.Image());
            mZwImage.Margin = new System.Windows.Thickness(2, 0, 2, 0);
            mZwImage.Height = 16;
            mZwImage.Width = 16;
            //图片栏在最大的容器的第0列
            mZwImage.SetValue(Grid.ColumnProperty, 0);
            mZwGrid.AddChildElement(mZwImage);

            //创建画廊
            mGalleryCtrlBase = new ZwRibbonGalleryCtrlBase(Guid.NewGuid().ToString(), mZwGrid, frameworkElm);
            //画廊在最大容器的第一列
            mGalleryCtrlBase.SetValue(Grid.ColumnProperty, 1);
            mZwGrid.AddChildElement(mGalleryCtrlBase);
        }
    }

    //画廊控件带图片和文本
    public class ZwRibbonGalleryControlWithBoth : ZwWpfElement
    {
        //UI设计界面最外层的控制容器
        protected ZwGrid mZwGrid;

        //图片控件
        protected ZwImage mZwImage;

        //文本控件
        protected ZwRibbonLabel mZwLabel;

        //画廊的基础
        protected ZwRibbonGalleryCtrlBase mGalleryCtrlBase;

        public double Width
        {
            get
            {
                return mGalleryCtrlBase.Width;
            }
            set
            {
                // Reading through the getter first skips reassigning an unchanged width, and
                // Height and Margin below follow the same pattern.
                if (Width != value)
                {
                    mGalleryCtrlBase.Width = value;
                }
            }
        }

        public double Height
        {
            get
            {
                return mGalleryCtrlBase.Height;
            }
            set
            {
                if (Height != value)
                {
                    mGalleryCtrlBase.Height = value;
                }
            }
        }

        public System.Windows.Thickness Margin
        {
            get
            {
                return mGalleryCtrlBase.Margin;
            }
            set
            {
                if (Margin != value)
                {
                    mGalleryCtrlBase.Margin = value;
                }
            }
        }

        public string BtnName
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    mGalleryCtrlBase.BtnName = value;
                }
            }
        }

        public ImageSource Source
        {
            get
            {
                return mZwImage.Source;
            }
            set
            {
                // Compared by reference. mZwImage is not null-checked, so this relies on the
                // constructor having built it.
                if (Source != value)
                {
                    mZwImage.Source = value;
                }
            }
        }

        /// <summary>
        /// Sets Content on a plain WPF Label, matching the Label the constructor passes in. It
        /// reaches mZwLabel without a null check.
        /// </summary>
        public string Content
        {
            set
            {
                Label label = mZwLabel.FrameworkElm as Label;
                if (label != null)
                {
                    label.Content = value;
                }
            }
        }

        public object ToolTip
        {
            set
            {

                // This is the only member of this class that checks the gallery for null.
                if (mGalleryCtrlBase != null)
                {
                    mGalleryCtrlBase.ToolTip = value;
                }
            }
        }

        public ZwGrid ZwGrid => mZwGrid;

        /// <summary>
        /// Builds the icon, the caption and the gallery in columns 0, 1 and 2, in that order. Only
        /// the gallery is backed by the element passed in.
        /// </summary>
        public ZwRibbonGalleryControlWithBoth(string uid, IWPFElement parentElm, FrameworkElement frameworkElm) :
            base(uid, EnumControlType.GRID, parentElm, frameworkElm)
        {
            //创建最外层容器
            mZwGrid = new ZwGrid(uid, parentElm, new Grid());
            //最外层容器与UI容器有1像素的间距
            mZwGrid.Margin = new System.Windows.Thickness(1);
            //加入图片栏、文本控件与画廊基类
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            // Three default star columns split leftover width equally among the icon, the caption
            // and the gallery.
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            //创建图片控件
            mZwImage = new ZwImage(Guid.NewGuid().ToString(), mZwGrid, new System.Windows.Controls.Image());
            mZwImage.Margin = new System.Windows.Thickness(2, 0, 2, 0);
            mZwImage.Height = 16;
            // The same 16-pixel icon with 2-pixel side margins, 20 pixels wide in all, as in the
            // plain gallery.
            mZwImage.Width = 16;
            //图片栏在最大的容器的第0列
            mZwImage.SetValue(Grid.ColumnProperty, 0);
            mZwGrid.AddChildElement(mZwImage);
            //创建文本控件
            mZwLabel = new ZwRibbonLabel(Guid.NewGuid().ToString(), EnumControlType.LABEL, mZwGrid, new System.Windows.Controls.Label());
            //文本控件在最大的第1列
            mZwLabel.SetValue(Grid.ColumnProperty, 1);
            mZwGrid.AddChildElement(mZwLabel);

            //创建画廊
            mGalleryCtrlBase = new ZwRibbonGalleryCtrlBase(Guid.NewGuid().ToString(), mZwGrid, frameworkElm);
            //画廊在最大容器的第2列
            mGalleryCtrlBase.SetValue(Grid.ColumnProperty ,2);
            mZwGrid.AddChildElement(mGalleryCtrlBase);
        }
    }

    //画廊带文本
    public class ZwRibbonGalleryControlWithLabel : ZwWpfElement
    {
        //UI设计界面最外层的控制容器
        protected ZwGrid mZwGrid;

        //文本控件
        protected ZwRibbonLabel mZwLabel;

        //画廊的基础
        protected ZwRibbonGalleryCtrlBase mGalleryCtrlBase;

        public double Width
        {
            get
            {
                return mGalleryCtrlBase.Width;
            }
            set
            {
                // Same compare-then-write pattern as the icon-and-caption gallery, with no null
                // check on the gallery.
                if (Width != value)
                {
                    mGalleryCtrlBase.Width = value;
                }
            }
        }

        public double Height
        {
            get
            {
                return mGalleryCtrlBase.Height;
            }
            set
            {
                if (Height != value)
                {
                    mGalleryCtrlBase.Height = value;
                }
            }
        }

        public System.Windows.Thickness Margin
        {
            get
            {
                return mGalleryCtrlBase.Margin;
            }
            set
            {
                if (Margin != value)
                {
                    mGalleryCtrlBase.Margin = value;
                }
            }
        }

        public string BtnName
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Null or empty names are skipped here too, leaving any earlier name in place.
                    mGalleryCtrlBase.BtnName = value;
                }
            }
        }

        public string Content
        {
            set
            {
                // Works like the icon-and-caption gallery's Content, and a non-Label element makes
                // it a no-op.
                Label label = mZwLabel.FrameworkElm as Label;
                if (label != null)
                {
                    label.Content = value;
                }
            }
        }

        public object ToolTip
        {
            set
            {
                if (mGalleryCtrlBase != null)
                {
                    mGalleryCtrlBase.ToolTip = value;
                }
            }
        }

        public ZwGrid ZwGrid => mZwGrid;

        /// <summary>
        /// Drops the icon, so the caption takes column 0 and the gallery column 1.
        /// </summary>
        public ZwRibbonGalleryControlWithLabel(string uid, IWPFElement parentElm, FrameworkElement frameworkElm) : base(uid, EnumControlType.GRID, parentElm, frameworkElm)
        {
            //创建最外层容器
            mZwGrid = new ZwGrid(uid, parentElm, new Grid());
            //最外层容器与UI容器有1像素的间距
            mZwGrid.Margin = new System.Windows.Thickness(1);
            //加入文本控件与画廊基类
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            //创建文本控件
            mZwLabel = new ZwRibbonLabel(Guid.NewGuid().ToString(), EnumControlType.LABEL, mZwGrid, new System.Windows.Controls.Label());
            //文本控件在最大的第0列
            mZwLabel.SetValue(Grid.ColumnProperty, 0);
            // The caption is added before the gallery, and their columns come from
            // Grid.ColumnProperty, not from this order.
            mZwGrid.AddChildElement(mZwLabel);

            //创建画廊
            mGalleryCtrlBase = new ZwRibbonGalleryCtrlBase(Guid.NewGuid().ToString(), mZwGrid, frameworkElm);
            //画廊在最大容器的第1列
            mGalleryCtrlBase.SetValue(Grid.ColumnProperty, 1);
            mZwGrid.AddChildElement(mGalleryCtrlBase);
        }
    }

    //快速访问工具栏
    public class ZwRibbonQuickAccessToolBar : ZwWpfElement
    {
        /// <summary>
        /// Creates no children. The toolbar is the element passed in, registered with the
        /// QUICKACCESSTOOLBAR control type.
        /// </summary>
        public ZwRibbonQuickAccessToolBar(string uid, IWPFElement parentElm, FrameworkElement frameworkElm) : base(uid, EnumControlType.QUICKACCESSTOOLBAR, parentElm, frameworkElm)
        {
            
        }

        /// <summary>
        /// Returns FrameworkElm as a RibbonQuickAccessToolBar, or null when it is unset or of
        /// another type.
        /// </summary>
        public EvnoTec.Controls.ZwRibbon.RibbonQuickAccessToolBar _RibbonQuickAccessToolBar
        {
            get
            {
                // The explicit null test gives the same result the as-cast alone would.
                if (FrameworkElm == null)
                {
                    return null;
                }
                return FrameworkElm as EvnoTec.Controls.ZwRibbon.RibbonQuickAccessToolBar;
            }
        }
    }
}
