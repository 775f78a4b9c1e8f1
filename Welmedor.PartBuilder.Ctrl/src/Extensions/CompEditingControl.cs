/*
 * Serves as the drop-down editor that a DataGridView hosts while a lookup cell is being edited.
 * The grid stores and reads back the row index, the owning grid and the value-changed flag through
 * the interface properties. When editing starts, the selection is set from the cell's current
 * value. Each later change of selection marks the cell dirty, so the grid takes the selected
 * item's ObjValue text as the new value. The item list is shared by reference with the column and
 * is copied into Items only by FillItems.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Extensions
{
    public class CompEditingControl : ComboBox, IDataGridViewEditingControl
    {
        private DataGridView dataGridView;
        private bool valueChanged = false;
        int rowIndex = -1;
        /// <summary>
        /// Set by the owning cell before FillItems runs. FillItems enumerates it, so it must not be
        /// null at that point.
        /// </summary>
        public List<LookUpObj> listItems;

        public CompEditingControl()
        {
            // DropDownList blocks free typing, so the formatted value comes either from a listed
            // item or from the "0" fallback.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
        #region IDataGridViewEditingControl Members

        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }

        public bool EditingControlValueChanged
        {
            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }
            set
            {
                dataGridView = value;
            }
        }

        /// <summary>
        /// Returns the selected item's ObjValue text, or "0" when nothing is selected. The setter
        /// discards what it is given, so the selection alone decides the value.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                LookUpObj item = this.SelectedItem as LookUpObj;
                if (item != null)
                {
                    return item.ObjValue.ToString();
                }
                return "0";
            }
            set { }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        /// <summary>
        /// Ignores the context and returns the same text as EditingControlFormattedValue.
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return this.EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
        }

        /// <summary>
        /// The arrow, Home, End, PageUp and PageDown keys stay with the combo box so it can move
        /// through its items. Any other key goes to it only when the grid does not want that key.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        /// <summary>
        /// Selects the item whose ObjValue text equals the cell value's text; a null, DBNull or
        /// unmatched value leaves nothing selected.
        /// </summary>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            object value = this.dataGridView.CurrentCell.Value;
            // The grid reuses one editing control across cells, so the last cell's selection is
            // cleared before matching.
            this.SelectedIndex = -1;
            if (value != null && value != DBNull.Value)
            {
                foreach (LookUpObj item in this.Items)
                {
                    if (value.ToString() == item.ObjValue.ToString())
                    {
                        this.SelectedItem = item;
                        break;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Sets the flag and calls NotifyCurrentCellDirty, so the grid knows the cell holds an
        /// uncommitted edit and reads EditingControlFormattedValue when it commits.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            this.valueChanged = true;
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }

        /// <summary>
        /// Rebuilds Items from listItems. DisplayMember and ValueMember name LookUpObj's ObjDisp
        /// and ObjValue properties, so each entry shows its ObjDisp.
        /// </summary>
        internal void FillItems()
        {
            this.Items.Clear();
            foreach (LookUpObj item in this.listItems)
            {
                this.Items.Add(item);
            }
            this.DisplayMember = "ObjDisp";
            this.ValueMember = "ObjValue";
        }
    }
}
