/*
 * A ListView shown in Details view whose registered cells can be edited in place. A double-click
 * hit-tests the cell and StartEdit looks it up in the cell registry; if found, it lays a TextBox,
 * or a ComboBox for cells registered with items, over the cell's bounds. EndEdit then writes the
 * editor's text back to the subitem unless the edit was cancelled, removes the editor and disposes
 * it. Cells are registered per row and column, and row -1 stands for every row. One editor is open
 * at a time, held in editor together with the item and column it edits. CompListViewExChildViews
 * adds only a RootName string.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace Welmedor.PartBuilder.Ctrl
{
    /// <summary>
    /// 可编辑的列表：登记过的单元格双击后就地编辑，文本单元格用文本框，下拉单元格用下拉框；编辑结果写回子项。
    /// 行号 -1 表示所有行。
    /// </summary>
    public class CompListViewExChildProperty : ListView
    {
        /// <summary>
        /// Registered cells, keyed by Key(row, col). The value is the combo's item list, or null
        /// for a text cell, so a null value still counts as registered.
        /// </summary>
        private readonly Dictionary<long, StringCollection> cells = new Dictionary<long, StringCollection>();
        /// <summary>
        /// The open editor, or null when none is open; EndEdit uses null to mean there is nothing
        /// to close.
        /// </summary>
        private Control editor;
        private ListViewItem editItem;
        private int editColumn;

        public CompListViewExChildProperty()
        {
            FullRowSelect = true;
            View = View.Details;
        }

        /// <summary>
        /// 编辑时补齐缺少的子项。
        /// </summary>
        public bool AddSubItem { get; set; }

        /// <summary>
        /// 下拉框选中后即结束编辑。
        /// </summary>
        public bool HideComboAfterSelChange { get; set; }

        public string SPBFile { get; set; } = string.Empty;

        public int PartId { get; set; }

        /// <summary>
        /// Packs row into the high 32 bits and col into the low 32 bits. Row 2, col 3 gives
        /// 0x0000000200000003, and row -1, col 1 gives 0xFFFFFFFF00000001. Casting col to uint
        /// keeps it from sign-extending over the row bits.
        /// </summary>
        private static long Key(int row, int col)
        {
            return ((long)row << 32) | (uint)col;
        }

        public void AddEditableCell(int row, int col)
        {
            // Registering the same cell again replaces the earlier entry, so a combo cell becomes
            // a text cell.
            cells[Key(row, col)] = null;
        }

        public void AddComboBoxCell(int row, int col, StringCollection items)
        {
            cells[Key(row, col)] = items;
        }

        /// <summary>
        /// 结束当前编辑并写回。
        /// </summary>
        public void OnForceHideControl()
        {
            EndEdit(true);
        }

        private bool TryGetCell(int row, int col, out StringCollection items)
        {
            // An entry for the exact row wins over the row -1 entry of the same column.
            return cells.TryGetValue(Key(row, col), out items) || cells.TryGetValue(Key(-1, col), out items);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            ListViewHitTestInfo hit = HitTest(e.Location);
            if (hit.Item == null) return;
            // SubItem is null when the click falls right of the item's last existing subitem.
            int col = hit.SubItem == null ? 0 : hit.Item.SubItems.IndexOf(hit.SubItem);
            if (hit.SubItem == null)
            {
                // 点在缺少的子项上：按列的位置找出列号。
                int x = 0;
                // Example with column widths 100, 80 and 60: e.X = 150 lies in [100, 180), so col
                // is 1. A click past 240 leaves col at -1, and no edit starts.
                col = -1;
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (e.X >= x && e.X < x + Columns[i].Width) col = i;
                    x += Columns[i].Width;
                }
            }
            if (col >= 0) StartEdit(hit.Item, col);
        }

        /// <summary>
        /// 在单元格上打开编辑控件。
        /// </summary>
        public void StartEdit(ListViewItem item, int col)
        {
            StringCollection items;
            // An unregistered cell does nothing, and any open edit stays open.
            if (!TryGetCell(item.Index, col, out items)) return;
            // An open edit is committed before the new one starts.
            EndEdit(true);
            if (col >= item.SubItems.Count)
            {
                // Without AddSubItem a missing subitem cannot be edited. With it, empty subitems
                // are appended up to col; for col 3 on an item with 2 subitems, two are added.
                if (!AddSubItem) return;
                while (item.SubItems.Count <= col) item.SubItems.Add(string.Empty);
            }
            editItem = item;
            editColumn = col;
            editor = CreateEditor(items);
            editor.Text = item.SubItems[col].Text;
            Rectangle bounds = item.SubItems[col].Bounds;
            // The bounds of subitem 0 span the whole row, so the width is cut to the first column.
            if (col == 0 && Columns.Count > 0) bounds.Width = Columns[0].Width;
            // The editor is at least 40 pixels wide.
            editor.Bounds = new Rectangle(bounds.X, bounds.Y, Math.Max(bounds.Width, 40), bounds.Height);
            // Each new editor gets its own handlers: Leave and Enter commit, and Escape drops the
            // typed text.
            editor.Leave += (s, e) => EndEdit(true);
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) EndEdit(true);
                else if (e.KeyCode == Keys.Escape) EndEdit(false);
            };
            Controls.Add(editor);
            editor.Focus();
        }

        /// <summary>
        /// 下拉单元格用下拉框，其余用文本框。
        /// </summary>
        private Control CreateEditor(StringCollection items)
        {
            if (items == null) return new TextBox();
            ComboBox combo = new ComboBox();
            foreach (string s in items) combo.Items.Add(s);
            combo.SelectedIndexChanged += (s, e) =>
            {
                // BeginInvoke defers the end of the edit until the selection-change event has
                // returned, because EndEdit disposes the combo that raises it.
                if (HideComboAfterSelChange) BeginInvoke(new MethodInvoker(() => EndEdit(true)));
            };
            return combo;
        }

        private void EndEdit(bool accept)
        {
            Control current = editor;
            if (current == null) return;
            // The field is cleared before the write-back, so a Leave or key event that fires while
            // the editor is removed finds no editor and returns.
            editor = null;
            // The text is written only if the column still exists on the item.
            if (accept && editItem != null && editColumn < editItem.SubItems.Count)
                editItem.SubItems[editColumn].Text = current.Text;
            Controls.Remove(current);
            current.Dispose();
        }
    }

    /// <summary>
    /// 零件视图列表（带复选框），RootName 为零件名称。
    /// </summary>
    public class CompListViewExChildViews : CompListViewExChildProperty
    {
        public string RootName { get; set; } = string.Empty;
    }
}
