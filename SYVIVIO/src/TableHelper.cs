/*
 * Prepares a grid for display by numbering each current row's header from 1, turning off column
 * sorting and fitting the header column width.
 */
using System.Windows.Forms;
namespace SYVIVIO
{
    class TableHelper
    {
        // DataGridView 스타일 초기화 함수
        public static void InitDataGridView(DataGridView dgv)
        {
            for( int i = 0; i < dgv.RowCount; i++)
            {
                // Index 0 shows "1"; only rows present when called get numbers.
                dgv.Rows[i].HeaderCell.Value = string.Format("{0}",i+1);
            }
            
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            dgv.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            // Removes the blank new-row line, so it never receives a number.
            dgv.AllowUserToAddRows = false;
        }
    }
    
}
