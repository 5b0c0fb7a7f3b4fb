/*
 * Drives the form's device-command page and its access-record page. The device grid runs in
 * virtual mode. RefNetTable reloads ClsDeviceTB.NetShowTB for the region in CmbNetRegioncodes and
 * sets the row count, and the cell handler reads from that same table, so grid row indexes double
 * as table row indexes in every handler here. BtnNet0_Click sends one command, picked by the
 * button's Tag, to the selected device through either its TCP client or the shared ComPort. It
 * then waits, logs the outcome and updates local records on success. The record page keeps one
 * table per tab page in clsInOutDoorTB.ShowTable, indexed by MainTab4.SelectedIndex, and reloads
 * and redraws only the active page's grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MySkins;

namespace Lift
{
    public partial class FrmMain
    {
        //刷新网络设备表格
        private void RefNetTable()
        {
            // int.Parse throws a FormatException when the combo text is not a whole number, so
            // this method expects a numeric region code to be present.
            int curRegioncode = int.Parse(CmbNetRegioncodes.Text);
            // NetShowTB is replaced here, and the handlers below index into it by grid row, so the
            // row count set next must come from this new table.
            ClsDeviceTB.NetShowTB = ClsDeviceTB.LoadRegionDev(this, curRegioncode, 0, -1, -1);
            // In virtual mode RowCount decides how many rows the grid asks for through
            // CellValueNeeded, and Refresh makes it request the visible cells again.
            DgDoorDev1.RowCount = ClsDeviceTB.NetShowTB.Rows.Count;
            DgDoorDev1.Refresh();
        }

        private void DgDoorDev1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Grid row indexes map directly to NetShowTB rows, which is why later handlers use
            // SelectedRows[0].Index or CurrentCell.RowIndex as table indexes.
            ClsDeviceTB.CellValueNeeded(ClsDeviceTB.NetShowTB, sender, e);
        }

        /// <summary>
        /// Handles several command buttons; each button's Tag holds a number from 0 to 6 that picks
        /// a case below. With no rows or no selection the method returns silently, before the
        /// button is disabled.
        /// </summary>
        private void BtnNet0_Click(object sender, EventArgs e)
        {
            if (DgDoorDev1.RowCount == 0) return;
            if (DgDoorDev1.SelectedRows.Count == 0) return;

            Button obj = (Button)sender;
            // The Tag must hold a numeric string; a missing Tag throws when ToString is called on
            // null.
            int curtag = int.Parse(obj.Tag.ToString());
            if (!clsmain.IsNumeric(CmbNetRegioncodes.Text.Trim(), 0)) return;
            // Each span string is an HHmm start followed by an HHmm end, so a span left at
            // "00000000" reads as 00:00 to 00:00.
            string[] OpenSpans = { "00000000", "00000000", "00000000", "00000000" };
            int curRegionCode = int.Parse(CmbNetRegioncodes.Text);
            bool result = false;
            byte OpType = 0;
            ClsDevice curdev = new ClsDevice();
            // From here on, every early exit calls RestoreNetButtons so the clicked button is
            // enabled again; a new exit path needs the same call.
            obj.Enabled = false;
            // The device is taken from the first selected row and its fields are copied into a
            // fresh ClsDevice.
            curdev.SetMeInfo(ClsDeviceTB.NetShowTB.Rows[DgDoorDev1.SelectedRows[0].Index]);
            ClsDeviceTB.ResetDevStatus();
            // A device whose PKid is registered in TCPDevices is addressed through its TCP client;
            // any other device is addressed by its ID over ComPort.
            bool istcpdev = ClsDeviceTB.TCPDevices.ContainsKey(curdev.PKid);
            int curnetaddress = 0;      //设置网络地址时读取
            byte OnOff = 0;
            // Default log suffix with the device ID and region code after their labels; cases 2
            // and 5 replace it with more detail.
            string LogText = "|" + clsmain.SysInfo[78] + "=" + curdev.ID + "," + clsmain.SysInfo[259] + "=" + curdev.RegionCode;
            RetStruct retdata;


            // In TCP branches the command call returns nothing here, and result is decided after
            // the wait below; in COM branches the call's return value becomes result directly.
            switch (curtag)
            {
                // Immediate open: the time must be numeric and between 1 and 255, so "0" or "300"
                // shows a warning and aborts, while "5" is sent as 5.
                case 0:
                    if (!clsmain.IsNumeric(TxtOpenTime.Text.Trim(), 0))
                    {
                        RestoreNetButtons(obj);
                        return;
                    }
                    int OpenTime = int.Parse(TxtOpenTime.Text.Trim());
                    if (OpenTime < 1 || OpenTime > 255)
                    {
                        MessageBox.Show(this, clsmain.SysInfo[15], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        TxtOpenTime.Focus();
                        RestoreNetButtons(obj);
                        return;
                    }
                    if (istcpdev)
                    {
                        // A registered TCP entry with a null client sends nothing, and result is
                        // then set to false after the wait.
                        if (ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient != null)
                            ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient.OpenDoor(ClsDeviceTB.TCPDevices[curdev.PKid], OpenTime);
                    }
                    else
                    {
                        // Every COM call in this switch passes the device ID, then 1000 and 1,
                        // then the command's own values.
                        result = ClsDeviceTB.ComPort.OpenDoor(curdev.ID, 1000, 1, OpenTime);
                    }
                    OpType = (byte)OPLOG_TYPE.YkOpenDoor;//立即开门
                    break;
                case 1://时段开门请求
                    // Builds a single span from the two pickers: for example 08:30 and 17:05 give
                    // "08301705".
                    OpenSpans[0] = SpNet0.Value.Hour.ToString("00") + SpNet0.Value.Minute.ToString("00") + SpNet1.Value.Hour.ToString("00") + SpNet1.Value.Minute.ToString("00");
                    if (istcpdev)
                    {
                        if (ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient != null)
                            ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient.OpenDoor(ClsDeviceTB.TCPDevices[curdev.PKid], OpenSpans[0]);
                    }
                    else
                    {
                        result = ClsDeviceTB.ComPort.OpenDoor(curdev.ID, 1000, 1, OpenSpans[0]);
                    }
                    OpType = (byte)OPLOG_TYPE.JsOpenDoor;
                    break;
                case 2:
                    //设置网络地址
                    if (!clsmain.IsNumeric(txtNet.Text.Trim(), 0))
                    {
                        RestoreNetButtons(obj);
                        return;
                    }
                    // The new address must be numeric and must not already be in use in the
                    // current region according to CheckRepeatID; a clash shows "old->new" in red
                    // and aborts.
                    curnetaddress = int.Parse(txtNet.Text.Trim());

                    if (curdev.CheckRepeatID(this, curnetaddress, curRegionCode))
                    {
                        FrmNotice.ShowMe(this, clsmain.SysInfo[95] + curdev.ID + "->" + curnetaddress, Color.Red);
                        RestoreNetButtons(obj);
                        return;
                    }
                    if (istcpdev)
                    {
                        if (ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient != null)
                            ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient.SetDevAddress(ClsDeviceTB.TCPDevices[curdev.PKid], curnetaddress);
                    }
                    else
                    {
                        result = ClsDeviceTB.ComPort.SetDevAddress(curdev.ID, 1000, 1, curnetaddress);
                    }
                    OpType = (byte)OPLOG_TYPE.ModifyDevID;
                    // For an address change the log records the old and new address as "old->new".
                    LogText = "|" + clsmain.SysInfo[78] + "=" + curdev.ID + "->" + curnetaddress + "," + clsmain.SysInfo[259] + "=" + curdev.RegionCode;
                    break;
                case 3:
                    // The button's text sets the direction: text equal to SysInfo[32] sends 0 and
                    // any other text sends 1. After success the text is swapped, so the next click
                    // sends the other value.
                    if (BtnNet3.Text == clsmain.SysInfo[32]) OnOff = 0;
                    else OnOff = 1;
                    if (istcpdev)
                    {
                        if (ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient != null)
                            ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient.EnableDoor(ClsDeviceTB.TCPDevices[curdev.PKid], OnOff);
                    }
                    else
                    {
                        result = ClsDeviceTB.ComPort.EnableDoor(curdev.ID, 1000, 1, OnOff);
                    }
                    OpType = (byte)OPLOG_TYPE.SetEnabled;
                    break;
                case 4:
                    // Same toggle with the opposite mapping: text equal to SysInfo[34] sends 1 and
                    // anything else sends 0.
                    if (BtnNet4.Text == clsmain.SysInfo[34]) OnOff = 1;
                    else OnOff = 0;
                    if (istcpdev)
                    {
                        if (ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient != null)
                            ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient.DoorOnOff(ClsDeviceTB.TCPDevices[curdev.PKid], OnOff);
                    }
                    else
                    {
                        result = ClsDeviceTB.ComPort.DoorOnOff(curdev.ID, 1000, 1, OnOff);
                    }
                    OpType = (byte)OPLOG_TYPE.SetCKCB;
                    break;
                case 5:
                    //设置有效时段
                    byte Week = (byte)(CmbHd.SelectedIndex + 48);
                    // Week is the CmbHd index plus 48, so index 0 is sent as 48 and index 2 as 50.
                    // Only checked spans are filled, from their start and end pickers in HHmm
                    // form; for example 06:00 to 22:30 gives "06002230".
                    if (CkSpan0.Checked) OpenSpans[0] = DtNet0.Value.ToString("HHmm") + DtNet1.Value.ToString("HHmm");
                    if (CkSpan1.Checked) OpenSpans[1] = DtNet2.Value.ToString("HHmm") + DtNet3.Value.ToString("HHmm");
                    if (CkSpan2.Checked) OpenSpans[2] = DtNet4.Value.ToString("HHmm") + DtNet5.Value.ToString("HHmm");
                    if (CkSpan3.Checked) OpenSpans[3] = DtNet6.Value.ToString("HHmm") + DtNet7.Value.ToString("HHmm");
                    if (istcpdev)
                    {
                        if (ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient != null)
                            ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient.SetOpenSpan(ClsDeviceTB.TCPDevices[curdev.PKid],
                                OpenSpans[0], OpenSpans[1], OpenSpans[2], OpenSpans[3], Week);
                    }
                    else
                    {
                        result = ClsDeviceTB.ComPort.SetOpenSpan(curdev.ID, 1000, 1, OpenSpans[0], OpenSpans[1], OpenSpans[2], OpenSpans[3], Week);
                    }
                    // Rebuilds the default suffix and appends all four spans, including unchecked
                    // ones left at "00000000".
                    LogText = "|" + clsmain.SysInfo[78] + "=" + curdev.ID + "," + clsmain.SysInfo[259] + "=" + curdev.RegionCode;
                    LogText = LogText + ";TimeSpan1=" + OpenSpans[0] + ",TimeSpan2=" + OpenSpans[1] + ",TimeSpan3=" + OpenSpans[2] + ",TimeSpan4=" + OpenSpans[3];
                    OpType = (byte)OPLOG_TYPE.SetTimeSpan;
                    break;
                case 6:
                    //读取有效时段
                    if (istcpdev)
                    {
                        // Reading spans is sent only on the TCP path; for a COM device no call is
                        // made here and result stays false.
                        if (ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient != null)
                        {
                            ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient.GetOpenSpan(ClsDeviceTB.TCPDevices[curdev.PKid]);

                        }
                    }
                    break;
            }
            // A fixed half-second pause follows every command, on both the TCP and the COM path.
            Thread.Sleep(500);
            if (istcpdev)
            {
                DateTime cursendtime = DateTime.Now;
                bool issendtimeover = false;
                // Polls every 100 ms while CheckTCPDevBusy reports busy, for roughly 3 seconds at
                // most. DoEvents keeps the form responsive during the wait, so other UI events can
                // run before this handler finishes.
                while (ClsDeviceTB.CheckTCPDevBusy() && !issendtimeover)
                {
                    // Once more than 3000 ms have passed, the flag is set and the loop ends after
                    // that iteration's 100 ms sleep.
                    issendtimeover = (DateTime.Now - cursendtime).TotalMilliseconds > 3000;
                    Thread.Sleep(100);
                    Application.DoEvents();
                }
                if (ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient != null)
                {

                    // Success on the TCP path is taken only from the client's last result code,
                    // read after the wait whether or not the device replied in time.
                    if (ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient.STC_RESULT.RESULT == enumCmdResult.R_SUCCESS)
                        result = true;
                }
                else
                {
                    result = false;
                }
            }
            // On success, cases 2 to 4 store the new values in the local device table and reload
            // the grid, and case 6 copies the returned spans into the pickers.
            if (result)
            {
                FrmNotice.ShowMe(Owner, "\"" + obj.Text + "\"" + clsmain.SysInfo[9], Color.Green);
                switch (curtag)
                {
                    case 2:
                        // Stores the new address as the device ID within the current region, then
                        // reloads the grid so the change shows.
                        curdev.UpdateMe(this, ref ClsDeviceTB.Alltable, curnetaddress, curRegionCode);
                        RefNetTable();
                        break;
                    case 3:
                        curdev.Enabled = OnOff;
                        curdev.UpdateMe(this, ref ClsDeviceTB.Alltable, curdev.ID, curRegionCode);
                        RefNetTable();
                        // After sending 0 the text becomes SysInfo[33], and after sending 1 it
                        // becomes SysInfo[32], which the check in case 3 maps back to 0 on the
                        // next click.
                        BtnNet3.Text = OnOff == 0 ? clsmain.SysInfo[33] : clsmain.SysInfo[32];
                        break;
                    case 4:
                        curdev.OnOff = OnOff;
                        curdev.UpdateMe(this, ref ClsDeviceTB.Alltable, curdev.ID, curRegionCode);
                        RefNetTable();
                        // After sending 0 the text becomes SysInfo[34], which makes the next click
                        // send 1; after sending 1 it becomes SysInfo[35].
                        BtnNet4.Text = OnOff == 0 ? clsmain.SysInfo[34] : clsmain.SysInfo[35];
                        break;
                    case 6:
                        //读取有效时段
                        retdata = ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient.STC_RESULT;
                        // An exception from any assignment, such as a value outside a picker's
                        // range, stops the remaining assignments and is ignored.
                        try
                        {
                            DtNet0.Value = retdata.DevEanbleTimeSpanST[0];
                            DtNet2.Value = retdata.DevEanbleTimeSpanST[1];
                            DtNet4.Value = retdata.DevEanbleTimeSpanST[2];
                            DtNet6.Value = retdata.DevEanbleTimeSpanST[3];
                            DtNet1.Value = retdata.DevEanbleTimeSpanET[0];
                            DtNet3.Value = retdata.DevEanbleTimeSpanET[1];
                            DtNet5.Value = retdata.DevEanbleTimeSpanET[2];
                            DtNet7.Value = retdata.DevEanbleTimeSpanET[3];
                            // The returned weekday index is applied only when it is below the
                            // combo's item count.
                            if (retdata.DevWeekEnd < CmbHd.Items.Count)
                                CmbHd.SelectedIndex = retdata.DevWeekEnd;
                        }
                        catch
                        {

                        }
                        break;
                }
                // The success entry starts with SysInfo[9] and the failure entry below starts with
                // SysInfo[10]; both use the same operation type and suffix.
                OperateLogTB.AddNewObj(this, OpType, clsmain.SysInfo[9] + LogText, ref OperateLogTB.ShowTable);
            }
            else
            {
                OperateLogTB.AddNewObj(this, OpType, clsmain.SysInfo[10] + LogText, ref OperateLogTB.ShowTable);
                FrmNotice.ShowMe(Owner, "\"" + obj.Text + "\"" + clsmain.SysInfo[10], Color.Red);
            }
            RestoreNetButtons(obj);
        }

        //恢复按钮状态
        private void RestoreNetButtons(Button obj)
        {
            // Derives TxtIndex2 and TxtIndex1 from the current button texts, then enables the
            // clicked button again. On success it runs after the text swap, so the indexes follow
            // the new texts.
            if (BtnNet4.Text == clsmain.SysInfo[34]) TxtIndex2 = 34;
            else TxtIndex2 = 35;
            if (BtnNet3.Text == clsmain.SysInfo[32]) TxtIndex1 = 32;
            else TxtIndex1 = 33;
            obj.Enabled = true;
        }

        private void DtNet1_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Re-syncs all four start/end picker pairs with their checkboxes on each call, so the same
        /// handler can be wired to any of the checkboxes.
        /// </summary>
        private void CkSpan0_CheckedChanged(object sender, EventArgs e)
        {
            DtNet0.Enabled = CkSpan0.Checked;
            DtNet1.Enabled = CkSpan0.Checked;
            DtNet2.Enabled = CkSpan1.Checked;
            DtNet3.Enabled = CkSpan1.Checked;
            DtNet4.Enabled = CkSpan2.Checked;
            DtNet5.Enabled = CkSpan2.Checked;
            DtNet6.Enabled = CkSpan3.Checked;
            DtNet7.Enabled = CkSpan3.Checked;
        }

        private void SpNet1_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the end after the start: an end at or before the start becomes start plus one
            // minute, so start 09:00 with end 08:45 gives 09:01.
            if (SpNet1.Value <= SpNet0.Value) SpNet1.Value = SpNet0.Value.AddMinutes(1);
        }

        private void BtnResetDev_Click(object sender, EventArgs e)
        {
            RsetTxt();
        }

        private void BtnReadDev_Click(object sender, EventArgs e)
        {

            // Uses the current cell's row rather than the selection, and returns when there is no
            // current cell.
            if (DgDoorDev1.CurrentCell == null || DgDoorDev1.CurrentCell.RowIndex < 0) return;
            ClsDevice curdev = new ClsDevice();
            curdev.SetMeInfo(ClsDeviceTB.NetShowTB.Rows[DgDoorDev1.CurrentCell.RowIndex]);
            if (!clsmain.IsNumeric(CmbNetRegioncodes.Text, 0)) return;
            ClsDeviceTB.ResetDevStatus();
            bool result = false;
            RetStruct res;
            // The TCP path is used only when the device is registered and has a non-null client;
            // every other device is read over ComPort.
            if (ClsDeviceTB.TCPDevices.ContainsKey(curdev.PKid) && ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient != null)
            {
                ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient.ReadDevice(ClsDeviceTB.TCPDevices[curdev.PKid]);

                DateTime cursendtime = DateTime.Now;
                bool issendtimeover = false;
                // Same busy wait as in BtnNet0_Click: 100 ms steps for up to about 3 seconds, with
                // DoEvents between steps.
                while (ClsDeviceTB.CheckTCPDevBusy() && !issendtimeover)
                {
                    issendtimeover = (DateTime.Now - cursendtime).TotalMilliseconds > 3000;
                    Thread.Sleep(100);
                    Application.DoEvents();
                }
                if (ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient.STC_RESULT.RESULT == enumCmdResult.R_SUCCESS)
                    result = true;
                res = ClsDeviceTB.TCPDevices[curdev.PKid].TCPClient.STC_RESULT;

            }
            else
            {
                // The COM read has no busy wait; STC_RESULT is checked as soon as the call
                // returns.
                ClsDeviceTB.ComPort.ReadDevice(curdev.ID, 1000, 1);
                if (ClsDeviceTB.ComPort.STC_RESULT.RESULT == enumCmdResult.R_SUCCESS)
                    result = true;
                res = ClsDeviceTB.ComPort.STC_RESULT;
            }
            string logstr = "";
            if (result)
            {
                //读时间
                try
                {
                    // If the returned date cannot be converted, a message shows the raw value and
                    // the label falls back to the current local time.
                    LblDate1.Text = clsmain.CDate(res.DevDate).ToString();
                }
                catch
                {
                    MessageBox.Show(this, clsmain.SysInfo[36] + res.DevDate, clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    LblDate1.Text = clsmain.CDate(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).ToString();
                }
                TxtDeviceDelay.Text = res.DevOpenDelay.ToString();
                TxtDeviceRegion.Text = res.DevRegionCode.ToString();
                // Setting SelectedIndex throws if DevSection is outside the combo's range; no try
                // block here catches it.
                CmbDeviceSection.SelectedIndex = res.DevSection;
                logstr = clsmain.SysInfo[37] + "|" + clsmain.SysInfo[78] + "=" + curdev.ID + "," +
                    clsmain.SysInfo[259] + "=" + curdev.RegionCode;

                FrmNotice.ShowMe(Owner, clsmain.SysInfo[37], Color.Green);
            }
            else
            {
                logstr = clsmain.SysInfo[38] + clsmain.SysInfo[78] + "=" + curdev.ID + "," +
                    clsmain.SysInfo[259] + "=" + curdev.RegionCode;

                FrmNotice.ShowMe(Owner, clsmain.SysInfo[38] + "", Color.Red);
            }
            // Both outcomes are logged under ReadDev, with SysInfo[37] or SysInfo[38] leading the
            // text.
            OperateLogTB.AddNewObj(this, (byte)OPLOG_TYPE.ReadDev, logstr, ref OperateLogTB.ShowTable);
        }

        private void BtnWriteDev_Click(object sender, EventArgs e)
        {
            // Validates delay and region, works out the command number, then writes to the
            // selected device or to every device in its region. An exception inside the try shows
            // its message, and BtnWrite is enabled at the end.
            try
            {
                Button obj = (Button)sender;
                // When either CheckValue call fails, the method returns before anything is changed
                // or sent.
                if (!ClsConvert.CheckValue(this, TxtDeviceDelay)) return;
                if (!ClsConvert.CheckValue(this, TxtDeviceRegion)) return;
                int curopentime = int.Parse(TxtDeviceDelay.Text.Trim());
                int curregioncode = 0;
                // If parsing fails the region code stays 0, and the error is ignored.
                try
                {
                    curregioncode = int.Parse(TxtDeviceRegion.Text.Trim());
                }
                catch { }

                byte Section = (byte)CmbDeviceSection.SelectedIndex;
                // Tag 0 means a plain write; a positive Tag uses CmbFFZ's index instead, and index
                // 0 aborts. For example, Tag 1 with index 3 sends curtag 3.
                int curtag = int.Parse(obj.Tag.ToString());
                if (curtag > 0)
                {
                    if (CmbFFZ.SelectedIndex == 0) return;
                    curtag = CmbFFZ.SelectedIndex;
                }
                 
                // The 255 limit on the delay applies only when curtag is 0.
                if (curopentime > 255 && curtag==0)
                {
                    MessageBox.Show(this, clsmain.SysInfo[15], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    TxtDeviceDelay.Focus();
                    TxtDeviceDelay.SelectAll();
                    return;
                }
                // Region codes above 65535 are refused with a message; this check does not cover
                // negative values.
                if (curregioncode > 65535)
                {
                     MessageBox.Show(this, clsmain.SysInfo[16], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                     TxtDeviceRegion.Focus();
                     TxtDeviceRegion.SelectAll();
                     return;
                }
                BtnWrite.Enabled = false;
                if (DgDoorDev1.CurrentCell.RowIndex < 0) return;
                ClsDevice curdev = new ClsDevice();
                curdev.SetMeInfo(ClsDeviceTB.NetShowTB.Rows[DgDoorDev1.CurrentCell.RowIndex]);

                // With CkAll checked, -1 is passed instead of a device ID, together with the
                // device's current region. The target region record then gets the chosen section.
                if (CkAll.Checked)
                {
                    ClsDeviceTB.WriteLinkDev(this, curdev.RegionCode, -1, curregioncode, Section, curopentime, curtag, 1000);
                    ClsRegionCode curreg = ClsRegionCodeTB.GetObj(this, curregioncode);
                    DataTable OkTable = new DataTable();
                    curreg.Section = Section;
                    // A RegionCode of -1 from GetObj is treated as a missing region: it gets the
                    // new code and is added; otherwise the existing record is updated.
                    if (curreg.RegionCode == -1)
                    {
                        curreg.RegionCode = curregioncode;
                        curreg.AddNew(ref OkTable);
                    }
                    else
                    {
                        curreg.UpdateMe(ref OkTable);
                    }
                }
                else
                {
                    // Without CkAll only the selected device's ID is passed to WriteLinkDev.
                    ClsDeviceTB.WriteLinkDev(this, curdev.RegionCode, curdev.ID, curregioncode, Section, curopentime, curtag, 1000);
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown in the try block is shown with the failure text followed by
                // the exception message.
                MessageBox.Show(this, clsmain.SysInfo[10] + ex.Message, clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            BtnWrite.Enabled = true;

        }

        private void CmbFFZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            // BtnFFZ is enabled only for a non-zero selection, which matches the index-0 abort in
            // BtnWriteDev_Click.
            BtnFFZ.Enabled = CmbFFZ.SelectedIndex > 0;
        }

        private void BtnAlarmRecords_Click(object sender, EventArgs e)
        {
            FrmAlLog frm = new FrmAlLog();
            frm.ShowDialog(this);
        }

        private void BtnOPLog_Click(object sender, EventArgs e)
        {
            FrmOpLog frm = new FrmOpLog();
            frm.ShowDialog(this);
        }

        private void DgDoorDev1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // NetShowTB is passed by ref so the sort helper can replace it; the grid then reads
            // cells from whatever table it leaves there.
            ClsTable.ColumnHeaderOperate(ref ClsDeviceTB.NetShowTB, sender, e);
        }

        private void DgDoorDev1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row -1) and row indexes at or beyond the row count are ignored.
            if (e.RowIndex < 0) return;
            if (!(e.RowIndex < DgDoorDev1.RowCount)) return;
            DataRow[] curdr = { ClsDeviceTB.NetShowTB.Rows[e.RowIndex] };
            // Only the column named "NetDevCol_4" reacts. The clicked row is passed as a
            // one-element array, and the grid is reloaded afterwards.
            if (DgDoorDev1.Columns[e.ColumnIndex].Name == "NetDevCol_4")
            {
                ClsDeviceTB.DevicesCheckStatus(this, 0, ref curdr, "");
                RefNetTable();
            }
        }

        private void CmbNetRegioncodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            //显示区位名
            try
            {
                // Shows the region's name and copies its code into the write box. The section
                // combo takes the stored section when it is in range, otherwise MySet.Section1. A
                // parse or lookup exception clears only the name label.
                ClsRegionCode curReg = ClsRegionCodeTB.GetObj(this, int.Parse(CmbNetRegioncodes.Text));
                LblDsp.Text = curReg.RegionName;
                TxtDeviceRegion.Text = CmbNetRegioncodes.Text;
                if (curReg.Section >= 0 && curReg.Section < CmbDeviceSection.Items.Count)
                    CmbDeviceSection.SelectedIndex = curReg.Section;
                else
                    CmbDeviceSection.SelectedIndex = clsmain.MySet.Section1;
            }
            catch
            {
                LblDsp.Text = "";
            }
        }

        #region ------------------主界面record界面处理

        //加载页面程序值
        private void IniMainTab4()
        {
            //默认起始值
            DateTime tmpMinST = DateTime.Now.Date.AddDays(1).AddMinutes(-1);
            DateTime tmpMinET = DateTime.Now.AddMonths(-6);
            //默认日期

            DpIOST0.Value = tmpMinST;
            // Resets the filters on both record pages and creates empty record tables if none
            // exist yet. These first picker values are replaced at the end of the method with
            // today at 00:00 and the next day at 00:00.
            DpIOET0.Value = tmpMinET;
            DpIOST1.Value = tmpMinST;
            DpIOET1.Value = tmpMinET;
            ClsDeviceTB.FillRegionCodes(this, CmbIORegionCode0, 0);
            CkIOCount0.Checked = true;
            CkIOCount1.Checked = true;
            TxtIOInfo0.Text = "";
            TxtIOBuilds0.Text = "";
            CmbIORegionCode0.Text = "";
            TxtIOInfo1.Text = "";
            TxtIOBuilds1.Text = "";
            CmbCardType0.SelectedIndex = 0;
            CmbCardType1.SelectedIndex = 0;
            bool initemp = false;
            // A null table, or a table without any columns, counts as not yet loaded.
            if (clsInOutDoorTB.ShowTable[0] == null)
            {
                initemp = true;
            }
            else
            {
                initemp = clsInOutDoorTB.ShowTable[0].Columns.Count < 1;
            }
            if (initemp)
            {
                // Loads with "null" filters to get the table structure for page 0.
                clsInOutDoorTB.ShowTable[0] = clsInOutDoorTB.LoadData(this, "null", "null", -1, DateTime.Now, DateTime.Now,0);
                // Clone copies only the structure, so page 1's table and both ShowRealTable
                // entries start empty with the same columns.
                clsInOutDoorTB.ShowTable[1] = clsInOutDoorTB.ShowTable[0].Clone();
                clsInOutDoorTB.ShowRealTable[0] = clsInOutDoorTB.ShowTable[0].Clone();
                clsInOutDoorTB.ShowRealTable[1] = clsInOutDoorTB.ShowTable[1].Clone();
            }
            DpIOST0.Value = DateTime.Now.Date;
            DpIOST1.Value = DateTime.Now.Date;
            DpIOET0.Value = DateTime.Now.Date.AddDays(1);
            DpIOET1.Value = DateTime.Now.Date.AddDays(1);
        }
        //选择楼号标签
        private void BtnSelGp_Click(object sender, EventArgs e)
        {
            // The string returned by FrmBuilds goes into the build filter box of the record page
            // that is currently active.
            string curstr = FrmBuilds.ShowMe(this);
            switch (MainTab4.SelectedIndex)
            {
                case 0:
                    TxtIOBuilds0.Text = curstr;
                    break;
                case 1:
                    TxtIOBuilds1.Text = curstr;
                    break;
            }
        }


        private void DGRecordsList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The active page's table feeds whichever grid raised the event; any exception is
                // ignored and that cell gets no value.
                clsInOutDoorTB.CellValueNeeded(clsInOutDoorTB.ShowTable[MainTab4.SelectedIndex], e, (DataGridView)sender);
            }
            catch
            {
            }
        }

        private void DGInOutList0_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sorts the table of the active page, so the clicked grid is taken to be that page's
            // grid.
            ClsTable.ColumnHeaderOperate(ref clsInOutDoorTB.ShowTable[MainTab4.SelectedIndex], sender, e);
        }


        //检查时间范围
        private void DateInout1_ValueChanged(object sender, EventArgs e)
        {
            // Only page 0's pickers are checked here: an end earlier than the start is moved to
            // the start.
            if (DpIOET0.Value < DpIOST0.Value) DpIOET0.Value = DpIOST0.Value;
        }

        private void RefIOGrid()
        {
            // Sets the virtual row count from the active page's table and redraws only that page's
            // grid.
            if (MainTab4.SelectedIndex == 0)
            {
                DGInOutList0.RowCount = clsInOutDoorTB.ShowTable[0].Rows.Count;
                DGInOutList0.Refresh();
            }
            else
            {
                DGInOutList1.RowCount = clsInOutDoorTB.ShowTable[1].Rows.Count;
                DGInOutList1.Refresh();
            }
        }

        private void btnFindInOut_Click(object sender, EventArgs e)
        {
            //显示进出记录
            byte curindex = (byte)MainTab4.SelectedIndex;
            // A wait form is shown before loading, and every exit path below closes it.
            FrmSQL = new FrmMsg(clsmain.SysInfo[44], false, 100, false, false, 100);
            FrmSQL.Show(this);
            Application.DoEvents();
            int curRegionCode = -1;
            // Page 0 filters can include a region code. An empty box keeps -1, while text that
            // fails to parse shows a message and aborts.
            if (curindex == 0)
            {
                if (!CkIOCount0.Checked)
                {
                    try
                    {
                        if (CmbIORegionCode0.Text != "")
                        {
                            curRegionCode = int.Parse(CmbIORegionCode0.Text);
                        }
                    }
                    catch
                    {
                        FrmSQL.Close();
                        MessageBox.Show(this, clsmain.SysInfo[173], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // Filter mode replaces the page's table with records matching the text, build,
                    // region, date range and ID box.
                    clsInOutDoorTB.ShowTable[curindex] = clsInOutDoorTB.LoadData(this, TxtIOInfo0.Text.Trim(), TxtIOBuilds0.Text.Trim(), curRegionCode, DpIOST0.Value, DpIOET0.Value, curindex, TxtIOId0.Text);

                }
                else
                {
                    //检查值
                    if (CmbIOCount0.Text.Trim() == "")
                    {
                        FrmSQL.Close();
                        return;
                    }
                    // Count mode: an empty, non-numeric or non-positive count closes the wait form
                    // and returns silently, while "20" loads by a count of 20.
                    int curcount = 0;
                    if (!clsmain.IsNumeric(CmbIOCount0.Text.Trim(), 0))
                    {
                        FrmSQL.Close();
                        return;
                    }
                    curcount = int.Parse(CmbIOCount0.Text.Trim());

                    if (!(curcount > 0))
                    {
                        FrmSQL.Close();
                        return;
                    }

                    clsInOutDoorTB.ShowTable[curindex] = clsInOutDoorTB.LoadData(this, curcount, curindex, TxtIOId0.Text.Trim());
                }
            }
            else
            {
                if (!CkIOCount1.Checked)
                {
                    // In filter mode, page 1 always passes -1 as the region code.
                    clsInOutDoorTB.ShowTable[1] = clsInOutDoorTB.LoadData(this, TxtIOInfo1.Text.Trim(), TxtIOBuilds1.Text.Trim(), -1, DpIOST1.Value, DpIOET1.Value, curindex, TxtIOId1.Text);
                }
                else
                {
                    //检查值
                    if (CmbIOCount1.Text.Trim() == "")
                    {
                        FrmSQL.Close();
                        return;
                    }
                    int tmpcurcount = 0;
                    if (!clsmain.IsNumeric(CmbIOCount1.Text.Trim(), 0))
                    {
                        FrmSQL.Close();
                        return;
                    }
                    tmpcurcount = int.Parse(CmbIOCount1.Text.Trim());

                    if (!(tmpcurcount > 0))
                    {
                        FrmSQL.Close();
                        return;
                    }

                    clsInOutDoorTB.ShowTable[curindex] = clsInOutDoorTB.LoadData(this, tmpcurcount, curindex, TxtIOId1.Text.Trim());
                }
            }
            FrmSQL.Close();
            RefIOGrid();
            // After the grid is redrawn, an empty result shows a red notice.
            if (clsInOutDoorTB.ShowTable[curindex].Rows.Count < 1)
            {
                FrmNotice.ShowMe(this, clsmain.SysInfo[291], Color.Red, 0.015f);
            }

        }

        private void CkInOut_CheckedChanged(object sender, EventArgs e)
        {

            // Handles both count checkboxes. The count box is enabled when its checkbox is
            // checked, and the filter controls are enabled when it is not. Both build-select
            // buttons follow CkIOCount1.
            CmbIOCount0.Enabled = CkIOCount0.Checked;
            LblIOInfo0.Enabled = !CkIOCount0.Checked;
            LblIOBulid0.Enabled = !CkIOCount0.Checked;
            LblRegionCode0.Enabled = !CkIOCount0.Checked;
            LblIODate0.Enabled = !CkIOCount0.Checked;
            DpIOST0.Enabled = !CkIOCount0.Checked;
            DpIOET0.Enabled = !CkIOCount0.Checked;
            TxtIOInfo0.Enabled = !CkIOCount0.Checked;
            TxtIOBuilds0.Enabled = !CkIOCount0.Checked;
            CmbIORegionCode0.Enabled = !CkIOCount0.Checked;
            CmbCardType0.Enabled = !CkIOCount0.Checked;
            lblCardType0.Enabled = !CkIOCount0.Checked;
            CmbIOCount1.Enabled = CkIOCount1.Checked;
            LblIOInfo1.Enabled = !CkIOCount1.Checked;
            LblIOBulid1.Enabled = !CkIOCount1.Checked;
            LblIODate1.Enabled = !CkIOCount1.Checked;
            DpIOST1.Enabled = !CkIOCount1.Checked;
            DpIOET1.Enabled = !CkIOCount1.Checked;
            TxtIOInfo1.Enabled = !CkIOCount1.Checked;
            TxtIOBuilds1.Enabled = !CkIOCount1.Checked;
            CmbCardType1.Enabled = !CkIOCount1.Checked;
            lblCardType1.Enabled = !CkIOCount1.Checked;
            BtnSelGp.Enabled = !CkIOCount1.Checked;
            BtnSelGp1.Enabled = !CkIOCount1.Checked;
        }
      
        //刷新当前进出记录
        private void RbIO_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // RbIO0 needs a selected row and CurUserRoot 0, and RbIO2 needs at least one row.
            // RbIO3 and RbIO4 appear only on page 0, and only when ComPortEnable[0] or [3] is set.
            if (MainTab4.SelectedIndex == 0)
            {
                RbIO0.Visible = DGInOutList0.SelectedRows.Count > 0 && clsmain.CurUserRoot == 0;
                RbIO2.Visible = DGInOutList0.Rows.Count > 0;
                RbIO3.Visible = clsmain.MySet.ComPortEnable[0] || clsmain.MySet.ComPortEnable[3];
                RbIO4.Visible = clsmain.MySet.ComPortEnable[0] || clsmain.MySet.ComPortEnable[3];
            }
            else
            {
                RbIO0.Visible = DGInOutList1.SelectedRows.Count > 0 && clsmain.CurUserRoot == 0;
                RbIO2.Visible = DGInOutList1.Rows.Count > 0;
                RbIO3.Visible = false;
                RbIO4.Visible = false;
            }
        }

        //菜单--操作处理
        private void RbIO2_Click(object sender, EventArgs e)
        {
            // The item stays disabled during the shared menu call. Tag 3 sets RefRecords and every
            // other tag clears it, and the grid's row count is refreshed afterwards.
            ToolStripMenuItem curobj = (ToolStripMenuItem)sender;
            curobj.Enabled = false;
            int curtag = int.Parse(curobj.Tag.ToString());
            if (curtag == 3)
                RefRecords = true;
            else
                RefRecords = false;
            if (MainTab4.SelectedIndex == 0)
                clsInOutDoorTB.RBMnu_Click(sender, e, DGInOutList0, this, 0);
            else
                clsInOutDoorTB.RBMnu_Click(sender, e, DGInOutList1, this, 1);
            curobj.Enabled = true;
            RefIOGrid();
        }

        
        //切换表格时清空记录判别位
        private void MainTab4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching record pages clears the RefRecords flag that the context menu sets.
            RefRecords = false;
        }

        #endregion
    }
}
