using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lift
{
    /// <summary>
    /// 添加/修改控制器: 设备号、安装地址、区域码、通讯方式(RS485 / TCP/IP)、IP地址、端口
    /// </summary>
    public class FrmDeviceEdit : MySkins.MyForm
    {
        public delegate void NotifyEventHandler();
        public event NotifyEventHandler Notify;

        private ClsDevice DevObj;
        private byte EditMode;      //0 添加 1 修改
        private byte DevType;       //0 门禁 1 电梯
        private TextBox TxtID, TxtAddress, TxtRegionCode, TxtIP, TxtPort;
        private RadioButton RdComm0, RdComm1;
        private Button BtnOk, BtnCancel;

        /// <summary>
        /// Builds the form in code. Mode 0 adds and 1 modifies; iDevType 0 is access control and 1
        /// is elevator. In add mode Dev is filled with defaults here.
        /// </summary>
        public FrmDeviceEdit(ClsDevice Dev, byte Mode, byte iDevType)
        {
            DevObj = Dev;
            EditMode = Mode;
            DevType = iDevType;
            GroupBox GpDev = new GroupBox();
            GpDev.Location = new Point(3, 3);
            GpDev.Size = new Size(346, 242);
            // Six rows 28 px apart. Row 3 holds the two radio buttons instead of a label and text
            // box, so its label text is empty and Txts[3] stays null.
            int[] Tops = new int[] { 15, 43, 71, 99, 127, 155 };
            string[] Labels = new string[] { clsmain.SysInfo[25 + DevType] + ":", clsmain.SysInfo[94] + ":",
                clsmain.SysInfo[259] + "(0~65535):", "", "IP地址:", "端口号:" };
            TextBox[] Txts = new TextBox[6];
            for (int i = 0; i < 6; i++)
            {
                if (i == 3) continue;     //通讯方式一行为两个单选按钮
                Label Lbl = new Label();
                Lbl.Name = "LblDev" + i;
                Lbl.Location = new Point(-3, Tops[i] + 3);
                Lbl.Size = new Size(182, 18);
                Lbl.TextAlign = ContentAlignment.MiddleRight;
                Lbl.Text = Labels[i];
                GpDev.Controls.Add(Lbl);
                Txts[i] = new TextBox();
                Txts[i].Location = new Point(185, Tops[i]);
                Txts[i].Size = new Size(141, 23);
                GpDev.Controls.Add(Txts[i]);
            }
            TxtID = Txts[0]; TxtAddress = Txts[1]; TxtRegionCode = Txts[2]; TxtIP = Txts[4]; TxtPort = Txts[5];
            RdComm0 = new RadioButton();
            RdComm0.Text = ClsDeviceTB.CommTypeName[0];
            RdComm0.Location = new Point(60, Tops[3]);
            RdComm0.Size = new Size(110, 23);
            RdComm1 = new RadioButton();
            RdComm1.Text = ClsDeviceTB.CommTypeName[1];
            RdComm1.Location = new Point(185, Tops[3]);
            RdComm1.Size = new Size(110, 23);
            RdComm1.Enabled = (DevType == 0);     //电梯控制器只走RS485
            RdComm1.CheckedChanged += new EventHandler(RdComm_CheckedChanged);
            GpDev.Controls.Add(RdComm0);
            GpDev.Controls.Add(RdComm1);
            BtnOk = new Button();
            BtnOk.Name = "BtnOk";
            BtnOk.Location = new Point(22, 196);
            BtnOk.Size = new Size(105, 36);
            BtnOk.Image = Lift.Properties.Resources.BtnOk;
            BtnOk.ImageAlign = ContentAlignment.MiddleLeft;
            BtnOk.Text = "确认";
            BtnOk.Click += new EventHandler(BtnOk_Click);
            BtnCancel = new Button();
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Location = new Point(235, 196);
            BtnCancel.Size = new Size(105, 36);
            BtnCancel.Image = Lift.Properties.Resources.BtnNok;
            BtnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            BtnCancel.Text = "取消";
            BtnCancel.Click += new EventHandler(BtnCancel_Click);
            GpDev.Controls.Add(BtnOk);
            GpDev.Controls.Add(BtnCancel);
            contentPanel.Controls.Add(GpDev);
            ClientSize = new Size(360, 294);
            Ctrbox = false;
            SizeAble = false;
            StartPosition = FormStartPosition.CenterParent;
            TransparencyKey = Color.FromArgb(255, 0, 255);
            Name = "FrmDeviceEdit";
            // The title is SysInfo[280] when adding and SysInfo[281] when modifying.
            Text = clsmain.SysInfo[280 + EditMode];
            AcceptButton = BtnOk;
            CancelButton = BtnCancel;
            clsmain.SetGUILag(this);

            if (EditMode == 0)
            {
                DevObj.DeviceType = DevType;
                // In add mode the region defaults from settings by device type, and the ID comes
                // from GetMaxID for that region and type.
                DevObj.RegionCode = (DevType == 0) ? clsmain.MySet.RegeionCode1 : clsmain.MySet.RegeionCode2;
                DevObj.ID = ClsDeviceTB.GetMaxID(this, DevObj.RegionCode, DevType);
            }
            TxtID.Text = DevObj.ID.ToString();
            TxtAddress.Text = DevObj.Address;
            TxtRegionCode.Text = DevObj.RegionCode.ToString();
            TxtIP.Text = DevObj.IPAddress;
            TxtPort.Text = (DevObj.PortNo == 0 ? 50000 : DevObj.PortNo).ToString();     //控制器默认端口
            // An elevator device always opens on RS485, even if its stored CommType is 1.
            RdComm1.Checked = (DevObj.CommType == 1 && DevType == 0);
            RdComm0.Checked = !RdComm1.Checked;
            // Called once directly so the IP and port boxes start enabled or disabled to match the
            // initial radio state.
            RdComm_CheckedChanged(null, null);
        }

        private void RdComm_CheckedChanged(object sender, EventArgs e)
        {
            TxtIP.Enabled = RdComm1.Checked;
            TxtPort.Enabled = RdComm1.Checked;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Valid IDs are 1 to 280 for access control and 1 to 255 for elevators. The region
            // must be 0 to 65535. IP and port are checked only when TCP/IP is chosen.
            int MaxID = (DevType == 0) ? 280 : 255;
            int NewID, NewRegion;
            uint Port = 0;
            if (!int.TryParse(TxtID.Text.Trim(), out NewID) || NewID < 1 || NewID > MaxID)
            {
                FrmNotice.ShowMe(this, clsmain.SysInfo[27] + "~" + MaxID + "!", Color.Red, 0.01f);
                TxtID.Focus();
                return;
            }
            if (!int.TryParse(TxtRegionCode.Text.Trim(), out NewRegion) || NewRegion < 0 || NewRegion > 65535)
            {
                FrmNotice.ShowMe(this, clsmain.SysInfo[16], Color.Red, 0.01f);
                TxtRegionCode.Focus();
                return;
            }
            if (RdComm1.Checked && (!clsmain.CheckIP(TxtIP.Text.Trim()) || !uint.TryParse(TxtPort.Text.Trim(), out Port) || Port < 1 || Port > 65535))
            {
                FrmNotice.ShowMe(this, clsmain.SysInfo[282], Color.Red, 0.01f);
                TxtIP.Focus();
                return;
            }
            DevObj.Address = TxtAddress.Text.Trim();
            DevObj.DeviceType = DevType;
            DevObj.CommType = (byte)(RdComm1.Checked ? 1 : 0);
            DevObj.IPAddress = RdComm1.Checked ? TxtIP.Text.Trim() : "";
            // Under RS485 the port stays 0 and the IP is cleared, so the old network settings are
            // not kept.
            DevObj.PortNo = Port;
            bool Succ;
            if (EditMode == 0)
            {
                DevObj.ID = NewID;
                DevObj.RegionCode = NewRegion;
                Succ = ClsDeviceTB.AddNewObj(this, DevObj, ref ClsDeviceTB.Alltable);
            }
            else
            {
                Succ = ClsDeviceTB.ModifyObj(this, DevObj, ref ClsDeviceTB.Alltable, NewID, NewRegion, true);
            }
            // On failure the form stays open for correction. Notify fires only after a successful
            // save.
            if (!Succ) return;
            if (Notify != null) Notify();
            Close();
        }
    }
}
