/*
 * Two log viewers, one for operation records and one for alarm records, each showing a query
 * result in a virtual-mode grid. The constructor sets the filters and a 15-day date range. The
 * search button fills ShowTB from the log table class, and RefDG sets the grid's row count from
 * it. The grid then pulls each visible cell from ShowTB through CellValueNeeded. Column-header
 * clicks and row deletion receive ShowTB by reference and may replace it, so RefDG runs after
 * every change to keep the grid's row count in step with the table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Common;
using MySkins;

namespace Lift
{
    public partial class FrmOpLog : MyForm
    {
        string bRet = "";
        /// <summary>
        /// Backing store for the virtual grid; it starts empty, so before the first search every
        /// cell request fails the bounds check and shows nothing.
        /// </summary>
        DataTable ShowTB = new DataTable();
        Panel panel1;
        DataGridView DgLog;
        Label Lbl0;
        Label label4;
        Label Lbl2;
        Label Lbl1;
        DateTimePicker DTET;
        DateTimePicker DTST;
        ComboBox CmbName;
        ComboBox CmbType;
        Button BtnFind;
        ContextMenuStrip RbMnu;
        ToolStripMenuItem RbMnu0;
        ToolStripMenuItem RbMnu1;
        Label LblSum;
        DataGridViewTextBoxColumn GdLog0;
        DataGridViewTextBoxColumn GdLog1;
        DataGridViewTextBoxColumn GdLog2;
        DataGridViewTextBoxColumn GdLog3;
        DataGridViewTextBoxColumn GdLog4;
        TextBox TxtRemark;
        Label LblRemark;

        public FrmOpLog()
        {
            InitializeComponent();
            clsmain.SetGUILag(this);
            clsmain.SetContextMenuStrip(RbMnu, Name);//获得操作权限
            // Index 0 is never produced by the code-to-text mapping in CellValueNeeded, which
            // starts at Items[1].
            CmbType.SelectedIndex = 0;
            ClsSysUserTB.FillUserNames(CmbName);
            // DTET is midnight at the start of tomorrow and DTST midnight 15 days before that, so
            // any time today gives a range covering today and the 14 days before it.
            DTET.Value = DateTime.Now.Date.AddDays(1);
            DTST.Value = DTET.Value.AddDays(-15);
        }
        private void DgLog_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ClsTable.ColumnHeaderOperate(ref ShowTB, sender, e);
        }
        /// <summary>
        /// Grid column i shows ShowTB column i; the bounds check drops requests for rows or columns
        /// the current table does not have.
        /// </summary>
        private void DgLog_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.ColumnIndex > -1 && e.RowIndex > -1 &&
                    e.RowIndex < ShowTB.Rows.Count && e.ColumnIndex < ShowTB.Columns.Count)
                {
                    switch (ShowTB.Columns[e.ColumnIndex].ColumnName.ToUpper())
                    {
                        case "OPITEMS":
                            // The stored code is shown as the CmbType item one place further on,
                            // so code 3 displays Items[4]; an out-of-range code leaves the cell
                            // unset, and a non-numeric value falls to the outer catch.
                            int nCnt = int.Parse(ShowTB.Rows[e.RowIndex][e.ColumnIndex].ToString());
                            try
                            {
                                e.Value = CmbType.Items[nCnt + 1].ToString();
                            }
                            catch { }
                            break;
                        default:
                            e.Value = ShowTB.Rows[e.RowIndex][e.ColumnIndex];
                            break;
                    }
                    // A "合计" value in column 1 marks a summary row; other rows are reset
                    // explicitly because a row keeps its style from earlier cell requests.
                    if (e.ColumnIndex == 1)
                    {
                        if (e.Value.ToString() == "合计")
                        {
                            DgLog.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(DgLog.DefaultCellStyle.Font, FontStyle.Bold);
                            DgLog.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightBlue;
                        }
                        else
                        {
                            DgLog.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(DgLog.DefaultCellStyle.Font, FontStyle.Regular);
                            DgLog.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// DelectSel gets ShowTB by reference and may change it, so RefDG must follow to resize the
        /// grid.
        /// </summary>
        private void RbMnu0_Click(object sender, EventArgs e)
        {
            OperateLogTB.DelectSel(this, DgLog.SelectedRows, 0, ref ShowTB);
            RefDG();
        }
        private void RbMnu1_Click(object sender, EventArgs e)
        {
            // Exports the grid's current rows to CSV, then redraws it.
            ClsExImPort.GridExportCSV(this, DgLog, 0, "");
            RefDG();
        }
        /// <summary>
        /// Delete is offered only with a selection, and export only when the grid has rows.
        /// </summary>
        private void RbMnu_Opening(object sender, CancelEventArgs e)
        {
            RbMnu0.Visible = DgLog.SelectedRows.Count > 0;
            RbMnu1.Visible = DgLog.RowCount > 0;
        }
        /// <summary>
        /// Every filter is passed as typed, including free text from CmbName and TxtRemark; an
        /// empty result shows a notice but RefDG still runs, so the rows of the previous search are
        /// cleared.
        /// </summary>
        private void BtnFind_Click(object sender, EventArgs e)
        {
            ShowTB = OperateLogTB.LoadData(this, CmbType.SelectedIndex,CmbName.Text ,TxtRemark.Text ,DTST.Value, DTET.Value);
            if (ShowTB.Rows.Count < 1)
            {
                FrmNotice.ShowMe(this, clsmain.SysInfo[291], Color.Red, 0.015f);
            }
            RefDG();
        }
        /// <summary>
        /// In virtual mode RowCount is the only row information the grid holds; Refresh makes it
        /// ask CellValueNeeded again for every visible cell.
        /// </summary>
        private void RefDG()
        {
            DgLog.RowCount = ShowTB.Rows.Count;
            DgLog.Refresh();
            LblSum.Text = clsmain.SysInfo[256] + ShowTB.Rows.Count.ToString();
        }

    }

    public partial class FrmAlLog : MyForm
    {
        string bRet = "";
        DataTable ShowTB = new DataTable();
        Panel panel1;
        DataGridView DgLog;
        Label Lbl0;
        Label label4;
        Label Lbl2;
        Label Lbl1;
        DateTimePicker DTET;
        DateTimePicker DTST;
        ComboBox CmbRegionCode;
        ComboBox CmbType;
        Button BtnFind;
        ContextMenuStrip RbMnu;
        ToolStripMenuItem RbMnu0;
        ToolStripMenuItem RbMnu1;
        DataGridViewTextBoxColumn GdLog0;
        DataGridViewTextBoxColumn GdLog1;
        DataGridViewTextBoxColumn GdLog2;
        DataGridViewTextBoxColumn GdLog3;
        DataGridViewTextBoxColumn GdLog4;
        DataGridViewTextBoxColumn GdLog5;
        Label LblSum;

        public FrmAlLog()
        {
            InitializeComponent();
            clsmain.SetGUILag(this);
            clsmain.SetContextMenuStrip(RbMnu, Name);//获得操作权限
            CmbType.SelectedIndex = 0;
            // Fills the region-code list that BtnFind later parses as an integer.
            ClsDeviceTB.FillRegionCodes(this, CmbRegionCode, 0);
            DTET.Value = DateTime.Now.Date.AddDays(1);
            DTST.Value = DTET.Value.AddDays(-15);
        }
        private void DgLog_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ClsTable.ColumnHeaderOperate(ref ShowTB, sender, e);
        }
        /// <summary>
        /// Same column-by-index lookup and bounds check as the operation-log grid.
        /// </summary>
        private void DgLog_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex > -1 && e.RowIndex > -1 &&
                e.RowIndex < ShowTB.Rows.Count && e.ColumnIndex < ShowTB.Columns.Count)
            {
                switch (ShowTB.Columns[e.ColumnIndex].ColumnName.ToUpper())
                {
                    case "ALARMTYPE":
                        try
                        {
                            // The parse and the lookup share one try, so a bad or out-of-range
                            // alarm code leaves the cell unset; code 0 displays Items[1].
                            int nCnt = int.Parse(ShowTB.Rows[e.RowIndex][e.ColumnIndex].ToString());
                            e.Value = CmbType.Items[nCnt + 1].ToString();
                        }catch { }
                        break;
                    default:
                        e.Value = ShowTB.Rows[e.RowIndex][e.ColumnIndex];
                        break;
                }
                if (e.ColumnIndex == 1)
                {
                    if (e.Value.ToString() == "合计")
                    {
                        DgLog.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(DgLog.DefaultCellStyle.Font, FontStyle.Bold);
                        DgLog.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightBlue;
                    }
                    else
                    {
                        DgLog.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(DgLog.DefaultCellStyle.Font, FontStyle.Regular);
                        DgLog.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                    }
                }
            }
        }

        private void RbMnu0_Click(object sender, EventArgs e)
        {
            AlarmLogTB.DelectSel(this, DgLog.SelectedRows, 0, ref ShowTB);
            RefDG();
        }
        private void RbMnu1_Click(object sender, EventArgs e)
        {
            ClsExImPort.GridExportCSV(this, DgLog, 0, "");
            RefDG();
        }
        private void RbMnu_Opening(object sender, CancelEventArgs e)
        {
            RbMnu0.Visible = DgLog.SelectedRows.Count > 0;
            RbMnu1.Visible = DgLog.RowCount > 0;
        }
        private void BtnFind_Click(object sender, EventArgs e)
        {
            // If the region text is not an integer, including when it is empty, -1 is passed to
            // LoadData.
            int nRegionCode = -1;
            try
            {
                nRegionCode = int.Parse(CmbRegionCode.Text);
            }
            catch
            {
                
            }
            ShowTB = AlarmLogTB.LoadData(this, CmbType.SelectedIndex, nRegionCode, DTST.Value, DTET.Value);
            if (ShowTB.Rows.Count < 1)
            {
                FrmNotice.ShowMe(this, clsmain.SysInfo[291], Color.Red, 0.015f);
            }
            RefDG();
        }
        /// <summary>
        /// Resizes the grid to ShowTB, forces the cells to be fetched again and shows the row count
        /// after the prefix text.
        /// </summary>
        private void RefDG()
        {
            DgLog.RowCount = ShowTB.Rows.Count;
            DgLog.Refresh();
            LblSum.Text = clsmain.SysInfo[256] + ShowTB.Rows.Count.ToString();
        }
        
    }
}
