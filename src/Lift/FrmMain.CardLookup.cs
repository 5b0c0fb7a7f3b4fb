/*
 * Handles a scanned card number on the staff or card-issuing pages, and covers several small form
 * events. FindCardInfo looks up the card's owner and reloads the per-page user table. It uses the
 * card's Blacklist code and device lists to decide whether to warn, then fills placeholder cells
 * in a single-row grid from ClsUserTB.DefaultCard. The other handlers stop device polling and
 * close TCP connections on exit, save settings as soon as they change, validate textbox values and
 * show the about text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lift
{
    public partial class FrmMain : MySkins.MyForm
    {
        private void FindCardInfo(string sCardNum, byte TableIndex)
        {
            bool bBlacklisted = false;
            bool bHasDevices = true;
            // Only tabs 0 and 3 handle card lookups; on any other tab the call does nothing.
            if (SelTabIndex != 0 && SelTabIndex != 3) return;
            ClsUser user = ClsUserTB.GetObjByCard(this, sCardNum);
            // An empty ID means no user owns the card. The page's table is emptied and
            // AcceptChanges is called so the cleared rows are not left as pending changes.
            if (user.ID == "")
            {
                ClsUserTB.UserInfoShowTB[TableIndex].Clear();
                ClsUserTB.UserInfoShowTB[TableIndex].AcceptChanges();
            }
            else
            {
                ClsUserTB.ClearCurValue(DGRegUser);
                ClsUserTB.LoadUserWithCardComb(this, user.UserName, "", TableIndex, -1);
                switch (TableIndex)
                {
                    case 0: //职工
                        // Each page reads the Blacklist code differently. The staff table flags
                        // codes 1, 2 and 3, page 3 flags 1 or 3, and page 4 flags 2 or 3. For
                        // example, code 2 warns on page 4 but not on page 3, while code 3 warns on
                        // both.
                        bBlacklisted = (user.Card[0].Blacklist == 1 || user.Card[0].Blacklist == 2 || user.Card[0].Blacklist == 3); // 1 or 2 or 3
                        break;
                    case 1: //访客
                        break;
                    case 2: //黑名单
                        break;
                    case 3: //门禁发卡
                        bBlacklisted = (user.Card[0].Blacklist == 1 || user.Card[0].Blacklist == 3); // 1 or 3
                        // An empty Devices1 string means the card has no rights on any
                        // access-control device, which later triggers the no-permission message
                        // instead of showing the card.
                        bHasDevices = user.Card[0].Devices1 != "";
                        break;
                    case 4: //电梯发卡
                        bBlacklisted = (user.Card[0].Blacklist == 2 || user.Card[0].Blacklist == 3); // 2 or 3
                        bHasDevices = user.Card[0].Devices2 != "";
                        break;
                }

            }
            // show card info
            if (TableIndex < 3)
            {
                RefUserInfo(ClsUserTB.UserInfoShowTB[TableIndex], TableIndex);
            }
            else
            {
                RefRegUserShow();
            }
            if (bBlacklisted)
            {
                MessageBox.Show(this, clsmain.SysInfo[45] + user.UserName + "(" + user.ID + ")", clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            //此卡在本页(门禁/电梯)的设备上没有权限
            if (!bHasDevices)
            {
                //门禁、电梯发卡页: 只有一行时清掉卡号
                if ((TableIndex >= 3 && DGRegUser.RowCount == 1))
                {
                    // Blanking the NullValue placeholders hides the card number and end date shown
                    // in an otherwise empty single row.
                    DGRegUser.Rows[0].Cells[7].Style.NullValue = "";
                    DGRegUser.Rows[0].Cells[8].Style.NullValue = "";
                }
                MessageBox.Show(this, clsmain.SysInfo[193] + sCardNum, clsmain.SysInfo[4], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
            else
            {
                if (user.Card == null) return;
                for(int j = 0; j < user.Card.Length; j++)
                {
                    // If several cards match, the last one wins. DefaultCard is only assigned on a
                    // match, so with no match it keeps whatever value it already had.
                    if (user.Card[j].CardID == sCardNum) ClsUserTB.DefaultCard = user.Card[j];
                }
                if (ClsUserTB.DefaultCard != null)
                {
                    if (ClsUserTB.DefaultCard.CardID != "" && ClsUserTB.DefaultCard.CardID != null)
                    {
                        //门禁、电梯发卡页: 只有一行时显示这张卡
                        if ((TableIndex >= 3 && DGRegUser.RowCount == 1))
                        {
                            DGRegUser.Rows[0].Cells[7].Style.NullValue = ClsUserTB.DefaultCard.CardID;
                            // Page 3 shows EndDate1 and page 4 shows EndDate2, matching their use
                            // of Devices1 and Devices2.
                            if (TableIndex == 3)
                            {
                                DGRegUser.Rows[0].Cells[8].Style.NullValue = ClsUserTB.DefaultCard.EndDate1.ToString();
                            }
                            else
                            {
                                DGRegUser.Rows[0].Cells[8].Style.NullValue = ClsUserTB.DefaultCard.EndDate2.ToString();
                            }
                        }
                        //职工页
                        else if (GridUserInfo0.RowCount == 1 && TableIndex < 3)
                        {
                            GridUserInfo0.Rows[0].Cells[7].Style.NullValue = ClsUserTB.DefaultCard.CardID;
                        }
                    }
                }
            }
        }

        private void BtnTCPCnn_Click(object sender, EventArgs e)
        {
            ClsDeviceTB.ConnectAllTCPTH();
        }

        private void GridUserInfo0_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The stop flag is set before device status is reset and connections are closed. Any
            // exception from closing is swallowed so the form still closes.
            ChekOpenStop = true;        //停止开门状态检测
            ClsDeviceTB.ResetStatus(this);
            try
            {
                ClsDeviceTB.CloseAllTcpDev();
            }
            catch { }
        }

        private void TxtCmpName_Validated(object sender, EventArgs e)
        {
            clsmain.MySet.CmpName = TxtCmpName.Text;
            // Every settings change is written to disk at once through WriteDAT.
            clsmain.WriteDAT();
        }

        private void CkAlarm_CheckedChanged(object sender, EventArgs e)
        {
            clsmain.MySet.bReverse[0] = CkAlarm.Checked;
            clsmain.WriteDAT();
        }

        private void R_Type1_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void CmbRegRegionCode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void BtnAbout_Click(object sender, EventArgs e)
        {
            string show = clsmain.SysInfo[220] + "\n" +
                          clsmain.SysInfo[221] + "\n" +
                          clsmain.SysInfo[224] + "\n" +
                          clsmain.SysInfo[225];
            MessageBox.Show(this, show, "Copyright", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void TxtValue_Validating(object sender, CancelEventArgs e)
        {
            TextBox Txt = (TextBox)sender;
            // When CheckValue rejects the text, cancelling the event keeps focus in the textbox
            // until a valid value is entered.
            if(!ClsConvert.CheckValue(this, Txt, "0"))
                e.Cancel = true;
        }
    }
}
