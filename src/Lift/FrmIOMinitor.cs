/*
 * Shows live in/out records for one device type. ShowMe loads the device table and opens the form
 * modally. On Shown, the form empties clsInOutDoorTB.ShowRealTable[DevType], starts a background
 * thread that calls clsInOutDoorTB.ReadRecords in a loop, and enables the timer. The grid runs in
 * virtual mode: the timer only matches its RowCount to the shared table, and CellValueNeeded reads
 * each value from that table, colouring rows and turning codes into texts. Closing the form sets
 * Stop and clsInOutDoorTB.StopRead.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using MySkins;

namespace Lift
{
    public partial class FrmIOMinitor : MyForm
    {
        System.Threading.Thread TH;
        string[] ArrStr = new string[4];
        object locker0 = new object();
        private byte DevType = 0;
        private string Ret = "";
        /// <summary>
        /// Checked by DoWork before each pass, so setting it ends the loop after the current
        /// ReadRecords call returns.
        /// </summary>
        private bool Stop = false;
        private DateTime ST = DateTime.Now;
        /// <summary>
        /// The device table handed to every ReadRecords call. If it has no rows, DoWork exits at
        /// once.
        /// </summary>
        private DataTable SelTB = new DataTable();

        public FrmIOMinitor()
        {
            InitializeComponent();
            clsmain.SetGUILag(this);
            clsmain.SetContextMenuStrip(RBIO, this.Name);
        }

        /// <summary>
        /// ShowDialog blocks until the form closes, so SelTB and DevType are set before Shown
        /// fires.
        /// </summary>
        public static void ShowMe(IWin32Window Owner, byte iDevType)
        {
            FrmIOMinitor frm = new FrmIOMinitor();
            frm.SelTB = ClsDeviceTB.LoadRegionDev(frm, -1, 0, 1, -1, null);
            frm.DevType = iDevType;
            frm.ShowDialog(Owner);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The slot stays null until Shown fills it, so early ticks do nothing.
            if (clsInOutDoorTB.ShowRealTable[DevType] != null)
            {
                // RowCount is reassigned only when it differs, and Refresh makes the grid request
                // the visible cell values again.
                if (DGInOutList0.RowCount != clsInOutDoorTB.ShowRealTable[DevType].Rows.Count)
                {
                    DGInOutList0.RowCount = clsInOutDoorTB.ShowRealTable[DevType].Rows.Count;
                    DGInOutList0.Refresh();
                }
            }
            Application.DoEvents();

        }

        private void DoWork()
        {
            while (!Stop && SelTB.Rows.Count > 0)
            {
                clsInOutDoorTB.ReadRecords(SelTB, true);
                System.Threading.Thread.Sleep(10); Application.DoEvents();
            }
        }

        private void FrmIOMinitor_Shown(object sender, EventArgs e)
        {
            clsInOutDoorTB.StopRead = false;
            // The load runs from one second ahead of now back to now, and then the result is
            // cleared. The table keeps its columns but starts with no rows, so only records read
            // after opening are shown.
            ST = DateTime.Now.AddSeconds(1);
            clsInOutDoorTB.ShowRealTable[DevType] = clsInOutDoorTB.LoadData(this, "null", "null", -1, ST, DateTime.Now, DevType, null);
            clsInOutDoorTB.ShowRealTable[DevType].Clear();
            clsInOutDoorTB.ShowRealTable[DevType].AcceptChanges();
            // The table is prepared before the thread and timer start, because the timer and the
            // cell handler index it directly.
            TH = new Thread(new ThreadStart(DoWork));
            TH.Start();
            timer1.Enabled = true;
        }

        private void FrmIOMinitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            Stop = true;
            // Shown resets StopRead to false, so a reopened monitor reads again.
            clsInOutDoorTB.StopRead = true;
            timer1.Enabled = false; GC.Collect();
        }

        private void DGInOutList0_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Passed by ref so ColumnHeaderOperate can replace the shared table in its slot.
            ClsTable.ColumnHeaderOperate(ref clsInOutDoorTB.ShowRealTable[DevType], sender, e);
        }

        private void DGInOutList0_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
                try
                {

                    // The grid's RowCount can lag behind the table, for example after Mnu0 clears
                    // it and before the next tick. Requests outside the table are ignored, and any
                    // parse error is swallowed by the empty catch.
                    if (e.ColumnIndex > -1 && e.RowIndex > -1 && e.RowIndex < clsInOutDoorTB.ShowRealTable[DevType].Rows.Count && e.ColumnIndex < clsInOutDoorTB.ShowRealTable[DevType].Columns.Count)
                    {
                        int iMode = 0;
                        // The row colour is set when column 1 is requested, from that row's
                        // IOType: 1 or 5 green, 2 or 3 orange, 4 or 6 red, anything else white.
                        if (e.ColumnIndex == 1)
                        {
                            iMode = int.Parse(clsInOutDoorTB.ShowRealTable[DevType].Rows[e.RowIndex]["IOType"].ToString());
                            switch (iMode)
                            {
                                case 1: case 5: DGInOutList0.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LimeGreen; break;
                                case 2: case 3: DGInOutList0.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Orange; break;
                                case 4: case 6: DGInOutList0.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Red; break;
                                default: DGInOutList0.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White; break;
                            }
                        }
                        // Grid column indexes are used directly as table column indexes.
                        switch (clsInOutDoorTB.ShowRealTable[DevType].Columns[e.ColumnIndex].ColumnName.ToUpper())
                        {
                            case "IOTYPE":
                                iMode = int.Parse(clsInOutDoorTB.ShowRealTable[DevType].Rows[e.RowIndex][e.ColumnIndex].ToString());
                                // IOType codes 0 to 7 map to SysInfo[270] through SysInfo[277].
                                // For example, 3 shows SysInfo[273]. Larger codes leave the cell
                                // blank.
                                if (iMode < 8)
                                    e.Value = clsmain.SysInfo[270 + iMode];
                                break;
                            case "INOUTDAY":
                                iMode = int.Parse(clsInOutDoorTB.ShowRealTable[DevType].Rows[e.RowIndex][e.ColumnIndex].ToString());
                                // Day codes 0 to 6 map to SysInfo[292] through SysInfo[298].
                                if (iMode < 7)
                                    e.Value = clsmain.SysInfo[292 + iMode];
                                break;
                            default: e.Value = clsInOutDoorTB.ShowRealTable[DevType].Rows[e.RowIndex][e.ColumnIndex]; break;
                        }
                    }
                }
                catch
                {
                }
            
        }

        private void Mnu0_Click(object sender, EventArgs e)
        {
            ST = DateTime.Now.AddSeconds(1);
            // Only the rows go. The next tick then sets RowCount to 0.
            clsInOutDoorTB.ShowRealTable[DevType].Clear();
        }

        private void Mnu1_Click(object sender, EventArgs e)
        {
            // Passing the grid limits the export to its visible columns, with their header texts
            // as captions.
            ClsExImPort.SaveExcel(this, "Records", clsInOutDoorTB.ShowRealTable[DevType], false, false, DGInOutList0);
        }

    }
}
