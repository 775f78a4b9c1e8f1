/*
 * A DataGridView that shows 1-based row numbers in right-aligned row headers and renumbers from
 * the affected row whenever rows are added or removed. Code that rebinds it clears isSetRowNum
 * first to skip that per-change work, then calls SetRowNum(0).
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Welmedor.PartBuilder.Ctrl
{
    public class CompGrid : DataGridView
    {
        private const int CUSTOM_CONTENT_HEIGHT = 0;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// When false, SetRowNum returns at once; callers must set it back to true.
        /// </summary>
        public bool isSetRowNum = true;

        private Padding newPadding = new Padding(0);

        public CompGrid()
        {
            this.InitializeComponent();

            this.SetRowHeaderWidth();
        }

        public CompGrid(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            this.InitializeComponent();

            this.SetRowHeaderWidth();
        }

        /// <summary>
        /// Row i's header shows i + 1 from startIndex to the last row, so SetRowNum(3) writes 4, 5
        /// and so on into rows 3 onward.
        /// </summary>
        public void SetRowNum(int startIndex)
        {
            if (!this.isSetRowNum)
            {
                return;
            }
            this.SuspendLayout();
            for (int i = startIndex; i < this.Rows.Count; i++)
            {
                this.Rows[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
            this.ResumeLayout();
        }

        private void SetRowHeaderWidth()
        {
            this.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.ShowRowErrors = false;
            this.ShowCellErrors = false;
            this.ShowEditingIcon = false;
            this.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Rows after the removed ones have moved up, so numbering restarts at the removal index.
        /// </summary>
        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            base.OnRowsRemoved(e);
            if (this.Rows.Count == 0)
            {
                return;
            }

            this.SetRowNum(e.RowIndex);
        }

        /// <summary>
        /// Added rows push the ones after them down, so renumbering starts at the first added row.
        /// </summary>
        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            if (this.Rows.Count == 0)
            {
                return;
            }
            this.SetRowNum(e.RowIndex);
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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.RowTemplate.Height = 23;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
