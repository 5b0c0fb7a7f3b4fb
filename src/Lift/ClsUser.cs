/*
 * Holds one user's details and cards, and maps them to and from the table named by TableName using
 * SQL text built with quote-doubling. AddNew makes a time-based ID and checks that ID for clashes.
 * It also checks the name-plus-phone pair, then inserts the record and mirrors the new row at the
 * top of the caller's DataTable. UpdateMe and DeleteMe likewise write to the database first and
 * touch the DataTable only when that write reported no error. SetMeInfo fills the scalar fields
 * from a DataRow. SetMeAllInfo and SetMeAllInfo2 call it and then rebuild Card, Card1 and Card2
 * from comma-separated columns. AddNew, UpdateMe and DeleteMe return an empty string on success
 * and message text otherwise.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;

namespace Lift
{
    public  class ClsUser
    {
        #region "实体定义"
        /// <summary>
        /// Spliced unescaped into every SQL statement in this class; the constructor sets it to
        /// UserInfo.
        /// </summary>
        public string TableName;
        public string ID { get; set; }
        public string UserName { get; set; }
        public int Sex { get; set; }
        public string Company { get; set; }
        public string Job { get; set; }
        public string Address { get; set; }
        public string Tel { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Rebuilt by SetMeAllInfo and SetMeAllInfo2 with one entry per comma-separated CardID, and
        /// null when that column is empty; Card1 and Card2 hold references to these same ClsCard
        /// objects.
        /// </summary>
        public ClsCard[] Card { get; set; }
        public string LastCardNo = "";
        public string CardCont = "";        //顺序卡片前,或| 分开
        public List<ClsCard> Card1 = new List<ClsCard>();  //本地卡片集合
        public List<ClsCard> Card2 = new List<ClsCard>();  //联网卡片集合
        /// <summary>
        /// Two-digit suffix counter for generated IDs; it lives on the instance, so repeated AddNew
        /// calls on one object keep advancing it, and it is reset to 0 once it passes 99.
        /// </summary>
        private int iCount = 0;

        #endregion
        #region "实体操作"
        /// <summary>
        ///初始化
        /// </summary>
        public ClsUser()
        {
            // Every text field starts as an empty string, so SqlText output and the UserName == ""
            // test in AddNew are well defined before any data is loaded.
            TableName = "UserInfo";
            ID = "";
            UserName = "";
            Sex = 0;
            Company = "";
            Job = "";
            Address = "";
            Tel = "";
            Remark = "";
        }

        /// <summary>
        /// SQL 字符串转义单引号
        /// </summary>
        /// <param name="sValue"></param>
        /// <returns></returns>
        private static string SqlText(string sValue)
        {
            // Doubling each single quote keeps the value inside its SQL string literal, e.g.
            // O'Neil becomes O''Neil; null is written as an empty literal instead of throwing.
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        /// <summary>
        /// 重名验证
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="sID"></param>
        /// <param name="Err">查询出错时的错误信息</param>
        /// <returns></returns>
        private bool CheckRepeatID(IWin32Window owner, string sID, ref string Err)
        {
            string str = "select ID  from " + TableName + " where ID ='" + SqlText(sID) + "'";
            // Returns true both when the ID already exists and when the lookup fails with Err set,
            // so a caller must test Err to tell a clash from an error.
            if (ClsDataBase.CheckExsit(owner, str, ref Err))
                return true;
            else
            {
                if (Err != "")
                {
                    return true;
                }
            }
            return false;
        }

        //姓名相同且电话相同用户判断重复
        private string CheckRepeatNamePhone(IWin32Window owner, string sName,string Phone)
        {
            // Matches on the instance's UserName and ID fields plus the given phone, and excludes
            // the instance's own ID, so a record never clashes with itself during UpdateMe; the
            // first other matching ID is returned, or empty when there is none.
            string str = "select ID  from " + TableName + " where UserName ='" + SqlText(UserName) + "' and Tel='" + SqlText(Phone) + "' and ID <> '" + SqlText(ID) + "'";
            string Err = "";
            DataTable TB = ClsDataBase.LoadData(owner, str,0,ref Err);
            if (TB.Rows.Count > 0)
            {
                return TB.Rows[0][0].ToString();  //返回与当前ID不相同的用户ID
            }
            return "";
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="TB"></param>
        /// <param name="ReaptID">重名的客户ID</param>
        /// <returns></returns>
        public string AddNew(IWin32Window owner, ref DataTable TB,ref  string ReaptID)
        {
            string str = "insert into " + TableName;
            string Err = "";
            ReaptID = "";

            while (true)          //保证ID唯一性；
            {
                iCount++;
                // The candidate is the 12-digit local timestamp plus a two-digit counter, e.g.
                // counter 7 gives suffix 07, for 14 characters in all. On a clash the counter is
                // advanced in the else branch and again at the loop top, so it moves by two before
                // the next try.
                ID = DateTime.Now.ToString("yyMMddHHmmss") + iCount.ToString("00");
                // A blank name is replaced by the generated ID before the name-plus-phone check
                // and the insert.
                if (UserName == "") UserName = ID;
                if (!CheckRepeatID(owner, ID, ref Err))
                    break;
                else if (Err != "")
                    return Err;        //查询出错,不能保证ID唯一
                else
                    iCount++; if (iCount > 99) iCount = 0;  //否则增加
            }

            // A name-plus-phone duplicate stops the insert; ReaptID then carries the existing
            // user's ID back to the caller alongside the SysInfo[285] message.
            ReaptID = CheckRepeatNamePhone(owner, UserName, Tel);
            if (ReaptID != "" ) {            
                return clsmain.SysInfo[285];  //按照姓名判断重复
            }


            try
            {
                
                // Column order here must match the order of the values appended below.
                str = str + "([ID],[UserName],[Sex],[Company],[Job],[Address],[Tel],[Remark])";
                str = str + " values("
                   + "'" + SqlText(ID) + "'"
                   + ",'" + SqlText(UserName) + "'"
                   + "," + Sex
                   + ",'" + SqlText(Company) + "'"
                   + ",'" + SqlText(Job) + "'"
                   + ",'" + SqlText(Address) + "'"
                   + ",'" + SqlText(Tel) + "'"
                   + ",'" + SqlText(Remark) + "')";
                Err = ClsDataBase.ModifyData(owner, str, 0, CommandType.Text, null);
                // The local table is changed only after the insert reported no error, and only
                // when it has columns to build a row from.
                if (Err == "" && TB.Columns.Count > 0)
                {
                    DataRow TR = TB.NewRow();
                    TR["ID"] = ID;
                    TR["Address"] = Address;
                    TR["UserName"] = UserName;
                    TR["Sex"] = Sex;
                    TR["Company"] = Company;
                    TR["Job"] = Job;
                    TR["Address"] = Address;
                    TR["Tel"] = Tel;
                    TR["Remark"] = Remark;
                    // Inserting at index 0 puts the new user at the top of the table;
                    // AcceptChanges then marks the row Unchanged so it does not show as a pending
                    // addition.
                    TB.Rows.InsertAt(TR, 0);
                    TB.AcceptChanges();
                }
            }
            catch (Exception e)
            {
                // Exceptions from building the statement, from ModifyData or from filling the row
                // all become the returned message.
                Err = e.Message;
            }
            return Err;

        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="TB"></param>
        /// <returns></returns>
        public string UpdateMe(IWin32Window owner, ref DataTable TB)
        {
            string str = "update " + TableName + " set ";
            string Err = "";

            //验证重复 ,检测姓名加电话号码相同算为重复添加
            string repID = CheckRepeatNamePhone(owner, UserName,Tel) ;
            // Because the duplicate query excludes this ID, saving a user with an unchanged name
            // and phone passes; only another record with the same pair blocks the update.
            if (repID != "")
            {
                return clsmain.SysInfo[285];
            }
            
            try
            {
                str = str + "UserName ='" + SqlText(UserName) + "'";
                str = str + ",Sex =" + Sex;
                str = str + ",Company ='" + SqlText(Company) + "'";
                str = str + ",Job ='" + SqlText(Job) + "'";
                str = str + ",Address ='" + SqlText(Address) + "'";
                str = str + ",Tel ='" + SqlText(Tel) + "'";
                str = str + ",Remark ='" + SqlText(Remark) + "'";
                // The WHERE on ID means an ID absent from the table matches no row; the return
                // value is still whatever ModifyData reports.
                str = str + " where ID ='" + SqlText(ID) + "'";

                Err = ClsDataBase.ModifyData(owner, str, 0, CommandType.Text, null);
                if (Err == "" && TB.Rows.Count > 0)
                {
                    // Every cached row with this ID receives the new values, and AcceptChanges
                    // keeps them from showing as modified.
                    DataRow[] DRs = TB.Select("ID  ='" + ID + "'");
                    for (int iK = 0; iK < DRs.Length; iK++)
                    {
                        DRs[iK]["UserName"] = UserName;
                        DRs[iK]["Sex"] = Sex;
                        DRs[iK]["Company"] = Company;
                        DRs[iK]["Job"] = Job;
                        DRs[iK]["Address"] = Address;
                        DRs[iK]["Tel"] = Tel;
                        DRs[iK]["Remark"] = Remark;
                    }
                    TB.AcceptChanges();
                }
            }
            catch (Exception e)
            {
                Err = e.Message;
            }
            return Err;

        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="TB"></param>
        /// <returns></returns>
        public string DeleteMe(IWin32Window owner, ref DataTable TB)
        {
            string str = "delete from " + TableName + " where ID  ='" + SqlText(ID) + "'";
            string Err = "";

            try
            {
                Err = ClsDataBase.ModifyData(owner, str, 0, CommandType.Text, null);
                // Cards, the cached row and the photo are cleaned up only after the database
                // delete reported no error, and only when the passed table has rows.
                if (Err == "" && TB.Rows.Count > 0)
                {
                    ClsCardTB.DeleteCardsByUserID(owner, ID);

                    DataRow[] DRs = TB.Select("ID  ='" + ID + "'");
                    // Only the first matching cached row is removed.
                    if (DRs.Length != 0)
                        DRs[0].Delete();
                    TB.AcceptChanges();
                    // The photo is stored as ID.JPG in a UserPhoto folder under the application's
                    // startup directory, and is deleted only if it exists.
                    if (File.Exists(Application.StartupPath + "\\UserPhoto\\" + ID + ".JPG"))
                    {
                        File.Delete(Application.StartupPath + "\\UserPhoto\\" + ID + ".JPG");
                    }
                }
            }
            catch (Exception e)
            {
                Err = e.Message;
            }
            return Err;
        }
        /// <summary>
        /// 设置基本信息到此实体；
        /// </summary>
        /// <param name="DR"></param>
        /// <returns></returns>
        public string SetMeInfo(DataRow DR)
        {

            string Err="";
            try
            {
                // Fields are assigned in order, so if one fails, the fields before it already hold
                // the row's values and the rest keep their previous ones. Sex goes through
                // byte.Parse, so only text for 0–255 succeeds, and an empty or out-of-range value
                // stops the copy there.
                ID = DR["ID"].ToString();
                UserName = DR["UserName"].ToString();
                Sex = byte.Parse(DR["Sex"].ToString());
                Company = DR["Company"].ToString();
                Job = DR["Job"].ToString();
                Address = DR["Address"].ToString();
                Tel = DR["Tel"].ToString();
                Remark = DR["Remark"].ToString();
            }
            catch (Exception e)
            {
                Err = e.Message;
            }
            return Err;
        }

        /// <summary>
        /// 设置基本信息包含卡信息到此实体,新型卡方式,设备+状态表示，可设置全部卡
        /// </summary>
        /// <param name="DR"></param>
        /// <returns></returns>
        public void SetMeAllInfo2(DataRow DR)
        {

            // The error text from SetMeInfo is discarded, and card parsing continues regardless.
            SetMeInfo(DR);

            // Each column is a comma-separated list parallel to CardID: entry k belongs to card k.
            // Example: CardID "A,B" with Devices1 "1|2," gives card A the devices "1|2" and card B
            // an empty device string.
            string[] CardID = DR["CardID"].ToString().Split(',');
            //本地卡
            string[] EndDate1 = DR["EndDate1"].ToString().Split(',');
            string[] Devices1 = DR["Devices1"].ToString().Split(',');
            //网络卡
            string[] EndDate2 = DR["EndDate2"].ToString().Split(',');
            string[] Devices2 = DR["Devices2"].ToString().Split(',');

            // The lists and Card are reset first, so a reload replaces the earlier cards instead
            // of adding to them.
            Card1.Clear();
            Card2.Clear();
            Card1.TrimExcess();
            Card2.TrimExcess();
            Card = null;

            if (CardID.Length  > 0)
            {
                // Splitting an empty string yields one empty entry, so Length is never zero; this
                // first-entry test is what returns early for a user without cards, leaving Card
                // null.
                if (CardID[0].ToString() == "") return;

                Card = new ClsCard[CardID.Length];
                for (int iK = 0; iK < CardID.Length; iK++)
                {
                    Card[iK] = new ClsCard();
                    Card[iK].CardID = CardID[iK];
                    // A blank ID gets a ClsCard with only CardID set, which keeps indexes aligned
                    // with the other lists, but it is left out of Card1 and Card2.
                    if (CardID[iK] == "") continue;

                    // A shorter list (index out of range) or an unparsable date throws and is
                    // swallowed; a device string assigned before the failing date stays on the
                    // card.
                    try
                    {
                        Card[iK].Devices1 = Devices1[iK];
                        Card[iK].EndDate1 = DateTime.Parse(EndDate1[iK]);
                    }
                    catch { }
                    try
                    {
                        Card[iK].Devices2 = Devices2[iK];
                        Card[iK].EndDate2 = DateTime.Parse(EndDate2[iK]);
                    }
                    catch { }


                    // A card counts as local or networked only when its device string is neither
                    // empty nor a lone '|', and one card can appear in both lists.
                    if (Card[iK].Devices1 != "" && Card[iK].Devices1 != "|") Card1.Add(Card[iK]);
                    if (Card[iK].Devices2 != "" && Card[iK].Devices2 != "|") Card2.Add(Card[iK]);
                }
            }
        }


        /// <summary>
        /// 设置基本信息包含卡参数到此实体；分卡片
        /// </summary>
        /// <param name="DR"></param>
        /// <returns></returns>
        public void SetMeAllInfo(DataRow DR)
        {

            // Same column layout as SetMeAllInfo2, but with every per-card parameter; SetMeInfo's
            // error is again ignored.
            SetMeInfo(DR);

            string[] CardID = DR["CardID"].ToString().Split(',');
            //本地卡
            string[] Times1 = DR["Times1"].ToString().Split(',');
            string[] Devices1 = DR["Devices1"].ToString().Split(',');
            string[] CardType1 = DR["CardType1"].ToString().Split(',');
            string[] StartDate1 = DR["StartDate1"].ToString().Split(',');
            string[] EndDate1 = DR["EndDate1"].ToString().Split(',');
            string[] InOutSTime1 = DR["InOutSTime1"].ToString().Split(',');
            string[] InOutETime1 = DR["InOutETime1"].ToString().Split(',');
            string[] RegionCode1 = DR["RegionCode1"].ToString().Split(',');
            //网络卡
            string[] Times2 = DR["Times2"].ToString().Split(',');
            string[] Devices2 = DR["Devices2"].ToString().Split(',');
            string[] CardType2 = DR["CardType2"].ToString().Split(',');
            string[] StartDate2 = DR["StartDate2"].ToString().Split(',');
            string[] EndDate2 = DR["EndDate2"].ToString().Split(',');
            string[] InOutSTime2 = DR["InOutSTime2"].ToString().Split(',');
            string[] InOutETime2 = DR["InOutETime2"].ToString().Split(',');
            string[] RegionCode2 = DR["RegionCode2"].ToString().Split(',');
            string[] Floors = DR["Floors"].ToString().Split(',');
            string[] Blacklist = DR["Blacklist"].ToString().Split(',');

            Card1.Clear();
            Card2.Clear();
            Card1.TrimExcess();
            Card2.TrimExcess();
            Card = null;

            if (CardID.Length  > 0)
            {
                if (CardID[0].ToString() == "") return;

                Card = new ClsCard[CardID.Length];
                for (int iK = 0; iK < CardID.Length; iK++)
                {
                    Card[iK] = new ClsCard();
                    Card[iK].CardID = CardID[iK];
                    if (CardID[iK] == "") continue;
                    // Each field has its own try, so a bad or missing entry leaves only that field
                    // at its default and the rest of the card still loads.
                    try
                    {
                        Card[iK].StartDate1 = clsmain.CDate(StartDate1[iK]);
                    }
                    catch { }
                    try
                    {
                        Card[iK].EndDate1 = clsmain.CDate(EndDate1[iK]);
                    }
                    catch { }
                    try
                    {
                        Card[iK].Times1 = int.Parse(Times1[iK]);
                    }
                    catch { }
                    try
                    {
                        Card[iK].Devices1 = Devices1[iK];
                        // Device strings are split on '|' into LstDevice1 through FillLst, while
                        // Floors below are split on ';'.
                        string[] DTC = Card[iK].Devices1.Split('|');
                        Card[iK].FillLst(ref Card[iK].LstDevice1, DTC);
                    }
                    catch { }
                    try
                    {
                        Card[iK].CardType1 = int.Parse( CardType1[iK]) ;
                    }
                    catch { }

                    try
                    {
                        // Only the time-of-day part of the parsed value is kept.
                        Card[iK].InOutSTime1 = DateTime.Parse(InOutSTime1[iK]).TimeOfDay;
                    }
                    catch { }
                    try
                    {
                        Card[iK].InOutETime1 = DateTime.Parse(InOutETime1[iK]).TimeOfDay;
                    }
                    catch { }
                    try
                    {
                        Card[iK].RegionCode1 = int.Parse(RegionCode1[iK]);
                    }
                    catch { }
                    //网络卡
                    try
                    {
                        Card[iK].StartDate2 = clsmain.CDate(StartDate2[iK]);
                    }
                    catch { }
                    try
                    {
                        Card[iK].EndDate2 = clsmain.CDate(EndDate2[iK]);
                    }
                    catch { }
                    try
                    {
                        Card[iK].Times2 = int.Parse(Times2[iK]);
                    }
                    catch { }
                    try
                    {
                        Card[iK].Devices2 = Devices2[iK];
                        string[] DTC = Card[iK].Devices2.Split('|');
                        Card[iK].FillLst(ref Card[iK].LstDevice2, DTC);
                    }
                    catch { }
                    try
                    {
                        Card[iK].CardType2 = int.Parse(CardType2[iK]);
                    }
                    catch { }
                    try
                    {
                        Card[iK].InOutSTime2 = DateTime.Parse(InOutSTime2[iK]).TimeOfDay;
                    }
                    catch { }
                    try
                    {
                        Card[iK].InOutETime2 = DateTime.Parse(InOutETime2[iK]).TimeOfDay;
                    }
                    catch { }
                    try
                    {
                        Card[iK].RegionCode2 = int.Parse(RegionCode2[iK]);
                    }
                    catch { }
                    try
                    {
                        Card[iK].Floors = Floors[iK];
                        string[] DTC = Card[iK].Floors.Split(';');
                        Card[iK].FillLst(ref Card[iK].LstFloors, DTC);
                    }
                    catch { }

                    if (Card[iK].Devices1 != "" && Card[iK].Devices1 != "|") Card1.Add(Card[iK]);
                    if (Card[iK].Devices2 != "" && Card[iK].Devices2 != "|") Card2.Add(Card[iK]);
                    try
                    {
                        // Blacklist is parsed after the card has been added to Card1 or Card2;
                        // those lists hold the same object, so the value still shows through them.
                        Card[iK].Blacklist = int.Parse(Blacklist[iK]);
                    }
                    catch {}
                    
                }
            }
        }

    }
}
#endregion
