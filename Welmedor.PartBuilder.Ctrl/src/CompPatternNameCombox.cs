/*
 * A drop-down list of fill pattern names read from a part library file. FillPatternNameParams
 * loads one SmartComboxItem per pattern row, with the row's ID as its Id string, and selects the
 * first item. GetSelectId and GetSelectIndex convert between that Id and list positions.
 */
using System;
using System.Windows.Forms;
using Welmedor.PartBuilder.Data.Controller;
using static Welmedor.PartBuilder.Data.DataSetModel;

namespace Welmedor.PartBuilder.Ctrl
{
    /// <summary>
    /// 填充图案名称选择列表框
    /// </summary>
    public class CompPatternNameCombox : ComboBox
    {
        public CompPatternNameCombox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            FormattingEnabled = true;
        }

        public CompPatternNameCombox(System.ComponentModel.IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// 初始化列表框：显示图案名称，Id 为图案 ID。
        /// </summary>
        internal void FillPatternNameParams(string fileNameSPB)
        {
            try
            {
                ZWPatternNameDataTable patternNameTable = SPBHelper.GetPartPatternName(fileNameSPB);
                // A null table leaves the existing items untouched.
                if (patternNameTable == null)
                    return;

                // i is each item's zero-based position in the list.
                int i = -1;
                this.Items.Clear();
                foreach (ZWPatternNameRow row in patternNameTable)
                {
                    i++;
                    this.Items.Add(new SmartComboxItem(row.Name, string.Format("{0}", row.ID), i));
                }

                this.DisplayMember = "Name";
                this.ValueMember = "Id";
                this.SelectedIndex = this.Items.Count > 0 ? 0 : -1;
            }
            catch (Exception ex)
            {
                // Errors are shown and not rethrown, so the list may be left partly filled.
                MessageBox.Show(ex.ToString());
            }
        }

        public int GetSelectId()
        {
            SmartComboxItem selectedItem = (SmartComboxItem)this.SelectedItem;
            // Returns 0 when nothing is selected; otherwise it parses the Id string.
            return selectedItem == null ? 0 : int.Parse(selectedItem.Id);
        }

        /// <summary>
        /// 根据图案 ID 获取选择索引，找不到时为 0。
        /// </summary>
        public int GetSelectIndex(int patternNameId)
        {
            for (int j = 0; j < this.Items.Count; j++)
            {
                if (patternNameId == int.Parse(((SmartComboxItem)this.Items[j]).Id))
                    return j;
            }
            // An ID not found in the list maps to index 0, the first pattern.
            return 0;
        }
    }
}
