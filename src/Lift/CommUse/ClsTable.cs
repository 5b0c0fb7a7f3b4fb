/*
 * Sorts a grid's backing DataTable by a clicked column header, toggling between ascending and
 * descending, and hands the sorted copy back to the caller through a ref parameter.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Lift
{
    class ClsTable
    {
        /// <summary>
        /// 单击列标题: 按该列排序(再次单击反向), 排好的表经 ref 交回, 刷新表格
        /// </summary>
        /// <param name="TB">表格显示的数据表</param>
        /// <param name="sender">DataGridView</param>
        /// <param name="e"></param>
        public static void ColumnHeaderOperate(ref DataTable TB, object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView DG = (DataGridView)sender;
            // Clicks on columns beyond the table's own columns are ignored.
            if (TB == null || e.ColumnIndex >= TB.Columns.Count)
                return;
            // Brackets let column names with spaces or symbols be used in a sort expression.
            string sCol = "[" + TB.Columns[e.ColumnIndex].ColumnName + "]";
            //表的 DefaultView.Sort 记着上次的排序
            string sSort = TB.DefaultView.Sort == sCol + " ASC" ? sCol + " DESC" : sCol + " ASC";
            // Copies only current rows, so deleted rows are left out, in the sorted order.
            DataTable Sorted = new DataView(TB, "", sSort, DataViewRowState.CurrentRows).ToTable();
            // The sort string is stored on the copy so the next click can see which way it was
            // sorted.
            Sorted.DefaultView.Sort = sSort;
            // Replaces the caller's variable with the sorted copy.
            TB = Sorted;
            DG.Invalidate();
        }
    }
}
