/*
 * A drop-down list of text style names that keeps each style's id beside its shown name. Both
 * FillTextStyleParams overloads rebuild the items from a ZWTextStyleNameDataTable, taking column 1
 * as the name and column 0 as the id, and select the first entry. GetSelectId and GetSelectIndex
 * convert between the selected entry and its integer id, so they depend on a fill having run
 * first.
 */
using System;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl
{
    /// <summary>
    /// 文字样式名称选择列表框
    /// </summary>
    public partial class CompTextStyleNameCombox : ComboBox
    {
        #region 构造函数

        public CompTextStyleNameCombox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the control to the given designer container for disposal; passing null throws
        /// before the designer setup runs.
        /// </summary>
        public CompTextStyleNameCombox(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        #endregion

        #region 方法

        /// <summary>
        /// 初始化列表框
        /// </summary>
        /// <param name="fileNameSPB"></param>
        internal void FillTextStyleParams(string fileNameSPB)
        {
            // Errors from reading the SPB file or building items are reported in a message box and
            // swallowed, so the caller gets no signal that the list may be empty or incomplete.
            try
            {
                ZWTextStyleNameDataTable textStyleNameTable = SPBHelper.GetPartTextStyleName(fileNameSPB);
                // A null table keeps whatever items were already present; an empty table clears
                // them and selects nothing.
                if (textStyleNameTable == null)
                    return;

                int i = -1;
                this.Items.Clear();
                foreach (ZWTextStyleNameRow row in textStyleNameTable)
                {
                    i++;
                    // Name comes from column 1 and Id from column 0, the reverse column order of
                    // the structure list; Tag is the zero-based row position.
                    SmartComboxItem selectedItem = new SmartComboxItem(string.Format("{0}", row[1]),
                                                                       string.Format("{0}", row[0]), i);
                    this.Items.Add(selectedItem);
                }

                this.DisplayMember = "Name";
                this.ValueMember = "Id";

                // Index 0 is only valid when there is at least one item, so an empty list gets -1.
                this.SelectedIndex = this.Items.Count > 0 ? 0 : -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Fills from a table supplied by the caller; unlike the file overload it has no catch, so
        /// exceptions propagate.
        /// </summary>
        internal void FillTextStyleParams(ZWTextStyleNameDataTable dtTextStyleParas)
        {
            if (dtTextStyleParas == null)
                return;

            int i = -1;
            Items.Clear();
            foreach (ZWTextStyleNameRow row in dtTextStyleParas)
            {
                i++;
                SmartComboxItem selectedItem = new SmartComboxItem(string.Format("{0}", row[1]),
                                                                   string.Format("{0}", row[0]), i);
                Items.Add(selectedItem);
            }

            this.DisplayMember = "Name";
            this.ValueMember = "Id";

            this.SelectedIndex = Items.Count > 0 ? 0 : -1;
        }

        public int GetSelectId()
        {
            // Gives 0 when no item is selected; a selected item whose Id does not parse as an
            // integer makes int.Parse throw.
            SmartComboxItem selectedItem = (SmartComboxItem)this.SelectedItem;

            return selectedItem == null ? 0 : int.Parse(selectedItem.Id);
        }

        /// <summary>
        /// 根据 textStyleNameId 获取选择索引
        /// </summary>
        /// <param name="textStyleNameId"></param>
        /// <returns></returns>
        public int GetSelectIndex(int textStyleNameId)
        {
            // Searches only for positive ids in a non-empty list and returns the zero-based
            // position of the first equal Id: Ids 2, 4 and textStyleNameId 4 give 1. A missing id
            // returns 0, which selects the first entry just as a real match there would.
            if (textStyleNameId > 0 && this.Items.Count > 0)
            {
                int i = 0;
                for (int j = 0; j < this.Items.Count; j++)
                {
                    i++;
                    SmartComboxItem selectedItem = (SmartComboxItem)this.Items[j];

                    if (textStyleNameId == (int.Parse(selectedItem.Id)))
                    {
                        return i - 1;
                    }
                }
            }

            return 0;
        }

        #endregion
    }
}
