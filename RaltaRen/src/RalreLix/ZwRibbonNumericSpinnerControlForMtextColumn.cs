/*
 * Adds a grid with an optional 16×16 image around the offset spinner from
 * ZwRibbonNumericSpinnerControlForRCOffset, keeping that class's numeric and size properties. The
 * base constructor runs first and creates a spinner wrapper parented to parentElm. This
 * constructor then builds the grid and replaces mSpinnerCtrlBase with a new wrapper around the
 * same frameworkElm, parented to the grid. As a result, the inherited properties go through that
 * later wrapper.
 */
namespace RalreLix

{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using ZwRibbonBase;

    /// <summary>
    /// RC中，Mtext列的数字调节器
    /// </summary>
    public class ZwRibbonNumericSpinnerControlForMtextColumn : ZwRibbonNumericSpinnerControlForRCOffset
    {
        #region 构造函数、属性

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="parentElm">父控件</param>
        /// <param name="frameworkElm">WPF控件</param>
        public ZwRibbonNumericSpinnerControlForMtextColumn(string uid, IWPFElement parentElm, FrameworkElement frameworkElm, bool isShowImg = true)
            : base(uid, parentElm, frameworkElm)
        {
            // The grid reuses the caller's uid, while the children get fresh GUID strings.
            mZwGrid = new ZwGrid(uid, parentElm, new Grid());
            mZwGrid.Margin = new Thickness(1);
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            // With an image there are three columns, with the image in 0, the spinner in 1 and
            // column 2 empty. Without an image there are two columns, and column 0 stays empty.
            if (isShowImg)
            {
                mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
                //图片
                mZwImage = new ZwImage(Guid.NewGuid().ToString(), mZwGrid, new Image());
                mZwImage.Margin = new Thickness(2, 0, 2, 0);
                mZwImage.Height = 16;
                mZwImage.Width = 16;
                mZwImage.SetValue(Grid.ColumnProperty, 0);
                mZwGrid.AddChildElement(mZwImage);
            }

            //控件
            mSpinnerCtrlBase = new ZwRibbonNumSpinnerCtrlBase(Guid.NewGuid().ToString(), mZwGrid, frameworkElm);
            mSpinnerCtrlBase.SetValue(Grid.ColumnProperty, 1);
            mZwGrid.AddChildElement(mSpinnerCtrlBase);
        }

        protected ZwGrid mZwGrid;

        /// <summary>
        /// 设置图片图源
        /// </summary>
        public ImageSource Source
        {
            get
            {
                // Needs isShowImg to have been true at construction; otherwise mZwImage is null
                // and both accessors throw NullReferenceException.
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
        /// 标签控件
        /// </summary>
        protected ZwRibbonLabel mZwLabel;
        #endregion
    }
}
