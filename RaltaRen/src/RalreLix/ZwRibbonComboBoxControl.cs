/*
 * Places a combo box in a two-column grid, with an optional 16-pixel icon in the first column and
 * the combo box in the second. The constructor builds the grid and ZwGrid exposes it. The element
 * passed in backs the combo box, not the grid.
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

namespace RalreLix
{
    public class ZwRibbonComboBoxControl : ZwCustomControlBase
    {
        protected ZwGrid mZwGrid;

        protected ZwImage mZwImage;

        protected ZwRibbonComboBoxBase mComboBoxBase;

        public ZwRibbonComboBoxControl(string uid, IWPFElement parentElm, FrameworkElement frameworkElm, bool isShowImg = true) : base(uid, EnumControlType.GRID, parentElm, frameworkElm)
        {
            // The grid shares this wrapper's uid and parent but wraps a new Grid of its own.
            mZwGrid = new ZwGrid(uid, parentElm, new Grid());
            mZwGrid.Margin = new System.Windows.Thickness(1);
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            mZwGrid.ColumnDefinitions.Add(new ColumnDefinition());
            // When isShowImg is false, column 0 is still defined but stays empty and mZwImage
            // remains null.
            if(isShowImg)
            {
                mZwImage = new ZwImage(Guid.NewGuid().ToString(), mZwGrid, new Image());
                mZwImage.Margin = new System.Windows.Thickness(2,0,2,0);
                mZwImage.Height = 16;
                mZwImage.Width = 16;
                mZwImage.SetValue(Grid.ColumnProperty, 0);
                mZwGrid.AddChildElement(mZwImage);
            }
            mComboBoxBase = new ZwRibbonComboBoxBase(Guid.NewGuid().ToString(), mZwGrid, frameworkElm);
            // Tag holds the wrapper itself, so code that reads Tag from it gets the
            // ZwRibbonComboBoxBase object.
            mComboBoxBase.Tag = mComboBoxBase;
            mComboBoxBase.SetValue(Grid.ColumnProperty, 1);
            mZwGrid.AddChildElement(mComboBoxBase);
        }

        /// <summary>
        /// Reads and writes the icon with no null check, so it relies on the image that is built
        /// only when isShowImg is true.
        /// </summary>
        public ImageSource Source
        {
            get
            {
                return mZwImage.Source;
            }
            set
            {
                mZwImage.Source = value;
            }
        }

        public ZwGrid ZwGrid => mZwGrid;
    }
}
