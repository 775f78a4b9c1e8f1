/*
 * Wraps a WPF Grid so its row and column collections can be edited through the Ribbon element
 * tree, and passes style refreshes on to its child elements. The composite spinner controls each
 * build one of these, add column definitions, then add children placed by Grid.ColumnProperty.
 */
using ZwRibbonBase;
namespace RalreLix
{
    using System.Windows.Controls;

    /// <summary>
    /// Grid控件
    /// </summary>
    public class ZwGrid : ZwCustomControlBase
    {
        #region 构造函数、属性

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="parentElm">父控件</param>
        /// <param name="frameworkElm">WPF控件</param>
        public ZwGrid(string uid, IWPFElement parentElm, Grid frameworkElm)
            : base(uid, EnumControlType.Grid, parentElm, frameworkElm)
        {

        }

        /// <summary>
        /// 对应的WPF控件
        /// </summary>
        public Grid _Grid
        {
            get
            {
                // Returns null if FrameworkElm is not a Grid; ColumnDefinitions and RowDefinitions
                // use the result unchecked.
                return this.FrameworkElm as Grid;
            }
        }

        /// <summary>
        /// 设置列
        /// </summary>
        public ColumnDefinitionCollection ColumnDefinitions
        {
            get
            {
                return _Grid.ColumnDefinitions;
            }
        }

        /// <summary>
        /// 设置行
        /// </summary>
        public RowDefinitionCollection RowDefinitions
        {
            get
            {
                return _Grid.RowDefinitions;
            }
        }

        /// <summary>
        /// 更新UICreator中指定的Ribbon控件的UI样式
        /// </summary>
        public override void UpdateUIStyle()
        {
            // A grid with no child list has nothing to refresh. Otherwise each non-null child
            // updates itself, so a nested ZwGrid in turn refreshes its own children.
            if (this.ChildElements == null)
            {
                return;
            }

            foreach (IWPFElement element in this.ChildElements)
            {
                if (element != null)
                {
                    element.UpdateUIStyle();
                }
            }
        }

        #endregion
    }
}
