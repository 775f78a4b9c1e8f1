/*
 * A drop-down list that shows a part's structure parameters as SmartComboxItem entries and maps
 * between the chosen entry and its numeric id. Either FillStructureParams overload rebuilds the
 * items from a ZWPartStructureParasDataTable, using column 2 as the shown name and column 1 as the
 * id, then selects the first entry. GetSelectId and GetSelectIndex read that list back, so they
 * only give useful results after a fill.
 */
using System;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl
{
    /// <summary>
    /// 零件构造选择列表框
    /// </summary>
    public partial class CompStructureCombox : ComboBox
    {
        #region 构造函数

        public CompStructureCombox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers the control with a designer container so it is disposed with it; a null
        /// container throws here before InitializeComponent runs.
        /// </summary>
        public CompStructureCombox(System.ComponentModel.IContainer container)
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
        /// <param name="partID"></param>
        internal void FillStructureParams(string fileNameSPB, int partID)
        {
            // Any failure while loading or filling is shown with its full text in a message box
            // and swallowed, so the caller sees no error and the list may be left cleared or
            // partly filled.
            try
            {
                ZWPartStructureParasDataTable partStructParaTable = SPBHelper.GetPartStructPara(fileNameSPB, partID);
                // A null table leaves the current items untouched, while an empty table clears the
                // list and leaves nothing selected.
                if (partStructParaTable == null)
                    return;

                int i = -1;
                this.Items.Clear();
                foreach (ZWPartStructureParasRow row in partStructParaTable)
                {
                    i++;
                    // Tag records the row position, so the first row gets 0 and the second 1;
                    // string.Format turns a DBNull cell into an empty string instead of throwing.
                    SmartComboxItem selectedItem = new SmartComboxItem(string.Format("{0}", row[2]),
                                                                       string.Format("{0}", row[1]), i);
                    this.Items.Add(selectedItem);
                }

                this.DisplayMember = "Name";
                this.ValueMember = "Id";

                // An empty list gets -1 because index 0 would be out of range; otherwise the first
                // entry is selected.
                this.SelectedIndex = this.Items.Count > 0 ? 0 : -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Same fill as the file-based overload but from a table the caller already holds, and
        /// without a catch, so errors reach the caller.
        /// </summary>
        internal void FillStructureParams(ZWPartStructureParasDataTable dtStructureParas)
        {
            if (dtStructureParas == null)
                return;

            int i = -1;
            Items.Clear();
            foreach (ZWPartStructureParasRow row in dtStructureParas)
            {
                i++;
                SmartComboxItem selectedItem = new SmartComboxItem(string.Format("{0}", row[2]),
                                                                   string.Format("{0}", row[1]), i);
                Items.Add(selectedItem);
            }

            this.DisplayMember = "Name";
            this.ValueMember = "Id";

            this.SelectedIndex = Items.Count > 0 ? 0 : -1;
        }

        public int GetSelectId()
        {
            // The cast expects every item to come from a fill method; returns 0 when nothing is
            // selected and throws if the selected Id is not an integer, as an empty Id from a
            // DBNull cell would.
            SmartComboxItem selectedItem = (SmartComboxItem)this.SelectedItem;

            return selectedItem == null ? 0 : int.Parse(selectedItem.Id);
        }

        /// <summary>
        /// 根据 structureId 获取选择索引
        /// </summary>
        /// <returns></returns>
        public int GetSelectIndex(int structureId)
        {
            // Ids of 0 or below, or an empty list, skip the search. The counter i runs one ahead
            // of j, so i - 1 is the matching position: for Ids 5, 7, 9 and structureId 7 the
            // result is 1. No match also returns 0, the same as a match on the first entry.
            if (structureId > 0 && this.Items.Count > 0)
            {
                int i = 0;
                for (int j = 0; j < this.Items.Count; j++)
                {
                    i++;
                    SmartComboxItem selectedItem = (SmartComboxItem)this.Items[j];

                    if (structureId == (int.Parse(selectedItem.Id)))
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
