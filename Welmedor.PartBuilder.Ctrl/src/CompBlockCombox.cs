/*
 * Fills a ComboBox with one entry per row of a block table and maps between the selected entry and
 * an integer id. FillBlockParams either gets the table from SPBHelper.GetPartBlock for a file name
 * or takes a table already built. It clears the items, adds one SmartComboxItem per row and then
 * selects the first entry. The SmartComboxItem takes column 1 as its first argument and column 0
 * as its second. GetSelectId and GetSelectIndex read the same items back and parse each Id as an
 * int, so column 0 must hold integer text.
 */
using System;
using System.Windows.Forms;
using SPBSM = Welmedor.PartBuilder.Data.Controller;
using System.ComponentModel;
using Welmedor.PartBuilder.Ctrl;

namespace Welmedor.PartBuilder.Ctrl
{
    public class CompBlockCombox : ComboBox
    {
        private IContainer components;

        public CompBlockCombox()
        {
            this.InitializeComponent();
        }
        public CompBlockCombox(IContainer container)
        {
            container.Add(this);

            this.InitializeComponent();
        }
        /// <summary>
        /// Any exception from the fetch or the filling is shown in a message box and not thrown. A
        /// null table returns before Items is cleared, so the old entries stay.
        /// </summary>
        internal void FillBlockParams(string fileNameSPB)
        {
            try
            {

                Data.DataSetModel.ZWEnt_BlockDataTable dtBlockParas = SPBSM.SPBHelper.GetPartBlock(
                     fileNameSPB);
                if (dtBlockParas == null)
                {
                    return;
                }
                // Starts at -1 and is raised before each use, so the items get 0, 1, 2… in the
                // same order as their positions in Items.
                int index = -1;
                Items.Clear();

                foreach (System.Data.DataRow dr in dtBlockParas)
                {

                    index++;
                    SmartComboxItem item = new SmartComboxItem(string.Format("{0}", dr[1]),
                        string.Format("{0}", dr[0]), index);
                    this.Items.Add(item);
                }
                this.DisplayMember = "Name";
                this.ValueMember = "Id";
                this.SelectedIndex = (this.Items.Count > 0) ? 0 : -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Fills the same way as the overload above, but has no try block, so exceptions reach the
        /// caller.
        /// </summary>
        internal void FillBlockParams(Data.DataSetModel.ZWEnt_BlockDataTable dtBlockParas)
        {

            if (dtBlockParas == null)
            {
                return;
            }
            int index = -1;
            Items.Clear();

            foreach (System.Data.DataRow dr in dtBlockParas)
            {

                index++;
                SmartComboxItem item = new SmartComboxItem(string.Format("{0}", dr[1]),
                    string.Format("{0}", dr[0]), index);
                this.Items.Add(item);
            }
            this.DisplayMember = "Name";
            this.ValueMember = "Id";
            this.SelectedIndex = (this.Items.Count > 0) ? 0 : -1;
        }
        /// <summary>
        /// Returns 0 when nothing is selected. int.Parse throws if the selected Id is not integer
        /// text.
        /// </summary>
        public int GetSelectId()
        {
            SmartComboxItem item = (SmartComboxItem)this.SelectedItem;
            if (item == null)
            {
                return 0;
            }
            return int.Parse(item.Id);

        }
        /// <summary>
        /// Returns the position of the first item whose Id equals blockIdId. It returns -1 for an
        /// id of 0 or less, an empty list or no match. selectIndex runs one ahead of i, so a match
        /// at i = 2 gives selectIndex 3 and returns 2.
        /// </summary>
        public int GetSelectIndex(int blockIdId)
        {
            if (blockIdId > 0 && this.Items.Count > 0)
            {
                int selectIndex = 0;

                for (int i = 0; i < this.Items.Count; i++)
                {
                    selectIndex++;
                    SmartComboxItem item = (SmartComboxItem)this.Items[i];
                    if (blockIdId == int.Parse(item.Id))
                    {
                        return selectIndex - 1;
                    }

                }
            }
            return -1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
