/*
 * Shows a modal dialog that lists the devices for the region code in the combo box, lets the user
 * tick rows, and hands the ticked rows back as a table. ShowTB holds the loaded rows plus a
 * Boolean column at ordinal 0, which the virtual-mode grid reads through CellValueNeeded. The
 * tick, select-all and header-click handlers all edit ShowTB and then refresh the grid. SelTB
 * takes ShowTB's schema before that column is added, so confirming copies each ticked row with its
 * columns shifted down by one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySkins;

namespace Lift
{
    /// <summary>
    /// 在线设备选择
    /// </summary>
    public partial class FrmSelDevices : MyForm
    {
        private string[] ArrStr = new string[4];
        private DataTable ShowTB = new DataTable();
        private DataTable SelTB = new DataTable();
        private Byte DevType = 0;

        public FrmSelDevices()
        {
            InitializeComponent();
            clsmain.SetGUILag(this);
        }

        /// <summary>
        /// 选择新设备
        /// </summary>
        public static DataTable ShowMe(System.Windows.Forms.IWin32Window Owner, Byte iDevType)
        {
            FrmSelDevices NewFrm = new FrmSelDevices();
            NewFrm.DevType = iDevType;
            NewFrm.ShowDialog(Owner);
            NewFrm.Dispose();
            // ShowDialog blocks until the form closes, so SelTB holds only rows added by
            // BtnRead_Click and has no rows if the dialog closed another way.
            return NewFrm.SelTB;
        }

        private void FrmSelDevice_Shown(object sender, EventArgs e)
        {
            ClsDeviceTB.FillRegionCodes(this, CmbRegion, 0);
            CmbRegion.Text = clsmain.MySet.RegeionCode1.ToString();
            LoadDevices();
        }
        private void LoadDevices()
        {
            Int32 RegionCode = -1;
            try
            {
                // If the text is not a number, Parse throws and RegionCode stays -1, which is
                // passed on as is.
                RegionCode = Int32.Parse(CmbRegion.Text.Trim());
            }
            catch { }
            ShowTB = ClsDeviceTB.LoadRegionDev(this, RegionCode, 0, 1, -1, null);
            // 显示选择控件
            SelTB = ShowTB.Clone();
            ShowTB.Columns.Add("选择", Type.GetType("System.Boolean")).SetOrdinal(0);
            for (int a = 0; a < ShowTB.Rows.Count; a++)
            {
                ShowTB.Rows[a][0] = false;
            }
            ShowTB.AcceptChanges();
            // In virtual mode the grid stores no values; RowCount makes it request each shown cell
            // through CellValueNeeded.
            GridDevices.RowCount = ShowTB.Rows.Count;
            GridDevices.Refresh();
        }
        private void CmbRegion_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text edit, so it reloads ShowTB and clears all ticks.
            LoadDevices();
        }
        private void GridDevices_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ClsTable.ColumnHeaderOperate(ref ShowTB, sender, e);
        }

        private void GridDevices_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            ClsDeviceTB.CellValueNeeded(ShowTB, sender, e);
            BtnRead.Enabled = (ShowTB.Rows.Count > 0);
        }
        private void CkAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int a = 0; a < ShowTB.Rows.Count; a++)
            {
                ShowTB.Rows[a][0] = CkAll.Checked;
            }
            GridDevices.Refresh();
        }
        private void BtnRead_Click(object sender, EventArgs e)
        {
            for (int a = 0; a < ShowTB.Rows.Count; a++)
            {
                if (Convert.ToBoolean(ShowTB.Rows[a][0]))
                {
                    DataRow DR = SelTB.NewRow();
                    // Starts at 1 to skip the selection column; ShowTB column 3 goes to SelTB
                    // column 2.
                    for (int b = 1; b < ShowTB.Columns.Count; b++)
                    {
                        DR[b - 1] = ShowTB.Rows[a][b];
                    }
                    SelTB.Rows.Add(DR);
                }
            }
            SelTB.AcceptChanges();
            this.Close();
        }
        private void GridDevices_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex == 0) && (e.RowIndex >= 0))
            {
                ShowTB.Rows[e.RowIndex][0] = !Convert.ToBoolean(ShowTB.Rows[e.RowIndex][0]);
            }
            ShowTB.AcceptChanges();
            GridDevices.Refresh();
        }
    }
}
