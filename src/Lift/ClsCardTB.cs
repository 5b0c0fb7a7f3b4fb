using System;
using System.Data;
using System.Windows.Forms;

namespace Lift
{
    /// <summary>
    /// 卡片表操作
    /// </summary>
    public class ClsCardTB
    {
        /// <summary>
        /// 取卡片对象,数据库中没有此卡时返回默认卡片
        /// </summary>
        public static ClsCard GetObj(IWin32Window Owner, string CardID)
        {
            string Err = "";
            ClsCard Card = new ClsCard();
            DataTable TB = ClsDataBase.LoadData(Owner, "select * from Cards where CardID='" + ClsBuilds.SqlText(CardID) + "'", 0, ref Err);
            if (TB.Rows.Count > 0)
                Card.SetMeInfo(TB.Rows[0]);
            return Card;
        }

        public static string DeleteCardsByUserID(IWin32Window Owner, string UserID)
        {
            return ClsDataBase.ModifyData(Owner, "delete from Cards where UserID='" + ClsBuilds.SqlText(UserID) + "'", 0, CommandType.Text, null);
        }

        /// <summary>
        /// 设黑白名单:向卡片的TCP门禁设备发送HA/HB,再改写卡片的Blacklist值
        /// </summary>
        /// <param name="iMode">1 设黑名单, 0 设白名单</param>
        /// <param name="bType">0 门禁, 1 电梯</param>
        public static void SetBlacklist(string CardID, int iMode, byte bType, IWin32Window Owner)
        {
            ClsCard Card = GetObj(Owner, CardID);
            if (Card.CardID == null || Card.CardID == "")
            {
                FrmNotice.ShowMe(Owner, clsmain.SysInfo[279] + CardID, System.Drawing.Color.Red);
                return;
            }
            FrmMsg Msg = new FrmMsg(clsmain.SysInfo[88 + iMode] + CardID + clsmain.SysInfo[90], false, 100, true, false, 100);
            Msg.Show(Owner);
            Application.DoEvents();
            string Failed = "";
            foreach (int PKid in (bType == 0 ? Card.TCPPkList1 : Card.TCPPkList2).Values)
            {
                if (!ClsDeviceTB.TCPDevices.ContainsKey(PKid))
                    continue;
                ClsDevice Dev = ClsDeviceTB.TCPDevices[PKid];
                Dev.TCPClient.EnableBlackList(Dev, CardID, (byte)iMode);
                DateTime ST = DateTime.Now;
                while (Dev.TCPClient.STC_RESULT.RESULT == enumCmdResult.R_WAITING_RET)
                {
                    System.Threading.Thread.Sleep(10);
                    Application.DoEvents();
                    if ((DateTime.Now - ST).TotalMilliseconds > 1000)
                        Dev.TCPClient.STC_RESULT.RESULT = enumCmdResult.R_TIMEOUT;
                }
                if (Dev.TCPClient.STC_RESULT.RESULT != enumCmdResult.R_SUCCESS)
                {
                    Failed += Dev.ID + "、";
                    Msg.Hide();
                    if (MessageBox.Show(Owner, Dev.ID + clsmain.SysInfo[91], clsmain.SysInfo[4], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        break;
                    Msg.Show(Owner);
                }
            }
            Msg.Close();
            if (Failed != "")
            {
                MessageBox.Show(Owner, clsmain.SysInfo[252 + iMode] + Failed, clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //Blacklist: 0 正常,1 门禁黑名单,2 电梯黑名单,3 两者; 4~6 为 1~3 且仍是用户的正常卡
            int Plus = Card.Blacklist > 3 ? 3 : 0;
            int Bits = Card.Blacklist - Plus;
            int Bit = bType == 0 ? 1 : 2;
            Bits = iMode == 1 ? (Bits | Bit) : (Bits & ~Bit);
            DataTable TB = new DataTable();
            Card.UpdateBlacklist(Owner, (byte)(Bits == 0 ? 0 : Bits + Plus), CardID, ref TB);
        }
    }
}
