/*
 * Stores an int in each cell and displays it through the owning column's lookup list. Formatting
 * replaces a matching value with its display text, and editing uses a CompEditingControl filled
 * from the same list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace Extensions
{
    class DataGridViewCmbCell : DataGridViewTextBoxCell
    {
        public DataGridViewCmbCell()
            : base()
        {
            this.ValueType = typeof(int);
        }

        /// <summary>
        /// The grid uses a CompEditingControl when this cell enters edit mode.
        /// </summary>
        public override Type EditType
        {
            get
            {
                return typeof(CompEditingControl);
            }
        }

        /// <summary>
        /// A null value is formatted as 0. Any other value is shown with the ObjDisp of the first
        /// item whose ObjValue text equals the value's text. For example, value 2 with an item
        /// {ObjValue 2, ObjDisp "Bolt"} shows "Bolt". DBNull and unmatched values fall back to the
        /// base formatting. The cast requires the cell to sit in a DataGridViewCmbColumn.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (value==null)
            {
                value = 0;
                return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }
            DataGridViewCmbColumn column = (DataGridViewCmbColumn)this.OwningColumn;

            List<LookUpObj> listItems = column.ListItems;
            if (value != null && value != DBNull.Value)
            {
                foreach (LookUpObj item in listItems)
                {
                    if (value.ToString() == item.ObjValue.ToString())
                    {
                        return item.ObjDisp.ToString();
                    }
                }
            }
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewCmbColumn column = this.OwningColumn as DataGridViewCmbColumn;
            CompEditingControl dg = this.DataGridView.EditingControl as CompEditingControl;

            // Compares references only. The items are rebuilt when the control last held another
            // column's list, but changes made inside the same list object are not copied again.
            if (dg.listItems != column.ListItems)
            {
                dg.listItems = column.ListItems;
                dg.FillItems();
            }
        }
    }
}
