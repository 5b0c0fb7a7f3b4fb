/*
 * Edits an existing UDP device in a modal dialog. ShowMe keeps a snapshot of the device's address,
 * port, region code and ID, then shows the form. The Shown handler fills the text boxes from the
 * device. Each text change re-checks which fields are blank to enable or disable OK. OK validates
 * the IP, gateway and mask, writes the parsed values into the device, and hands the new and old
 * values to UDPServer.ModifyDev. Cancel or any exception sets the device ID to -1, which tells the
 * caller nothing was saved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lift
{
    /// <summary>
    /// 功    能:修改已存在的UDP设备
    /// </summary>
    public partial class FrmModifyUDPDev : MySkins.MyForm
    {
        #region 变量声明
        string[] ArrStr = new string[4];
        string Ret = "";
        /// <summary>
        /// Only the address, port, region code and ID are copied here; ModifyDev receives this
        /// snapshot next to the edited DevObj.
        /// </summary>
        ClsDevice OldDevObj=new ClsDevice();//保存原来的信息
        ClsDevice DevObj = new ClsDevice();
        #endregion
        #region 函数声明
        public FrmModifyUDPDev()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            #region 设置语言
            clsmain.SetGUILag(this);
            #endregion
        }

        /// <summary>
        /// The caller reads the returned device's ID, where -1 means cancelled or failed. The form
        /// is disposed before DevObj is returned, but the field can still be read afterwards.
        /// </summary>
        public static ClsDevice ShowMe(IWin32Window Owner, ClsDevice TemObj)
        {
            FrmModifyUDPDev Ins = new FrmModifyUDPDev();
            Ins.DevObj=TemObj;
            Ins.OldDevObj.IPAddress=TemObj.IPAddress;
            Ins.OldDevObj.PortNo=TemObj.PortNo;
            Ins.OldDevObj.RegionCode = TemObj.RegionCode;
            Ins.OldDevObj.ID = TemObj.ID;
            Ins.ShowDialog(Owner);
            Ins.Dispose();
            return Ins.DevObj;
        }

        /// <summary>
        /// The boxes are filled on Shown, not in the constructor, because ShowMe assigns DevObj
        /// only after construction.
        /// </summary>
        private void FrmModifyUDPDev_Shown(object sender, EventArgs e)
        {
            TxtRegionCode.Text=DevObj.RegionCode.ToString();
            txtIP.Text=DevObj.IPAddress;
            txtIPMask.Text=DevObj.IPmask;
            TxtNetGate.Text=DevObj.NetGate;
            TxtPort.Text=DevObj.PortNo.ToString();
            TxtID.Text = DevObj.ID.ToString();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DevObj.ID = -1;
            Close();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks run in order: IP, then gateway, then mask. The first failure shows a
                // notice, focuses that box and returns before DevObj is touched.
                if (!clsmain.CheckIP(txtIP.Text))
                {
                    FrmNotice.ShowMe(this,clsmain.SysInfo[282], Color.Red, 0.01f);//IP地址格式不对
                    txtIP.Focus();
                    return;
                }

                if (!clsmain.CheckIP(TxtNetGate.Text))
                {
                    FrmNotice.ShowMe(this,clsmain.SysInfo[289], Color.Red, 0.01f);//网关格式不对
                    TxtNetGate.Focus();
                    return;
                }

                if (!clsmain.CheckIP(txtIPMask.Text))
                {
                    FrmNotice.ShowMe(this,clsmain.SysInfo[290], Color.Red, 0.01f);//子网掩码格式不对
                    txtIPMask.Focus();
                    return;
                }
                // Non-numeric or out-of-range text makes Parse throw, and the catch below handles
                // it.
                DevObj.RegionCode = int.Parse(TxtRegionCode.Text);
                DevObj.ID = int.Parse(TxtID.Text);
                DevObj.IPAddress = txtIP.Text;
                DevObj.NetGate = TxtNetGate.Text;
                DevObj.PortNo = uint.Parse(TxtPort.Text);
                DevObj.IPmask = txtIPMask.Text;
                //修改GRS数据库中的信息
                ClsDeviceTB.UDPServer.ModifyDev(DevObj,OldDevObj);

                MessageBox.Show(this, clsmain.SysInfo[309], clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Information);//修改成功
                Close();
            }
            catch (Exception ex)
            {
                DevObj.ID = -1;     //设备未修改, 调用者不取用
                // The form stays open so the user can correct the input and retry.
                FrmNotice.ShowMe(this, clsmain.SysInfo[249] + ex.Message, Color.Red, 0.01f);
            }
        }

        void txtIP_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // This handler is shared by all six text boxes, but the ID box is not part of the
                // check.
                BtnOk.Enabled = (TxtRegionCode.Text.Trim() != "" && txtIP.Text.Trim() != "" && TxtNetGate.Text.Trim() != "" && txtIPMask.Text.Trim() != "" && TxtPort.Text.Trim() != "");
            }
            catch { }
        }
        #endregion

        #region IDisposable Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
