/*
 * Stacks a 32-pixel icon above a text label in a two-row grid that the constructor creates and
 * ZwGrid exposes. The label is backed by the element passed in. The size, text and Label members
 * reach it only by casting that element to ZwLabelControl, and if the cast fails or the label is
 * null, reads return 0 or null and writes do nothing. Source passes through to the image and is
 * also guarded against null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Media;
using ZwRibbonBase;
using ZwRibbonControls;
using FrameworkElement = System.Windows.FrameworkElement;
using Grid = System.Windows.Controls.Grid;
using ImageSource = System.Windows.Media.ImageSource;
using Thickness = System.Windows.Thickness;

namespace RalreLix
{
    /// <summary>
    ///  类描述：包括图片控制和文本控制
    /// </summary>
    public class ZwRibbonControlImageAndLabel : ZwWpfElement
    {
        //UI设计界面最外层的控制容器
        protected ZwGrid mZwGrid;

        //图片控件
        protected ZwImage mZwImage;

        //文本控件
        protected ZwRibbonLabel mZwLabel;

        /// <summary>
        /// frameworkElm goes to both the base wrapper and the label, while the grid wraps a new
        /// Grid of its own.
        /// </summary>
        public ZwRibbonControlImageAndLabel(string uid, IWPFElement parentElm, FrameworkElement frameworkElm) : base(uid,
            EnumControlType.GRID, parentElm, frameworkElm)
        {
            //创建最外层容器
            mZwGrid = new ZwGrid(uid, parentElm, new Grid());
            //最外层容器与UI容器有1像素的间距
            mZwGrid.Margin = new Thickness(1);
            //加入图片栏与文本栏
            mZwGrid.RowDefinitions.Add(new RowDefinition());
            mZwGrid.RowDefinitions.Add(new RowDefinition());
            //创建图片控件
            mZwImage = new ZwImage(Guid.NewGuid().ToString(), mZwGrid, new Image());
            mZwImage.Margin = new Thickness(2, 0, 2, 0);
            mZwImage.Height = 32;
            // The 32-pixel square icon, plus 2 pixels on each side, needs 2 + 32 + 2 = 36 pixels
            // of width in row 0.
            mZwImage.Width = 32;
            //图片栏在最大的容器的第0行
            mZwImage.SetValue(Grid.RowProperty, 0);
            mZwGrid.AddChildElement(mZwImage);
            //创建文本控件
            mZwLabel = new ZwRibbonLabel(Guid.NewGuid().ToString(), EnumControlType.LABEL, mZwGrid, frameworkElm);
            //文本在最大容器的第1行
            mZwLabel.SetValue(Grid.RowProperty, 1);
            // The row each child occupies comes from Grid.RowProperty, not from the order in which
            // the children are added.
            mZwGrid.AddChildElement(mZwLabel);
        }

        //文本控件宽
        public double LabelWidth
        {
            get
            {
                if (mZwLabel != null)
                {
                    // The cast is redone on every access, and if FrameworkElm is not a
                    // ZwLabelControl the width reads as 0.
                    if (mZwLabel.FrameworkElm as ZwLabelControl != null)
                    {
                        return (mZwLabel.FrameworkElm as ZwLabelControl).Width;
                    }
                }
                return 0;
            }
            set
            {
                // The setter compares with the getter first. WPF sizes default to NaN and NaN !=
                // NaN is true, so assigning NaN always passes this check and is written again.
                if (LabelWidth != value)
                {
                    if (mZwLabel != null)
                    {
                        if (mZwLabel.FrameworkElm as ZwLabelControl != null)
                        {
                            (mZwLabel.FrameworkElm as ZwLabelControl).Width = value;
                        }
                    }
                }
            }
        }

        //文本控件高度
        public double LabelHeight
        {
            get
            {
                if (mZwLabel != null)
                {
                    if (mZwLabel.FrameworkElm as ZwLabelControl != null)
                    {
                        return (mZwLabel.FrameworkElm as ZwLabelControl).Height;
                    }
                }
                return 0;
            }
            set
            {
                // Follows the same compare-then-cast steps as LabelWidth, with Height in place of
                // Width.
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
                // ImageSource is compared by reference, so the same instance is skipped while an
                // equal but separate instance is written.
                if (Source != value && mZwImage != null)
                {
                    mZwImage.Source = value;
                }
            }
        }

        public string Content
        {
            // Write-only. The text goes to ZwLabelControl.Text, and a null label or another
            // element type makes it a no-op.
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

        /// <summary>
        /// Returns the underlying label element, or null when the label is missing or the cast
        /// fails.
        /// </summary>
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

        public ZwGrid ZwGrid => mZwGrid;
    }
}
