/*
 * Loads user and card records from the UserInfo and Cards tables into DataTables for grid display,
 * and runs the grid actions on them: delete, black and white list changes, import, export and a
 * time-based charge calculation. The query methods build SQL by joining BaseSqlString with joins
 * and filter text, and run it through ClsDataBase.LoadData. GetUserTable then folds the per-card
 * rows of each user into one row whose card fields are comma-joined lists, and SortTable orders
 * that row set. The results sit in the static UserInfoShowTB slots 0 to 4, which the grid
 * callbacks read, mostly by an index parsed from the grid's Tag. CellValueNeeded caches the user
 * of the last drawn row in CellUserObj and writes card numbers into each cell's Style.NullValue;
 * the blacklist and card-delete actions later read the card number back from that NullValue, so
 * those cells must have been drawn first.
 */
using System;
using System.Windows.Forms;
using System.Security;
using System.Drawing;
using System.Data;

namespace Lift
{
    public class ClsUserTB
    {
        /// <summary>
        /// There are four separate lock objects. locker0 serializes LoadUserWithCardComb, locker1
        /// LoadCardWithUser, locker2 CellValueNeeded and locker3 GetUserTable, so each one guards
        /// only its own method and different methods do not block each other. LoadUserWithCardComb
        /// takes locker3 while it already holds locker0, through its call to GetUserTable.
        /// </summary>
        private static object locker0 = new object();
        private static object locker1 = new object();
        private static object locker2 = new object();
        private static object locker3 = new object();
        /// <summary>
        /// 记录要求更新的DataTable标志
        /// </summary>
        public static Boolean[] UpdateUserList = new bool[5];
        public static ClsUser CurRegUser = new ClsUser();//当前表格登记中的DataGridV行的ClsUser
        public static DataTable BaseTable = new DataTable();
        //UserInfo表，InfoShowTB[0] = 所有刷卡记录,[1] = 黑名单，[2] = 白名单,[3]1号机登记,[4]2号机登记
        public static DataTable[] UserInfoShowTB = new DataTable[5];
        /// <summary>
        /// Cache for CellValueNeeded. It reloads this object only when the drawn row's ID differs
        /// from CellUserObj.ID, and ClearCurValue sets that ID to empty so the next request reloads
        /// it.
        /// </summary>
        public static ClsUser CellUserObj = new ClsUser();//当前表格被Cellstyle的行DataGridV类型
        public static ClsCard DefaultCard;
        /// <summary>
        /// Shared select list that ends in "from "; each caller appends the table name or a join.
        /// These column names are the ones GetUserTable reads by name from each result row, so a
        /// column dropped from this list makes that lookup throw.
        /// </summary>
        private static string BaseSqlString = "select ID, UserName,Sex,Company,Job,Address,Tel,CardID,Remark,Blacklist,StartDate1,EndDate1,Times1,Devices1,"
                                              + "CardType1,InOutSTime1,InOutETime1,RegionCode1,StartDate2,EndDate2,Times2,Devices2,CardType2,InOutSTime2,InOutETime2,"
                                              + "RegionCode2,Floors from ";
        /// <summary>
        /// Sort expressions that GetUserTable uses for slot 3 (SortString[0]) and slot 4
        /// (SortString[1]). Both start as ascending user name.
        /// </summary>
        public static string[] SortString = new string[2] { "UserName asc", "UserName asc" };

        #region private static string SqlText(string Value)
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="Value">The value.</param>
        /// <returns>System.String.</returns>
        private static string SqlText(string Value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal; for
            // example a'b becomes a''b. A null value is returned as null, and the callers' string
            // concatenation then adds nothing for it.
            return Value == null ? Value : Value.Replace("'", "''");
        }
        #endregion

        #region public static ClsUser GetObjByCard(IWin32Window onwer, string CardID)
        /// <summary>
        /// 按卡号查找用户
        /// </summary>
        /// <param name="onwer">The onwer.</param>
        /// <param name="CardID">The card identifier.</param>
        /// <returns>ClsUser.</returns>
        public static ClsUser GetObjByCard(IWin32Window onwer, string CardID)
        {
            ClsUser temUser = new ClsUser();
            string err = "";
            // Exact match on the card number. The inner join means only users that own a card with
            // this number come back.
            string WhereString = " where CardID ='" + SqlText(CardID) + "'";
            string SqlString = BaseSqlString;
            SqlString += "UserInfo inner  join Cards  on UserInfo.ID =Cards.UserID";
            SqlString += WhereString;
            DataTable temTable = ClsDataBase.LoadData(onwer, SqlString, 0, ref err);
            // The error is shown only when an owner window was given, so a null owner silences it.
            // The row-count check below still runs on whatever LoadData returned.
            if (err != "" && onwer != null)
                MessageBox.Show(onwer, err, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // When several rows match, only the first is used. With no match, the returned user
            // has a null name and an empty ID; callers such as LoadUserWithCardComb test ID == ""
            // to tell the two cases apart.
            if (temTable.Rows.Count > 0)
            {
                temUser.SetMeAllInfo(temTable.Rows[0]);
            }
            else
            {
                temUser.UserName = null;
                temUser.ID = "";
            }
            return temUser;
        }
        #endregion

        #region public static ClsUser GetObjByID(IWin32Window onwer, string sID)
        /// <summary>
        /// 按用户ID查找用户
        /// </summary>
        /// <param name="onwer">The onwer.</param>
        /// <param name="sID">The user identifier.</param>
        /// <returns>ClsUser.</returns>
        public static ClsUser GetObjByID(IWin32Window onwer, string sID)
        {
            ClsUser temUser = new ClsUser();
            string err = "";
            // The ID is set before the query, so a user that is not found still comes back
            // carrying the requested ID rather than an empty one, unlike GetObjByCard.
            temUser.ID = sID;
            string WhereString = " where UserInfo.ID = '" + SqlText(sID) + "'";
            string SqlString = BaseSqlString;
            // The left join keeps a user who owns no card. The Cards columns are then null, and
            // each becomes an empty string after GetUserTable's ToString calls.
            SqlString += "UserInfo left  join Cards  on UserInfo.ID =Cards.UserID";
            SqlString += WhereString;
            DataTable temTable = ClsDataBase.LoadData(onwer, SqlString, 0, ref err);
            if (err != "" && onwer != null)
                MessageBox.Show(onwer, err, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (temTable.Rows.Count > 0)
            {
                // A user with several cards yields one row per card. GetUserTable with index 0
                // folds them into a single row whose card fields are comma-joined, so Rows[0]
                // holds every card of that user.
                DataTable UserTable = GetUserTable(temTable, 0);
                temUser.SetMeAllInfo(UserTable.Rows[0]);
            }
            return temUser;
        }
        #endregion

        #region public Static void  LoadUserInfo加载全部卡用户
        /// <summary>
        /// 加载全部卡用户，含白名单与黑名单
        /// </summary>
        /// <param name="onwer"></param>
        /// <param name="UserInfo">关键字</param>
        /// <param name="Company">关键字</param>
        /// <param name="iType">0== all,1==黑,2==白</param>
        public static void LoadUserWithCardComb(IWin32Window onwer, string UserInfo, string Company, Byte iType, int ValidDays = -1)
        {
            // Builds one query from two filter strings: WhereUserString filters user columns and
            // becomes the WHERE of the join, and NetWhereCardString filters card columns. Both are
            // built as " and ..." pieces, and the leading " and" is cut off with Substring(4)
            // before use. The folded result is stored in UserInfoShowTB[iType], so iType must be 0
            // to 4. A ValidDays below zero means no expiry filter.
            string err = "";
            string WhereUserString = "";
            string NetWhereCardString = "";
            // Runs under locker0, so two calls of this method do not interleave their queries and
            // their writes to UserInfoShowTB.
            lock (locker0)
            {
                DateTime AimTime, CTime;
                string FindJoinStr, FinalString, SubString;
                DataTable temTable = new DataTable();
                //参数处理.
                CTime = DateTime.Now.Date;
                AimTime = CTime.AddDays(1);
                CTime = AimTime.AddDays(-1);
                if (UserInfo != "")//sql part for user
                {
                    // The raw keyword is looked up as a card number before it is escaped.
                    // GetObjByCard escapes it itself, and escaping twice would double the quotes
                    // again.
                    ClsUser temUser = GetObjByCard(onwer, UserInfo);
                    UserInfo = SqlText(UserInfo);

                    // If the keyword is an exact card number, the owner's exact name is added as
                    // one more alternative. All records with that user name are then listed
                    // besides the partial matches on card, name and address.
                    if (temUser.ID == "")
                        WhereUserString = " and (CardID like'%" + UserInfo + "%' or UserName like '%" + UserInfo + "%' or Address like '%" + UserInfo + "%')";
                    else
                        WhereUserString = " and (CardID like'%" + UserInfo + "%' or UserName = '" + SqlText(temUser.UserName) + "' or UserName like '%" + UserInfo + "%' or Address like '%" + UserInfo + "%')";
                }

                // Sets the range for cards that expire within ValidDays days: AimTime is the last
                // second of day today+ValidDays. For example, ValidDays = 7 on the 10th gives
                // CTime = 10th 00:00:00 and AimTime = 17th 23:59:59. ValidDays = 0 instead keeps
                // cards whose first or second end date falls before 23:59:59 today, which includes
                // cards that have already expired.
                if (ValidDays >= 0)
                {
                    CTime = DateTime.Now.Date;
                    CTime = CTime.AddDays(ValidDays +1);
                    AimTime = CTime.AddSeconds(-1);
                    CTime = DateTime.Now.Date;
                    if (ValidDays == 0)
                    {
                        // The dates are written with DateTime's default ToString between # marks,
                        // so the text follows the current culture's date format.
                        WhereUserString += " and (EndDate1<# " + AimTime + "# or EndDate2<# " + AimTime + "#)";
                        NetWhereCardString = " and (EndDate1<# " + AimTime + "# or EndDate2<# " + AimTime + "#)";
                    }
                    else
                    {
                        // The same condition goes into both strings, so it applies in whichever of
                        // the two query shapes below is used.
                        WhereUserString += " and ((EndDate1 between #" + CTime + "# and # " + AimTime + "#)";
                        WhereUserString += " or (EndDate2 between #" + CTime + "# and # " + AimTime + "#))";
                        NetWhereCardString += " and ((EndDate1 between #" + CTime + "# and # " + AimTime + "#)";
                        NetWhereCardString += " or (EndDate2 between #" + CTime + "# and # " + AimTime + "#))";
                    }
                }

                // The company filter is a partial match on the user side, so it combines with any
                // iType.
                if (Company != "")//sql part for company
                    WhereUserString += " and Company like '%" + SqlText(Company) + "%'";
                FindJoinStr = " left join ";
                // iType selects the card filter. 0 excludes blacklist values 1, 2 and 3 but keeps
                // null, which is what a user without any card has after the left join, so such
                // users still appear. 1 and 2 keep the value sets that the code's comments mark as
                // black and white, and switch to an inner join so users without a matching card
                // drop out. 3 and 4 filter on the device columns of the two registers.
                switch (iType)
                {
                    case 0://全部
                        NetWhereCardString += " and (Blacklist <> 1 and Blacklist <> 2 and Blacklist<> 3 or Blacklist is null)";
                        break;
                    case 3://1号机登记(非白名单)
                        // Keeps cards that have no register 2 device list or a non-empty register
                        // 1 device list. Case 4 mirrors this for register 2.
                        NetWhereCardString += " and  (Devices2='' or Devices1<>'')";
                        break;
                    case 4://2号机登记(非白名单)
                        NetWhereCardString += " and  (Devices1='' or Devices2<>'')";
                        break;
                    case 1://黑名单
                        NetWhereCardString += " and (Blacklist = 1 or Blacklist =3 or Blacklist =4  or Blacklist =6)";
                        // With the inner join, a user without a card in this value set does not
                        // appear in slot 1 at all. Slot 2 works the same way for its own set.
                        FindJoinStr = " inner join ";
                        break;
                    case 2://白名单
                        NetWhereCardString += " and (Blacklist = 2 or Blacklist =3 or Blacklist =5  or Blacklist =6)";
                        FindJoinStr = " inner join ";
                        break;
                }
                // Substring(4) removes the leading " and". For example, " and Company like '%x%'"
                // becomes " where  Company like '%x%'".
                if (WhereUserString != "")
                    WhereUserString = " where " + WhereUserString.Substring(4);
                SubString = "";
                FinalString = BaseSqlString;
                // Slots 3 and 4 filter Cards first in subquery A and then join UserInfo to it. The
                // other slots join first and wrap the join as A, so the card filter runs on the
                // joined rows.
                if (iType == 3 || iType == 4)
                {
                    //由于 UserInfo.算 卡片属性较少的表格，所以 为了减少合计时的数据量，先从Cards表查找，再与UserInfo.结合
                    FinalString = "select * from Cards where " + NetWhereCardString.Substring(4);

                    // Cards itself is not in this FROM, so subquery A supplies the card columns
                    // that BaseSqlString names.
                    SubString = BaseSqlString + "UserInfo" + FindJoinStr + "(" + FinalString + ")A on UserInfo.ID =A.UserID" + WhereUserString;
                }
                else
                {
                    FinalString = FinalString + "UserInfo" + FindJoinStr + "Cards on UserInfo.ID =Cards.UserID" + WhereUserString;
                    // No space follows "where" here. The card filter text starts with a space once
                    // " and" is cut off, so the words stay apart.
                    SubString = "select * from (" + FinalString + ")A where" + NetWhereCardString.Substring(4);
                }
                // Ordering by ID keeps all rows of one user next to each other. GetUserTable needs
                // this, because it merges only consecutive rows with the same ID.
                SubString += "  order by ID,UserName ASC";
                #region 查找用户资料
                // Unlike the lookup methods, this shows the error whether or not an owner was
                // given.
                temTable = ClsDataBase.LoadData(onwer, SubString, 0, ref err);
                if (err != "")
                    MessageBox.Show(onwer, err, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The folded, sorted table replaces the slot's previous table instead of filling
                // it. Any reference to the old table held elsewhere keeps the old rows.
                UserInfoShowTB[iType] = GetUserTable(temTable, iType);
                #endregion
            }
        }
        #endregion

        #region LoadCardWithUser
        /// <summary>
        /// LoadCardWithUser
        /// </summary>
        /// <param name="onwer">The onwer.</param>
        /// <param name="UserInfo">The user information.</param>
        /// <param name="Company">The company.</param>
        /// <param name="iType">Type of the i.</param>
        /// <returns>DataTable.</returns>
        public static DataTable LoadCardWithUser(IWin32Window onwer, string UserInfo, string Company, Byte iType)
        {
            // Returns one row per user and matching card, not folded, with only ID, UserName,
            // Company and CardID. Cards are first filtered to blacklist values 0, 4, 5 and 6 and
            // then left-joined, so a user with no such card still appears once with a null CardID.
            string err = "";
            string WhereUserString = "";
            string WhereCardString = "";
            // Serialized with locker1, apart from the other loaders.
            lock (locker1)
            {
                DateTime AimTime, CTime;
                //参数处理.
                CTime = DateTime.Now.Date;
                AimTime = CTime.AddDays(1);
                if (UserInfo != "")//sql part for user
                {
                    // Unlike LoadUserWithCardComb, no exact-card lookup is done here; the keyword
                    // is only a partial match on card, name and address.
                    UserInfo = SqlText(UserInfo);
                    WhereUserString = " and (CardID like'%" + UserInfo + "%' or UserName like '%" + UserInfo + "%' or Address like '%" + UserInfo + "%')";
                }

                if (Company != "")//sql part for company
                    WhereUserString += " and Company like '%" + SqlText(Company) + "%'";
                // This is always added, so WhereCardString is never empty and the card subquery
                // always has a WHERE.
                WhereCardString += " and (Blacklist = 0 or  Blacklist = 4 or Blacklist = 5 or Blacklist = 6)";

                if (WhereUserString != "")
                    WhereUserString = " where " + WhereUserString.Substring(4);
                if (WhereCardString != "")
                    WhereCardString = " where " + WhereCardString.Substring(4);
                string CardString = " "; //所有白名单卡
                CardString = "select * from Cards" + WhereCardString;
                string FinalString = "select ID, UserName,Company,CardID from ";
                // The left outer join keeps users whose cards are all filtered out.
                string SubString = FinalString + "UserInfo left outer join (" + CardString + ")A on UserInfo.ID = A.UserID";
                SubString += WhereUserString;
                SubString += "  order by ID,UserName,CardID ASC";
                #region 查找用户资料
                DataTable temTable = ClsDataBase.LoadData(onwer, SubString, 0, ref err);
                if (err != "")
                    MessageBox.Show(onwer, err, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return temTable;
                #endregion
            }
        }
        #endregion

        #region private DataTable GetUserTable(DataTable AimTB,byte Index)
        /// <summary>
        /// GetUserTable
        /// </summary>
        /// <param name="temTB">The source table.</param>
        /// <param name="AimIndex">The index.</param>
        /// <returns>DataTable.</returns>
        private static DataTable GetUserTable(DataTable temTB, Byte AimIndex)
        {
            // Turns per-card rows into one row per user. The first row of a run of equal IDs
            // supplies the user columns, and every further row of that run appends "," plus its
            // value to each card column. For example, rows (ID 5, card A) and (ID 5, card B)
            // become one row with CardID "A,B". The input must be ordered by ID: a user whose rows
            // are not adjacent becomes several output rows. Every column except Sex is a string so
            // the lists fit.
            DataTable AimTB = new DataTable();
            AimTB.Columns.Add("ID", Type.GetType("System.String"));
            AimTB.Columns.Add("UserName", Type.GetType("System.String"));
            AimTB.Columns.Add("Sex", Type.GetType("System.Int32"));
            AimTB.Columns.Add("Company", Type.GetType("System.String"));
            AimTB.Columns.Add("Job", Type.GetType("System.String"));
            AimTB.Columns.Add("Address", Type.GetType("System.String"));
            AimTB.Columns.Add("Tel", Type.GetType("System.String"));
            AimTB.Columns.Add("CardID", Type.GetType("System.String"));
            AimTB.Columns.Add("EndDate", Type.GetType("System.String"));
            AimTB.Columns.Add("Remark", Type.GetType("System.String"));
            AimTB.Columns.Add("Blacklist", Type.GetType("System.String"));
            AimTB.Columns.Add("StartDate1", Type.GetType("System.String"));
            AimTB.Columns.Add("EndDate1", Type.GetType("System.String"));
            AimTB.Columns.Add("Times1", Type.GetType("System.String"));
            AimTB.Columns.Add("Devices1", Type.GetType("System.String"));
            AimTB.Columns.Add("CardType1", Type.GetType("System.String"));
            AimTB.Columns.Add("InOutSTime1", Type.GetType("System.String"));
            AimTB.Columns.Add("InOutETime1", Type.GetType("System.String"));
            AimTB.Columns.Add("RegionCode1", Type.GetType("System.String"));
            AimTB.Columns.Add("StartDate2", Type.GetType("System.String"));
            AimTB.Columns.Add("EndDate2", Type.GetType("System.String"));
            AimTB.Columns.Add("Times2", Type.GetType("System.String"));
            AimTB.Columns.Add("Devices2", Type.GetType("System.String"));
            AimTB.Columns.Add("CardType2", Type.GetType("System.String"));
            AimTB.Columns.Add("InOutSTime2", Type.GetType("System.String"));
            AimTB.Columns.Add("InOutETime2", Type.GetType("System.String"));
            AimTB.Columns.Add("RegionCode2", Type.GetType("System.String"));
            AimTB.Columns.Add("Floors", Type.GetType("System.String"));
            // Runs under locker3. LoadUserWithCardComb already holds locker0 when it calls in
            // here.
            lock (locker3)
            {
                String sID = "";
                String sTempID = "";
                //Set the aimtable according to the aimindex..
                for (int i = 0; i < temTB.Rows.Count; i++)
                {
                    sID = temTB.Rows[i]["ID"].ToString();
                    // A new ID starts a new output row. The same ID as the previous input row
                    // continues the last output row.
                    if (sID != sTempID)
                    {
                        DataRow NewRow = AimTB.NewRow();
                        NewRow["ID"] = temTB.Rows[i]["ID"].ToString();
                        NewRow["UserName"] = temTB.Rows[i]["UserName"];
                        NewRow["Sex"] = temTB.Rows[i]["Sex"];
                        NewRow["Company"] = temTB.Rows[i]["Company"];
                        NewRow["Job"] = temTB.Rows[i]["Job"];
                        NewRow["Address"] = temTB.Rows[i]["Address"];
                        NewRow["Tel"] = temTB.Rows[i]["Tel"];
                        // EndDate is a display column: slot 3 copies register 1's EndDate1, slot 4
                        // copies register 2's EndDate2, and every other slot leaves it empty.
                        if (AimIndex == 3)
                            NewRow["EndDate"] = temTB.Rows[i]["EndDate1"].ToString();
                        else if (AimIndex == 4)
                            NewRow["EndDate"] = temTB.Rows[i]["EndDate2"].ToString();
                        else
                            NewRow["EndDate"] = "";
                        NewRow["Remark"] = temTB.Rows[i]["Remark"];
                        NewRow["CardID"] = temTB.Rows[i]["CardID"].ToString();
                        NewRow["Blacklist"] = temTB.Rows[i]["Blacklist"].ToString();
                        NewRow["StartDate1"] = temTB.Rows[i]["StartDate1"].ToString();
                        NewRow["EndDate1"] = temTB.Rows[i]["EndDate1"].ToString();
                        NewRow["Times1"] = temTB.Rows[i]["Times1"].ToString();
                        NewRow["Devices1"] = temTB.Rows[i]["Devices1"].ToString();
                        NewRow["CardType1"] = temTB.Rows[i]["CardType1"].ToString();
                        NewRow["InOutSTime1"] = temTB.Rows[i]["InOutSTime1"].ToString();
                        NewRow["InOutETime1"] = temTB.Rows[i]["InOutETime1"].ToString();
                        NewRow["RegionCode1"] = temTB.Rows[i]["RegionCode1"].ToString();
                        NewRow["StartDate2"] = temTB.Rows[i]["StartDate2"].ToString();
                        NewRow["EndDate2"] = temTB.Rows[i]["EndDate2"].ToString();
                        NewRow["Times2"] = temTB.Rows[i]["Times2"].ToString();
                        NewRow["Devices2"] = temTB.Rows[i]["Devices2"].ToString();
                        NewRow["CardType2"] = temTB.Rows[i]["CardType2"].ToString();
                        NewRow["InOutSTime2"] = temTB.Rows[i]["InOutSTime2"].ToString();
                        NewRow["InOutETime2"] = temTB.Rows[i]["InOutETime2"].ToString();
                        NewRow["RegionCode2"] = temTB.Rows[i]["RegionCode2"].ToString();
                        NewRow["Floors"] = temTB.Rows[i]["Floors"].ToString();
                        sTempID = sID;
                        if (NewRow["ID"] != null)
                            if(NewRow["ID"]!="")
                            AimTB.Rows.Add(NewRow);
                    }
                    else
                    {
                        // Guards the case where the first row of the run was not added, which
                        // leaves no last row to append to.
                        if (AimTB.Rows.Count <= 0)
                            continue;
                        DataRow temRow = AimTB.Rows[AimTB.Rows.Count - 1];
                        temRow["CardID"] += "," + temTB.Rows[i]["CardID"].ToString();
                        // For slots other than 3 and 4 only a comma is appended. EndDate then
                        // holds one separator per extra card, e.g. "," for two cards, and stays in
                        // step with CardID by position.
                        if (AimIndex == 3)
                            temRow["EndDate"] += "," + temTB.Rows[i]["EndDate1"].ToString();
                        else if (AimIndex == 4)
                            temRow["EndDate"] += "," + temTB.Rows[i]["EndDate2"].ToString();
                        else
                            temRow["EndDate"] += ",";
                        temRow["Blacklist"] += "," + temTB.Rows[i]["Blacklist"].ToString();
                        temRow["StartDate1"] += "," + temTB.Rows[i]["StartDate1"].ToString();
                        temRow["EndDate1"] += "," + temTB.Rows[i]["EndDate1"].ToString();
                        temRow["Times1"] += "," + temTB.Rows[i]["Times1"].ToString();
                        temRow["Devices1"] += "," + temTB.Rows[i]["Devices1"].ToString();
                        temRow["CardType1"] += "," + temTB.Rows[i]["CardType1"].ToString();
                        temRow["InOutSTime1"] += "," + temTB.Rows[i]["InOutSTime1"].ToString();
                        temRow["InOutETime1"] += "," + temTB.Rows[i]["InOutETime1"].ToString();
                        temRow["RegionCode1"] += "," + temTB.Rows[i]["RegionCode1"].ToString();
                        temRow["StartDate2"] += "," + temTB.Rows[i]["StartDate2"].ToString();
                        temRow["EndDate2"] += "," + temTB.Rows[i]["EndDate2"].ToString();
                        temRow["Times2"] += "," + temTB.Rows[i]["Times2"].ToString();
                        temRow["Devices2"] += "," + temTB.Rows[i]["Devices2"].ToString();
                        temRow["CardType2"] += "," + temTB.Rows[i]["CardType2"].ToString();
                        temRow["InOutSTime2"] += "," + temTB.Rows[i]["InOutSTime2"].ToString();
                        temRow["InOutETime2"] += "," + temTB.Rows[i]["InOutETime2"].ToString();
                        temRow["RegionCode2"] += "," + temTB.Rows[i]["RegionCode2"].ToString();
                        temRow["Floors"] += "," + temTB.Rows[i]["Floors"].ToString();
                    }
                }
                // Marks the built rows as unchanged before SortTable copies them.
                AimTB.AcceptChanges();
                // Slots 0 to 2 put users without a card first and users with cards after them,
                // each group by ascending name. Slots 3 and 4 put users with an empty device list
                // for their register first, and use SortString for the order inside each group.
                // Any other index returns the table unsorted.
                switch (AimIndex)
                {
                    case 0:
                    case 1:
                    case 2:
                        return SortTable(AimTB, "CardID=''", "CardID<>''", "UserName asc");
                    case 3:
                        return SortTable(AimTB, "Devices1=''", "Devices1<>''", SortString[0]);
                    case 4:
                        return SortTable(AimTB, "Devices2=''", "Devices2<>''", SortString[1]);
                    default:
                        break;
                }
                return AimTB;
            }
        }
        #endregion

        #region public Static void  LoadUserInfo加载全部黑白卡用户
        /// <summary>
        /// 加载全部黑白卡用户，供设定用
        /// </summary>
        /// <param name="onwer"></param>
        /// <param name="UserInfo">关键字</param>
        /// <param name="Company">关键字</param>
        /// <param name="iType">0== all,1==黑,2==白</param>
        public static DataTable LoadUserForBlackSet(IWin32Window onwer, string UserInfo, string Company, Byte iType)
        {
            // Returns one row per matching card, not folded, with ID, UserName, Company, Address,
            // CardID and Blacklist, ordered by ID, name and card. Its iType numbering differs from
            // LoadUserWithCardComb: 0 and 1 are the two registers' ordinary cards, and 2 and 3 are
            // the black and white sets. It takes no lock.
            string err = "";
            string WhereUserString = "";
            string WhereCardString = "";
            //参数处理.
            if (UserInfo != "")//sql part for user
            {
                UserInfo = SqlText(UserInfo);
                WhereUserString = " and (CardID like'%" + UserInfo + "%' or UserName like '%" + UserInfo + "%' or Address like '%" + UserInfo + "%')";
            }

            if (Company != "")//sql part for company
                WhereUserString += " and Company like '%" + SqlText(Company) + "%'";
            // Cases 0 and 1 exclude the black or the white value set and require a card number
            // plus a device list for register 1 or 2. Cases 2 and 3 keep only that value set, with
            // a card number. Any other iType adds no card filter, so every card is joined.
            switch (iType)
            {
                case 0://General 
                    WhereCardString += " and  Blacklist <> 1 and Blacklist <> 3 and Blacklist <> 4 and Blacklist <> 6 and CardID<>'' and Devices1<>''";
                    break;
                case 1://General2
                    WhereCardString += " and Blacklist <> 2 and Blacklist <> 3 and Blacklist <> 5 and Blacklist <> 6  and CardID<>'' and Devices2<>''";
                    break;
                case 2://black
                    WhereCardString += " and (Blacklist = 1 or Blacklist = 3 or Blacklist = 4 or Blacklist = 6) and CardID<>''";
                    break;
                case 3://white
                    WhereCardString += " and (Blacklist = 2 or Blacklist = 3 or Blacklist = 5 or Blacklist = 6) and CardID<> ''";
                    break;
            }
            if (WhereUserString != "")
                WhereUserString = " where " + WhereUserString.Substring(4);
            if (WhereCardString != "")
                WhereCardString = " where " + WhereCardString.Substring(4);
            string CardString = "select CardID,Blacklist,UserID from Cards" + WhereCardString;
            string FinalString = "select ID, UserName,Company,Address,CardID,Blacklist from ";
            // With the inner join, users with no card passing the filter are left out.
            string SubString = FinalString + "UserInfo inner  join (" + CardString + ")A on UserInfo.ID = A.UserID";
            SubString += WhereUserString;
            SubString += "  order by ID,UserName,CardID ASC";
            #region 查找用户资料
            DataTable temTable = ClsDataBase.LoadData(onwer, SubString, 0, ref err);
            if (err != "")
            {
                MessageBox.Show(onwer, err, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return temTable;
            }
            #endregion
            return temTable;
        }
        #endregion

        #region public Static void  LoadUserInfo加载全部白卡用户
        /// <summary>
        /// 加载全部黑白卡用户，供设定用
        /// </summary>
        /// <param name="onwer"></param>
        /// <param name="UserInfo">关键字</param>
        /// <param name="Company">关键字</param>
        /// <param name="InValid">只查找已过期的卡</param>
        public static DataTable LoadUserForAccess(IWin32Window onwer, string UserInfo, string Company, Boolean InValid)
        {
            // Lists name, company and card number for every card that has a number and a register
            // 1 device list and whose value is outside 1, 3, 4 and 6. It can be limited to cards
            // that have already expired. There is one row per card, ordered by name and card, with
            // no ID column.
            string err = "";
            string WhereUserString = "";
            string WhereCardString = "";
            //参数处理.

            if (InValid)
            {
                // AimTime is 23:59:59 of yesterday, so with InValid only cards whose EndDate1 fell
                // before today are kept. A card that ends at any time today is not counted. For
                // example, on the 10th it keeps EndDate1 values up to the 9th at 23:59:59.
                DateTime CTime = DateTime.Now.Date;
                DateTime AimTime = CTime.AddSeconds(-1);
                WhereCardString += " and EndDate1<= # " + AimTime + "# ";
            }
            if (UserInfo != "")//sql part for user
            {
                UserInfo = SqlText(UserInfo);
                WhereUserString = " and (CardID like'%" + UserInfo + "%' or UserName like '%" + UserInfo + "%' or Address like '%" + UserInfo + "%')";
            }

            if (Company != "")//sql part for company
                WhereUserString += " and Company like '%" + SqlText(Company) + "%'";

            // Appended after the optional date filter, so WhereCardString is never empty and
            // always gets a WHERE.
            WhereCardString += " and  Blacklist <> 1 and Blacklist <> 3 and Blacklist <> 4 and Blacklist <> 6 and CardID<>'' and Devices1<>''";

            if (WhereUserString != "")
                WhereUserString = " where " + WhereUserString.Substring(4);
            if (WhereCardString != "")
                WhereCardString = " where " + WhereCardString.Substring(4);

            string CardString = "select CardID,UserID from Cards" + WhereCardString;
            string FinalString = "select UserName,Company,CardID from ";
            string SubString = FinalString + "UserInfo inner  join (" + CardString + ")A on UserInfo.ID = A.UserID";
            SubString += WhereUserString;
            SubString += "  order by UserName,CardID ASC";
            #region 查找用户资料
            DataTable temTable = ClsDataBase.LoadData(onwer, SubString, 0, ref err);
            if (err != "")
                MessageBox.Show(onwer, err, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            #endregion
            return temTable;
        }
        #endregion

        #region SortTable

        /// <summary>
        /// Sorts the table.
        /// </summary>
        /// <param name="DT">The dt.</param>
        /// <param name="sFind1">My1.</param>
        /// <param name="sFind2">My2.</param>
        /// <param name="SortStr">The sort string.</param>
        /// <returns>DataTable.</returns>
        public static DataTable SortTable(DataTable DT, string sFind1, string sFind2, string SortStr)
        {
            // Builds the result from two filtered views of DT: the rows that match sFind1, sorted
            // by SortStr, followed by the rows that match sFind2, sorted the same way. Rows
            // matching neither filter are left out, and rows matching both appear twice, so
            // callers pass opposite filters such as CardID='' and CardID<>''. ToTable copies each
            // view, so DT itself is not reordered.
            DataView DVTem = new DataView(DT);
            DVTem.RowFilter = sFind1;
            DVTem.Sort = SortStr;
            DataView DVTem2 = new DataView(DT);
            DVTem2.RowFilter = sFind2;
            DVTem2.Sort = SortStr;
            DataTable temDT = DVTem.ToTable();
            temDT.Merge(DVTem2.ToTable());
            return temDT;//合并二者
        }
        #endregion

        #region public static void DelectSel(DataGridViewSelectedRowCollection selectRows,int RowIndex)
        /// <summary>
        /// DelectSelRow
        /// </summary>
        /// <param name="selectRows">The select rows.</param>
        /// <param name="AimTable">The aim table.</param>
        public static string DelectSel(IWin32Window owner, DataGridViewSelectedRowCollection selectRows, ref DataTable AimTable)
        {
            // Deletes the users behind the selected grid rows after a Yes/No question. A user with
            // no cards, or whose cards all have Blacklist 0, is deleted whole through DeleteMe. A
            // user with at least one card above 0 is kept: its cards at 0 are deleted, values 4, 5
            // and 6 drop by 3 to 1, 2 and 3, and cards already at 1, 2 or 3 stay. Returns the
            // joined error texts of the delete calls, empty when none failed.
            string err = "";
            int DeleteCount = selectRows.Count;
            if (DeleteCount < 0)
                return "";
            int iCount = 0;
            String[] ID = new string[DeleteCount];
            // Answering No cancels the action before any ID is read or anything is deleted.
            if (MessageBox.Show(owner, clsmain.SysInfo[68], clsmain.SysInfo[4], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                return "";
            for (int i = 0; i < DeleteCount; i++)
            {
                // The selected grid row's Index is used as a row index into AimTable, so the grid
                // rows must be in the same order as AimTable's rows.
                ID[i] = AimTable.Rows[selectRows[i].Index]["ID"].ToString();
            }
            DataTable temDT = new DataTable();
            ClsUser temUser = new ClsUser();
            DataRow[] temRows;
            // Reset before the work starts, so that an abort left over from an earlier loop does
            // not stop this one. It can be set again while DoEvents runs inside the loop.
            clsmain.AbortLoop = false;
            if (DeleteCount == 1)
            {
                temRows = AimTable.Select("ID = '" + ID[0] + "'");
                // The user is reloaded from the database, so the decision looks at all of its
                // cards and not only at what the grid row shows.
                temUser = GetObjByID(owner, ID[0]);
                if (temUser.Card == null)
                {
                    err = temUser.DeleteMe(owner, ref AimTable);
                }
                else
                {
                    bool NeedDel = false;
                    for (int i = 0; i < temUser.Card.Length; i++)
                    {
                        // One card with a value above 0 is enough to keep the user.
                        if (temUser.Card[i].Blacklist > 0)
                        {
                            NeedDel = true;
                            break;
                        }
                    }
                    if (!NeedDel)
                    {
                        err = temUser.DeleteMe(owner, ref AimTable);
                    }
                    else
                    {
                        for (int i = 0; i < temUser.Card.Length; i++)
                        {
                            switch (temUser.Card[i].Blacklist)
                            {
                                case 0:
                                    err += temUser.Card[i].DeleteMe(owner, ref temDT);
                                    break;

                                case 4:
                                case 5:
                                case 6:
                                    // For example, a card at 5 becomes 2 and is saved through
                                    // UpdateBlacklist. Only DeleteMe results are added to err.
                                    temUser.Card[i].Blacklist -= 3;
                                    temUser.Card[i].UpdateBlacklist(owner, (byte)temUser.Card[i].Blacklist, temUser.Card[i].CardID, ref temDT);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            else if (DeleteCount > 1)
            {
                // For several users, a progress form counts up to DeleteCount and the same
                // keep-or-delete rule is applied to each user.
                FrmMsg temMsg = new FrmMsg(clsmain.SysInfo[67], true, DeleteCount, true, false, 100);
                temMsg.Show(owner);
                for (int i = 0; i < DeleteCount; i++)
                {
                    temUser = GetObjByID(owner, ID[i]);
                    bool NeedDel = false;       //与删除单个用户相同: 有黑白名单卡时保留这些卡, 只删除正常卡
                    // The null check sits in the loop condition, so a user without cards leaves
                    // NeedDel false and is deleted whole. The second loop needs no null check,
                    // because NeedDel can only be true when Card is not null.
                    for (int j = 0; temUser.Card != null && j < temUser.Card.Length; j++)
                        NeedDel = NeedDel || temUser.Card[j].Blacklist > 0;
                    for (int j = 0; NeedDel && j < temUser.Card.Length; j++)
                    {
                        if (temUser.Card[j].Blacklist == 0)
                            err += temUser.Card[j].DeleteMe(owner, ref temDT);
                        else if (temUser.Card[j].Blacklist > 3)
                        {
                            temUser.Card[j].Blacklist -= 3;
                            temUser.Card[j].UpdateBlacklist(owner, (byte)temUser.Card[j].Blacklist, temUser.Card[j].CardID, ref temDT);
                        }
                    }
                    // For a kept user DelErr is empty, so that user also counts in iCount. Card
                    // errors from the loop above were already added to err.
                    string DelErr = NeedDel ? "" : temUser.DeleteMe(owner, ref AimTable);
                    if (DelErr == "")
                        iCount++;
                    err += DelErr;
                    temMsg.iProgvalue = i + 1;
                    // DoEvents keeps the progress form painted and lets clsmain.AbortLoop be set
                    // between users. Users handled before the abort stay deleted.
                    Application.DoEvents();
                    if (clsmain.AbortLoop)
                        break;
                }
                if (temMsg != null)
                    temMsg.Close();
            }
            // The notice shows a fixed success text when no errors came back, and otherwise the
            // error text itself.
            if (err == "")
                FrmNotice.ShowMe(owner, clsmain.SysInfo[243], Color.Green, 0.015f);
            else
                FrmNotice.ShowMe(owner, err, Color.Red, 0.01f);
            return err;
        }
        #endregion

        #region NetSetBlackList

        /// <summary>
        /// 设黑白名单
        /// </summary>
        /// <param name="selectRows">The select rows.</param>
        /// <param name="iMode">The i mode.</param>
        /// <param name="bType">Type of the b.</param>
        /// <returns>System.String.</returns>
        public static string NetSetBlackList(IWin32Window Owner, DataGridViewSelectedRowCollection selectRows, int IdColIndex, int iMode, byte bType)
        {
            // For each selected row, takes the card number that CellValueNeeded wrote into the
            // Style.NullValue of column IdColIndex, and passes it with iMode and bType to
            // ClsCardTB.SetBlacklist. A row whose cell or NullValue is missing passes an empty
            // string. The menu handler calls this with iMode 1 for its black entry and 0 for its
            // white entry.
            string err = "";
            int DeleteCount = selectRows.Count;
            if (DeleteCount < 0)
                return "";
            String[] myID = new string[DeleteCount];
            for (int i = 0; i < DeleteCount; i++)
            {
                myID[i] = "";
                if (selectRows[i].Cells[IdColIndex] != null)
                    if (selectRows[i].Cells[IdColIndex].Style.NullValue != null)
                        myID[i] = selectRows[i].Cells[IdColIndex].Style.NullValue.ToString();
            }
            for (int i = 0; i < DeleteCount; i++)
            {
                // DoEvents after each row lets clsmain.AbortLoop stop the loop before the next
                // card.
                ClsCardTB.SetBlacklist(myID[i], iMode, bType, Owner);
                Application.DoEvents();
                if (clsmain.AbortLoop)
                    break;
            }
            return err;
        }
        #endregion

        #region public static bool AddNewObj(IWin32Window Owner, ClsUser NewObj, ref DataTable DT)
        /// <summary>
        /// AddNewObj
        /// </summary>
        /// <param name="NewObj">The new obj.</param>
        /// <param name="Owner">The owner.</param>
        /// <returns>Boolean.</returns>
        public static bool AddNewObj(IWin32Window Owner, ClsUser NewObj, ref DataTable DT)
        {
            // Wraps ClsUser.AddNew. An empty error string means success and returns true with no
            // notice. Otherwise a red notice shows the failure text plus the error, and false is
            // returned. The ID filled through the ref parameter is not passed on to the caller.
            string ID = "";
            string err = NewObj.AddNew(Owner, ref DT, ref ID);
            if (err == "")
            {
                return true;
            }
            else
            {
                FrmNotice.ShowMe(Owner, clsmain.SysInfo[247] + err, Color.Red, 0.01f);
                return false;
            }
        }
        #endregion

        #region public static bool ModifyObj(IWin32Window Owner, ClsUser NewObj, ref DataTable DT)
        /// <summary>
        /// ModifyObj
        /// </summary>
        /// <param name="NewObj">The new obj.</param>
        /// <param name="Owner">The owner.</param>
        /// <returns>Boolean.</returns>
        public static bool ModifyObj(IWin32Window Owner, ClsUser NewObj, ref DataTable DT)
        {
            // Same pattern around UpdateMe, except that success also shows a green notice.
            string err = NewObj.UpdateMe(Owner, ref DT);
            if (err == "")
            {
                FrmNotice.ShowMe(Owner, clsmain.SysInfo[248], Color.Green, 0.02f);
                return true;
            }
            else
            {
                FrmNotice.ShowMe(Owner, clsmain.SysInfo[249] + err, Color.Red, 0.01f);
                return false;
            }
        }
        #endregion

        #region public static string GetCharge(DateTime ST, string CardNum)
        /// <summary>
        /// GetCharge
        /// </summary>
        /// <param name="ST">The ST.</param>
        /// <param name="CardNum">The card num.</param>
        /// <returns>System.String.</returns>
        public static string GetCharge(IWin32Window Owner, DateTime ST, string CardNum)
        {
            // Computes a charge from the time elapsed since ST, using the six rates in
            // clsmain.MySet.TempPrice. Returns a text with the card number, start time, elapsed
            // days, hours and minutes, and the charge cut to a whole number. Any exception, such
            // as a missing TempPrice or SysInfo entry, shows a notice and returns an empty string.
            string ChrString = "";
            try
            {
                double Charge = 0;
                double tempcharge = 0;
                double m2 = 0;
                double m1 = 0;
                // Elapsed hours are split into whole days and a remainder. For example, 50 hours
                // gives iDays = 2 and DisTime = 2, shown as 2 hours and 0 minutes; 1.75 hours
                // gives iDays = 0, iHour = 1 and iMin = 45.
                double timeTS = (DateTime.Now - ST).TotalHours;
                Int32 iDays = (int)(timeTS / (24));
                double DisTime = (timeTS) % 24;
                int iHour = (int)DisTime;
                int iMin = (int)((DisTime - iHour) * 60);
                // From one full day up, each day costs TempPrice[5]. A remainder under 12 hours
                // adds half of that, and 12 hours or more adds it once more. With TempPrice[5] =
                // 20 and 50 hours elapsed, the charge is 2 * 20 + 10 = 50.
                if (!(iDays < 1))
                {
                    tempcharge = iDays * clsmain.MySet.TempPrice[5];
                    if (DisTime < 12 && DisTime > 0)
                    {
                        m1 = 0.5 * clsmain.MySet.TempPrice[5];
                    }
                    else if (DisTime >= 12)
                    {
                        m1 = clsmain.MySet.TempPrice[5];
                    }
                }
                else
                {
                    // Under one day: up to half an hour costs TempPrice[0], and from half an hour
                    // to one hour costs TempPrice[1]. A zero or negative elapsed time matches no
                    // branch and costs nothing.
                    if (DisTime < 0.5 && DisTime > 0)//0.5h以下
                        m2 = clsmain.MySet.TempPrice[0];
                    else if (DisTime <= 1 && DisTime >= 0.5)//1h以下
                        m2 = clsmain.MySet.TempPrice[1];

                    else if (DisTime > 1)//1h以上
                    {
                        // Past one hour, if the hours exceed TempPrice[4], the flat rate
                        // TempPrice[5] applies. Otherwise the first hour costs TempPrice[1] and
                        // each further whole hour costs TempPrice[2]. A leftover part costs
                        // TempPrice[0] when it is shorter than TempPrice[3] minutes, or
                        // TempPrice[2] when it is at least that long. For example, with TempPrice
                        // = {1, 5, 2, 30, 8, 20} and 3 h 40 min: 5 + 2 * 2 + 2 = 11.
                        double tempTime = DisTime - 1;
                        if (DisTime > clsmain.MySet.TempPrice[4])
                            tempcharge = clsmain.MySet.TempPrice[5];
                        else
                        {
                            tempcharge = clsmain.MySet.TempPrice[1];//1小时+1元/小时
                            m1 = (int)tempTime * clsmain.MySet.TempPrice[2];
                            if (((tempTime - (int)tempTime) * 60 < clsmain.MySet.TempPrice[3]) && (tempTime - (int)tempTime) > 0)
                                m2 = clsmain.MySet.TempPrice[0];
                            else if (((tempTime - (int)tempTime) * 60 >= clsmain.MySet.TempPrice[3]))
                                m2 = clsmain.MySet.TempPrice[2];

                        }
                    }
                }
                // The sum is cast to int only when it is printed, so fractions are dropped rather
                // than rounded; 37.5 prints as 37.
                Charge = tempcharge + m1 + m2;
                ChrString = clsmain.SysInfo[129] + ":" + CardNum + "," + clsmain.SysInfo[141] + ":" + ST.ToString()
                               + clsmain.SysInfo[156] + iDays.ToString() + clsmain.SysInfo[157] + iHour.ToString() + clsmain.SysInfo[158] + iMin.ToString() + clsmain.SysInfo[159]
                               + ";\n\r" + clsmain.SysInfo[160] + ((int)Charge).ToString();
            }
            catch (Exception ex)
            {
                FrmNotice.ShowMe(Owner, ex.Message, Color.Red, 0.01f);
            }
            return ChrString;
        }
        #endregion

        #region public static void ClearCurValue(DataGridView DG)
        /// <summary>
        /// ClearCurValue
        /// </summary>
        /// <param name="DG">The dg.</param>
        public static void ClearCurValue(DataGridView DG)
        {
            // Clearing the cached ID forces CellValueNeeded to reload CellUserObj on its next
            // call, because the new rows may show other users.
            CellUserObj.ID = "";
            DG.Rows.Clear();
        }
        #endregion

        #region public static void CellValueNeeded(DataTable DT, object sender, DataGridViewCellValueEventArgs e, int RegIndex = -1)
        /// <summary>
        /// Cells the value needed.
        /// </summary>
        /// <param name="DT">The dt.</param>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DataGridViewCellValueEventArgs" /> instance containing the event data.</param>
        /// <param name="RegIndex">Index of the reg.</param>
        public static void CellValueNeeded(DataTable DT, object sender, DataGridViewCellValueEventArgs e, int RegIndex = -1)
        {
            // Supplies cell values for a grid backed by DT. Each cell is matched by the DT column
            // name at the requested index, so the grid and DT columns must be in the same order.
            // Sex is shown as text, the card and end-date columns are drawn through each cell's
            // Style.NullValue instead of e.Value, and every other column shows DT's value as text.
            // RegIndex -1 means the general list that uses all cards; 0 and 1 mean the register 1
            // and register 2 lists.
            int iValue;
            DataGridView DG = (DataGridView)sender;
            if (DT == null)
                return;
            // All work runs under locker2, because it reads and reloads the shared CellUserObj.
            lock (locker2)
            {
                if (e.ColumnIndex > -1 && e.RowIndex > -1)
                {
                    // Requests beyond DT's rows or columns are ignored and get no value.
                    if (e.RowIndex >= DT.Rows.Count || e.ColumnIndex >= DT.Columns.Count)
                        return;
                    switch (DT.Columns[e.ColumnIndex].ColumnName.ToUpper())
                    {
                        case "SEX":
                            try
                            {
                                iValue = Int32.Parse(DT.Rows[e.RowIndex][e.ColumnIndex].ToString());
                                // 0 and 1 pick SysInfo[48] and SysInfo[49]. Values of 2 or more,
                                // and text that does not parse, fall back to SysInfo[48].
                                if (iValue < 2)
                                    e.Value = clsmain.SysInfo[48 + iValue];
                                else
                                    e.Value = clsmain.SysInfo[48];
                            }
                            catch
                            {
                                e.Value = clsmain.SysInfo[48];
                            }
                            break;
                        case "CARDID":
                            try
                            {
                                // The card column reloads through SetMeAllInfo2 and the end-date
                                // column through SetMeAllInfo, and both share CellUserObj.
                                // Whichever column is requested first after a row change decides
                                // which of the two loaded it.
                                if (CellUserObj.ID != DT.Rows[e.RowIndex]["ID"].ToString())//检测切换了对象，这只是为了提高寻找速度！
                                    CellUserObj.SetMeAllInfo2(DT.Rows[e.RowIndex]);

                                // If the cell is not a combo box cell, CmbLst is null. The
                                // exception from the later DisplayStyle assignment is then
                                // swallowed by the empty catch below.
                                DataGridViewComboBoxCell CmbLst = DG[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
                                if (CellUserObj.Card != null)
                                {
                                    Boolean bFind = false;
                                    // The card text is worked out once per cell. Once NullValue
                                    // holds a card number, later requests for that cell skip the
                                    // lookup, so card changes show only after NullValue is cleared
                                    // or the rows are recreated.
                                    bFind = DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.NullValue == null || DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.NullValue.ToString() == "";
                                    if (bFind)
                                    {
                                        switch (RegIndex)
                                        {
                                            case -1://所有刷卡记录，查看最后一条，显示ComLst
                                                // Shows the user's last card. The drop-down style is
                                                // used only when there is more than one card to
                                                // choose from: 3 cards give ComboBox, 1 card gives
                                                // Nothing.
                                                if (CellUserObj.Card.Length >= 1 && CellUserObj.Card[CellUserObj.Card.Length - 1] != null)
                                                {
                                                    DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.NullValue = CellUserObj.Card[CellUserObj.Card.Length - 1].CardID;
                                                    if (CellUserObj.Card.Length > 1)
                                                        CmbLst.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                                                    else
                                                        CmbLst.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                                                }
                                                break;
                                            case 0://1号机登记，查看最后一条，隐藏ComLst
                                                // The register lists use Card1 or Card2 instead of
                                                // Card. An empty or missing list blanks the cell and
                                                // hides the drop-down.
                                                if (CellUserObj.Card1 != null)
                                                {
                                                    if (CellUserObj.Card1.Count >= 1 && CellUserObj.Card1[CellUserObj.Card1.Count - 1] != null)
                                                    {
                                                        DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.NullValue = CellUserObj.Card1[CellUserObj.Card1.Count - 1].CardID;
                                                        if (CellUserObj.Card1.Count > 1)
                                                            CmbLst.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                                                        else
                                                            CmbLst.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                                                    }
                                                    else
                                                    {
                                                        CmbLst.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                                                        DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.NullValue = "";
                                                    }
                                                }
                                                else
                                                {
                                                    CmbLst.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                                                    DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.NullValue = "";
                                                }
                                                break;
                                            case 1://2号机账，查看最后一条，隐藏ComLst
                                                if (CellUserObj.Card2 != null)
                                                {
                                                    if (CellUserObj.Card2.Count >= 1 && CellUserObj.Card2[CellUserObj.Card2.Count - 1] != null)
                                                    {
                                                        DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.NullValue = CellUserObj.Card2[CellUserObj.Card2.Count - 1].CardID;
                                                        if (CellUserObj.Card2.Count > 1)
                                                            CmbLst.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                                                        else
                                                            CmbLst.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                                                    }
                                                    else
                                                    {
                                                        CmbLst.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                                                        DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.NullValue = "";
                                                    }
                                                }
                                                else
                                                {
                                                    CmbLst.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                                                    DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.NullValue = "";
                                                }
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.NullValue = "";
                                    CmbLst.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                                }
                            }
                            catch
                            {
                            }

                            break;
                        case "ENDDATE":
                            try
                            {
                                if (CellUserObj.ID != DT.Rows[e.RowIndex]["ID"].ToString())//检测切换了对象，这只是为了提高寻找速度！
                                    CellUserObj.SetMeAllInfo(DT.Rows[e.RowIndex]);
                                // The whole date lookup depends on Card1 being present, also for
                                // RegIndex 1. RegIndex -1 has no case here and leaves the cell as
                                // it is.
                                if (CellUserObj.Card1 != null)//避免出现！Object
                                {
                                    if ((DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.NullValue == null || DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.NullValue.ToString() == ""))
                                    {
                                        switch (RegIndex)
                                        {
                                            case 0://1号机登记，查看最后一条
                                                if (CellUserObj.Card1 != null)
                                                {
                                                    // Shows the end date of the last card in the
                                                    // register's list, the same card the card column
                                                    // shows for this RegIndex.
                                                    if (CellUserObj.Card1.Count >= 1)
                                                        DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.NullValue = CellUserObj.Card1[CellUserObj.Card1.Count - 1].EndDate1.ToString();
                                                }
                                                else
                                                {
                                                    DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.NullValue = "";
                                                }
                                                break;
                                            case 1://2号机账，查看最后一条
                                                if (CellUserObj.Card2 != null)
                                                {
                                                    if (CellUserObj.Card2.Count >= 1)
                                                        DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.NullValue = CellUserObj.Card2[CellUserObj.Card2.Count - 1].EndDate2.ToString();
                                                }
                                                else
                                                {
                                                    DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.NullValue = "";
                                                }
                                                break;
                                        }

                                    }
                                }
                                else
                                {
                                    DG.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.NullValue = "";
                                }
                            }
                            catch
                            {
                            }
                            break;
                        default:
                            e.Value = DT.Rows[e.RowIndex][e.ColumnIndex].ToString();
                            break;
                    }
                    // Type.GetType returns non-null for "Mono.Runtime" only when running on Mono.
                    // Elsewhere e.Value stays null for these cells, and the grid falls back to the
                    // NullValue.
                    if (e.Value == null && Type.GetType("Mono.Runtime") != null)//Mono的单元格空值不显示Style.NullValue(卡号、有效期)，给出它为值
                        e.Value = DG[e.ColumnIndex, e.RowIndex].Style.NullValue;
                    // Column 0 sets the style of the whole row. A row whose first cell reads 合计
                    // becomes bold on light blue; any other row is reset to regular on white, so a
                    // reused row does not keep the total style.
                    if (e.ColumnIndex == 0)
                    {
                        if (e.Value.ToString() == "合计")
                        {
                            DG.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(DG.DefaultCellStyle.Font, FontStyle.Bold);
                            DG.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightBlue;
                        }
                        else
                        {
                            DG.Rows[e.RowIndex].DefaultCellStyle.Font = new Font(DG.DefaultCellStyle.Font, FontStyle.Regular);
                            DG.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                        }
                    }
                }
            }
        }
        #endregion

        #region ModiyUser
        /// <summary>
        /// 更改Card登记
        /// </summary>
        public static void ModiyUser(DataGridView DG, IWin32Window Owner)
        {
            // Opens the user form for the grid's current row. The row index is used directly as a
            // row index into UserInfoShowTB at the slot given by the grid's Tag, so the grid must
            // show that table in the same order. The slot is passed by ref so the form can change
            // it, and the same row index is selected again after the modal form closes.
            if (!(DG.RowCount > 0))
                return;
            int RegIndex = DG.CurrentRow.Index;
            if (RegIndex < 0)
                return;
            // DG.Tag must hold the slot number as text, for example "3" for the register 1 table.
            int iIndex = int.Parse(DG.Tag.ToString());

            ClsUser temUser = new ClsUser();
            // The folded row supplies only the ID. The user is then reloaded from the database so
            // the form gets all of its cards.
            temUser.SetMeAllInfo(UserInfoShowTB[iIndex].Rows[RegIndex]);
            temUser = ClsUserTB.GetObjByID(Owner, temUser.ID);
            FrmUser temFrmUser = new FrmUser(temUser, ref UserInfoShowTB[iIndex], (byte)iIndex);
            temFrmUser.ShowDialog(Owner);
            // Reselects the row by its old index once the dialog has closed.
            DG.Rows[RegIndex].Selected = true;
        }

        #endregion

        #region UserInfoRBMnu_Click
        /// <summary>
        /// UserInfoRBMnu_Click
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        /// <param name="DG">The dg.</param>
        /// <param name="Owner">The owner.</param>
        public static void UserInfoRBMnu_Click(object sender, EventArgs e, DataGridView DG, IWin32Window Owner)
        {

            // The menu item's Tag holds the action number, and the grid's Tag holds the table
            // slot. The item is disabled while the action runs, so a second click cannot start it
            // again, and it is enabled again afterwards.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            int MenuIndex = int.Parse(item.Tag.ToString());
            string Err = "";
            item.Enabled = false;
            int iIndex = int.Parse(DG.Tag.ToString());
            switch (MenuIndex)
            {
                case 1://登记
                    ModiyUser(DG, Owner);
                    break;
                case 2://delete
                    // The whole-user delete always works on slot 0, whatever slot the grid shows.
                    DelectSel(Owner, DG.SelectedRows, ref UserInfoShowTB[0]);//框架按钮中有AP
                    break;
                case 3://设黑单击
                    // Column 7 is the card column whose NullValue CellValueNeeded fills. iMode is
                    // 1 here and 0 for the white entry below.
                    NetSetBlackList(Owner, DG.SelectedRows, 7, 1, 0);//框架按钮中有AP
                    break;
                case 4://设白单击
                    NetSetBlackList(Owner, DG.SelectedRows, 7, 0, 0);//框架按钮中有AP
                    break;
                case 6://导入
                    ImportDT(Owner, (byte)iIndex);//框架按钮中有AP
                    break;
                case 5://导出
                    ExportExcel(Owner, (byte)iIndex);//框架按钮中有AP
                    break;
                case 7:
                    // The card-level delete works on the grid's own slot, which is passed both as
                    // Index and as the table.
                    DelectSelCard(Owner, DG.SelectedRows, (byte)iIndex, ref UserInfoShowTB[iIndex]);
                    break;
                default:
                    break;
            }
            item.Enabled = true;
        }
        #endregion

        #region public static void ShowCardCmbLst(object sender, MouseEventArgs e, ComboBox CardCmbLst, ComboBox DateCmbLst = null, int RegType = -1)
        /// <summary>
        /// ShowCardCmbLst
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseEventArgs" /> instance containing the event data.</param>
        /// <param name="CardCmbLst">The card CMB LST.</param>
        /// <param name="DateCmbLst">The date CMB LST.</param>
        /// <param name="RegType">Type of the reg.</param>
        public static void ShowCardCmbLst(object sender, MouseEventArgs e, ComboBox CardCmbLst, ComboBox DateCmbLst = null, int RegType = -1)
        {
            // Places CardCmbLst over the current card cell when the mouse is near the top of that
            // cell, and fills it with the user's card numbers so one of several cards can be
            // picked. The table slot is the grid's Tag plus RegType when RegType is 0 or more; for
            // example, Tag 3 with RegType 1 reads slot 4.
            DataGridView DG = (DataGridView)sender;
            int Index = 0;
            Index = int.Parse(DG.Tag.ToString());
            if (RegType >= 0)
                Index += RegType;

            // Only column 7, the card column, opens the list. Any other column, an empty grid or
            // no valid current row hides both boxes.
            if (!(DG.RowCount > 0 && DG.CurrentCell.ColumnIndex == 7) || DG.CurrentRow.Index < 0)
            {
                CardCmbLst.Visible = false;
                if (DateCmbLst != null)
                    DateCmbLst.Visible = false;
                return;
            }
            if (DG.CurrentCell.ColumnIndex == 8 && DateCmbLst == null)
            {
                CardCmbLst.Visible = false;
                return;
            }
            int ColIndex1 = DG.CurrentCell.ColumnIndex;
            int RowIndex = DG.CurrentRow.Index;
            //计算X基准位置.
            int X1 = DG.GetCellDisplayRectangle(ColIndex1, RowIndex, false).X;
            int Y1 = DG.GetCellDisplayRectangle(ColIndex1, RowIndex, false).Y;
            int X2 = X1 + DG.GetCellDisplayRectangle(ColIndex1, RowIndex, false).Width;
            int Y2 = Y1 + DG.GetCellDisplayRectangle(ColIndex1, RowIndex, false).Height;
            // Only clicks inside the cell's width and within 20 pixels below its top edge open the
            // list.
            if (e.X > X1 && e.X < X2 && e.Y > Y1 && e.Y < Y1 + 20)
            {
                int cX = DG.Location.X + X1;
                int cY = DG.Location.Y + Y1;
                // Only the card column moves the box; the width is set from the clicked cell.
                if (ColIndex1 == 7)
                {
                    CardCmbLst.Location = new Point(cX, cY);
                }
                CardCmbLst.Width = X2 - X1;
                // Both lists are cleared before they are refilled, so entries of the previously
                // clicked user do not remain, even when the method returns early for a user
                // without cards.
                CardCmbLst.Items.Clear();
                if (DateCmbLst != null)
                    DateCmbLst.Items.Clear();
                if (DateCmbLst != null)
                    DateCmbLst.Width = X2 - X1;
                ClsUser temUser = new ClsUser();
                // The user is read from the folded slot row, not from the database. For RegType 0
                // or 1, DateCmbLst is filled without a null check, so callers using those types
                // must pass it.
                temUser.SetMeAllInfo(UserInfoShowTB[Index].Rows[RowIndex]);
                if (temUser.Card == null)
                    return;
                switch (RegType)
                {
                    case -1:
                        for (int i = 0; i < temUser.Card.Length; i++)
                        {
                            CardCmbLst.Items.Add(temUser.Card[i].CardID);
                        }
                        break;
                    case 0:
                        for (int i = 0; i < temUser.Card1.Count; i++)
                        {
                            CardCmbLst.Items.Add(temUser.Card1[i].CardID);
                            DateCmbLst.Items.Add(temUser.Card1[i].EndDate1.ToString());
                        }
                        break;
                    case 1:
                        for (int i = 0; i < temUser.Card2.Count; i++)
                        {
                            CardCmbLst.Items.Add(temUser.Card2[i].CardID);
                            DateCmbLst.Items.Add(temUser.Card2[i].EndDate2.ToString());
                        }
                        break;
                }
                if (ColIndex1 == 7)
                {
                    String CurString = "";
                    if (DG.CurrentRow.Cells[7].Style.NullValue != null)
                        CurString = DG.CurrentRow.Cells[7].Style.NullValue.ToString();
                    // The list is shown only when the user has more than one card and the card
                    // currently shown in the cell is among them. That card is then preselected and
                    // the list opened.
                    if (CardCmbLst.Items.Count > 1 && CardCmbLst.Items.IndexOf(CurString) > -1)
                    {
                        CardCmbLst.SelectedItem = CurString;
                        CardCmbLst.DroppedDown = true;
                        CardCmbLst.Visible = true;
                        CardCmbLst.BringToFront();
                    }
                    else
                    {
                        CardCmbLst.Visible = false;
                    }
                }
            }
            else
            {
                CardCmbLst.Visible = false;
            }
        }
        #endregion

        #region public static void ImportDT(IWin32Window Owner, byte bType);
        /// <summary>
        /// Imports the dt.
        /// </summary>
        /// <param name="Owner">The owner.</param>
        /// <param name="bType">Type of the b.</param>
        public static void ImportDT(IWin32Window Owner, byte bType)
        {
            // Imports users and cards from a sheet laid out the way ExportExcel writes it. Columns
            // 0 to 7 hold the user fields and the card number, 8 the blacklist value, 9 to 16
            // register 1, 17 to 24 register 2, and 25 the floors, so at least 26 columns are
            // required. Each row adds one user and, depending on bType and the blacklist value,
            // one card. Cells that fail to parse get default values.
            DataTable temTB = ClsExImPort.ImportExcel(Owner);
            // A table with no columns ends the import without a message.
            if (temTB.Columns.Count == 0)
                return;
            if (temTB.Columns.Count < 26)
            {
                // The notice appends " 26", the number of columns the sheet must have.
                FrmNotice.ShowMe(Owner, clsmain.SysInfo[71] + " 26", Color.Red, 0.01f);
                return;
            }
            int iUserAdd_Count = 0;
            int rowCount = temTB.Rows.Count;
            // The progress form counts from 0 to rowCount. Unlike the delete loops, it is shown
            // here without an owner.
            FrmMsg temMsg = new FrmMsg(clsmain.SysInfo[92], true, rowCount, true, false, 100);
            temMsg.iProgvalue = 0;
            temMsg.Show();
            clsmain.AbortLoop = false;
            Application.DoEvents();
            // TempUser, tempCard and OPDt are created once and reused for every row, with their
            // fields assigned again for each row.
            ClsUser TempUser = new ClsUser();
            ClsCard tempCard = new ClsCard();
            DataTable OPDt = new DataTable();
            Boolean[] bResult = new Boolean[2];
            String ErrString="";
            for (int i = 0; i < rowCount; i++)
            {
                TempUser.UserName = temTB.Rows[i][0].ToString();
                // A row with neither a name nor a sex value is skipped and not counted as added,
                // but it still counts in rowCount in the final notice.
                if (temTB.Rows[i][0].ToString() == "" && temTB.Rows[i][1].ToString() == "")
                {
                    continue;
                }
                try
                {
                    TempUser.Sex = Byte.Parse(temTB.Rows[i][1].ToString());
                }
                catch
                {
                    TempUser.Sex = 0;
                }
                TempUser.Company = temTB.Rows[i][2].ToString();
                TempUser.Job = temTB.Rows[i][3].ToString();
                TempUser.Address = temTB.Rows[i][4].ToString();
                TempUser.Tel = temTB.Rows[i][5].ToString();
                TempUser.Remark = temTB.Rows[i][7].ToString();
                // bResult[0] is set from whether AddNew returned a non-empty string. The row
                // counts as added only when both bResult entries are true.
                bResult[0] = TempUser.AddNew(Owner, ref OPDt,ref ErrString) != "";

                // The card's owner ID comes from the text that AddNew left in ErrString through
                // its last ref parameter when that text is not empty, and otherwise from
                // TempUser.ID.
                if (ErrString == "")
                {
                    tempCard.UserID = TempUser.ID;
                }
                else
                {
                    tempCard.UserID = ErrString;
                }
                tempCard.CardID = temTB.Rows[i][6].ToString();
                try
                {
                    tempCard.Blacklist = Byte.Parse(temTB.Rows[i][8].ToString());
                }
                catch
                {
                    tempCard.Blacklist = 0;
                }

                // Unparsable dates fall back to the current time, counts to 0, card types to 1,
                // in/out times to midnight, and region codes to the defaults in clsmain.MySet.
                try
                {
                    tempCard.StartDate1 = clsmain.CDate(temTB.Rows[i][9].ToString());
                }
                catch
                {
                    tempCard.StartDate1 = DateTime.Now;
                }
                try
                {
                    tempCard.EndDate1 = clsmain.CDate(temTB.Rows[i][10].ToString());
                }
                catch
                {
                    tempCard.EndDate1 = DateTime.Now;
                }
                try
                {
                    tempCard.Times1 = int.Parse(temTB.Rows[i][11].ToString());
                }
                catch
                {
                    tempCard.Times1 = 0;
                }
                tempCard.Devices1 = temTB.Rows[i][12].ToString();
                try
                {
                    tempCard.CardType1 = Byte.Parse(temTB.Rows[i][13].ToString());
                }
                catch
                {
                    tempCard.CardType1 = 1;
                }
                try
                {
                    // Only the time-of-day part of the parsed cell is kept; for example, "08:30"
                    // gives 08:30:00.
                    tempCard.InOutSTime1 = DateTime.Parse(temTB.Rows[i][14].ToString()).TimeOfDay;
                }
                catch
                {
                    tempCard.InOutSTime1 = TimeSpan.Parse("00:00:00");
                }
                try
                {
                    tempCard.InOutETime1 = DateTime.Parse(temTB.Rows[i][15].ToString()).TimeOfDay;
                }
                catch
                {
                    tempCard.InOutETime1 = TimeSpan.Parse("00:00:00");
                }
                try
                {
                    tempCard.RegionCode1 = int.Parse(temTB.Rows[i][16].ToString());
                }
                catch
                {
                    tempCard.RegionCode1 = clsmain.MySet.RegeionCode1;
                }

                try
                {
                    tempCard.StartDate2 = clsmain.CDate(temTB.Rows[i][17].ToString());
                }
                catch
                {
                    tempCard.StartDate2 = DateTime.Now;
                }
                try
                {
                    tempCard.EndDate2 = clsmain.CDate(temTB.Rows[i][18].ToString());
                }
                catch
                {
                    tempCard.EndDate2 = DateTime.Now;
                }
                try
                {
                    tempCard.Times2 = int.Parse(temTB.Rows[i][19].ToString());
                }
                catch
                {
                    tempCard.Times2 = 0;
                }
                tempCard.Devices2 = temTB.Rows[i][20].ToString();
                try
                {
                    tempCard.CardType2 = Byte.Parse(temTB.Rows[i][21].ToString());
                }
                catch
                {
                    tempCard.CardType2 = 1;
                }
                try
                {
                    tempCard.InOutSTime2 = DateTime.Parse(temTB.Rows[i][22].ToString()).TimeOfDay;
                }
                catch
                {
                    tempCard.InOutSTime2 = TimeSpan.Parse("00:00:00");
                }
                try
                {
                    tempCard.InOutETime2 = DateTime.Parse(temTB.Rows[i][23].ToString()).TimeOfDay;
                }
                catch
                {
                    tempCard.InOutETime2 = TimeSpan.Parse("00:00:00");
                }
                try
                {
                    tempCard.RegionCode2 = int.Parse(temTB.Rows[i][24].ToString());
                }
                catch
                {
                    tempCard.RegionCode2 = clsmain.MySet.RegeionCode2;
                }
                tempCard.Floors = temTB.Rows[i][25].ToString();
                // bType chooses which cards are stored. 0 stores a card only when it has a number
                // and its value is not 1, 2 or 3. 1 stores only values 1, 3, 4 or 6, and 2 only
                // values 2, 3, 5 or 6, each with a number. A skipped card sets bResult[1] to true,
                // so the row can still count as added.
                switch (bType)
                {
                    case 0:
                        if (tempCard.Blacklist == 1 || tempCard.Blacklist == 2 || tempCard.Blacklist == 3 || tempCard.CardID == "")
                            bResult[1] = true;
                        else
                            bResult[1] = tempCard.AddNew(Owner, ref OPDt) != "";
                        break;
                    case 1:
                        if ((tempCard.Blacklist == 1 || tempCard.Blacklist == 3 || tempCard.Blacklist == 4 || tempCard.Blacklist == 6) && tempCard.CardID != "")
                            bResult[1] = tempCard.AddNew(Owner, ref OPDt) != "";
                        else
                            bResult[1] = true;
                        break;
                    case 2:
                        if ((tempCard.Blacklist == 2 || tempCard.Blacklist == 3 || tempCard.Blacklist == 5 || tempCard.Blacklist == 6) && tempCard.CardID != "")
                            bResult[1] = tempCard.AddNew(Owner, ref OPDt) != "";
                        else
                            bResult[1] = true;
                        break;
                }
                if (bResult[0] && bResult[1])
                    iUserAdd_Count++;
                temMsg.iProgvalue = i + 1;
                // DoEvents after each row keeps the progress form updated and lets
                // clsmain.AbortLoop, reset to false before the loop, stop the import. Rows already
                // stored remain.
                Application.DoEvents();
                if (clsmain.AbortLoop)
                    break;
            }
            temMsg.Close();
            // Reports the number of sheet rows read and the number of rows where both the user
            // step and the card step counted as done.
            FrmNotice.ShowMe(Owner, clsmain.SysInfo[75] + rowCount + clsmain.SysInfo[76] + iUserAdd_Count, Color.DarkBlue, 0.01f);
        }
        #endregion

        #region public static bool ExportExcel(IWin32Window Owner, byte bType);
        /// <summary>
        /// Exports the excel.
        /// </summary>
        /// <param name="Owner">The owner.</param>
        /// <param name="bType">Type of the b.</param>
        public static void ExportExcel(IWin32Window Owner, byte bType)
        {
            // Writes slot bType to a sheet named UserInfo_ plus the slot number. The headers are
            // SysInfo texts, and the columns follow the order ImportDT reads. An empty slot
            // exports nothing.
            if (UserInfoShowTB[bType].Rows.Count < 1)
                return;
            DataTable temTB = new DataTable();
            temTB.Columns.Add(clsmain.SysInfo[128], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[137], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[134], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[138], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[135], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[139], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[129], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[140], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[192], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[141], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[142], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[143], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[144], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[145], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[146], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[147], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[286], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[148], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[149], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[150], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[151], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[152], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[153], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[154], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[287], Type.GetType("System.String"));
            temTB.Columns.Add(clsmain.SysInfo[155], Type.GetType("System.String"));
            // Each folded row is passed to SetMeAllInfo and expanded again: one output row per
            // entry of its Card array, or one row with only the user fields when Card is null or
            // empty.
            ClsUser tempUser = new ClsUser();
            for (int i = 0; i < UserInfoShowTB[bType].Rows.Count; i++)
            {
                tempUser.SetMeAllInfo(UserInfoShowTB[bType].Rows[i]);
                if (tempUser.Card == null)
                {
                    DataRow NewRow = temTB.NewRow();
                    NewRow[0] = tempUser.UserName;
                    NewRow[1] = tempUser.Sex;
                    NewRow[2] = tempUser.Company;
                    NewRow[3] = tempUser.Job;
                    NewRow[4] = tempUser.Address;
                    NewRow[5] = tempUser.Tel;
                    NewRow[6] = "";
                    NewRow[7] = tempUser.Remark;
                    temTB.Rows.Add(NewRow);
                }
                else
                {
                    if (tempUser.Card.Length ==0)
                   {
                        DataRow NewRow = temTB.NewRow();
                        NewRow[0] = tempUser.UserName;
                        NewRow[1] = tempUser.Sex;
                        NewRow[2] = tempUser.Company;
                        NewRow[3] = tempUser.Job;
                        NewRow[4] = tempUser.Address;
                        NewRow[5] = tempUser.Tel;
                        NewRow[6] = "";
                        NewRow[7] = tempUser.Remark;
                        temTB.Rows.Add(NewRow);
                   }
                    else
                   for (int j = 0; j < tempUser.Card.Length; j++)
                   {
                        DataRow NewRow = temTB.NewRow();
                        NewRow[0] = tempUser.UserName;
                        NewRow[1] = tempUser.Sex;
                        NewRow[2] = tempUser.Company;
                        NewRow[3] = tempUser.Job;
                        NewRow[4] = tempUser.Address;
                        NewRow[5] = tempUser.Tel;
                        NewRow[6] = tempUser.Card[j].CardID;
                        NewRow[7] = tempUser.Remark;
                        NewRow[8] = tempUser.Card[j].Blacklist;
                        NewRow[9] = tempUser.Card[j].StartDate1;
                        NewRow[10] = tempUser.Card[j].EndDate1;
                        NewRow[11] = tempUser.Card[j].Times1;
                        NewRow[12] = tempUser.Card[j].Devices1;
                        NewRow[13] = tempUser.Card[j].CardType1;
                        NewRow[14] = tempUser.Card[j].InOutSTime1;
                        NewRow[15] = tempUser.Card[j].InOutETime1;
                        NewRow[16] = tempUser.Card[j].RegionCode1;
                        NewRow[17] = tempUser.Card[j].StartDate2;
                        NewRow[18] = tempUser.Card[j].EndDate2;
                        NewRow[19] = tempUser.Card[j].Times2;
                        NewRow[20] = tempUser.Card[j].Devices2;
                        NewRow[21] = tempUser.Card[j].CardType2;
                        NewRow[22] = tempUser.Card[j].InOutSTime2;
                        NewRow[23] = tempUser.Card[j].InOutETime2;
                        NewRow[24] = tempUser.Card[j].RegionCode2;
                        NewRow[25] = tempUser.Card[j].Floors;
                        temTB.Rows.Add(NewRow);
                   }
                }
            }
            // The success notice appears only when SaveExcel returns true.
            if (ClsExImPort.SaveExcel(Owner, "UserInfo_" + bType.ToString(), temTB, false, false, null))
                FrmNotice.ShowMe(Owner, clsmain.SysInfo[77], Color.Green, 0.01f);
        }

        #endregion

        #region public static void DelectSelCard(DataGridViewSelectedRowCollection selectRows, byte Index)
        /// <summary>
        /// DelectSelCard
        /// </summary>
        /// <param name="selectRows">The select rows.</param>
        /// <param name="Index">The index.</param>
        public static void DelectSelCard(IWin32Window Owner, DataGridViewSelectedRowCollection selectRows, byte Index, ref DataTable AimTable)
        {
            // Deletes the one card shown in each selected row, after a confirmation. The user ID
            // comes from cell 0's Value and the card number from the NullValue that
            // CellValueNeeded put into cell 7. A user with fewer than two cards is deleted whole.
            // Otherwise, for slot 0, the matching card follows DelectSel's rule: 0 is deleted, 4
            // to 6 drop by 3, and 1 to 3 are left. For any other Index the matching card is
            // deleted outright. Errors are neither collected nor shown.
            string err = "";
            int DeleteCount = selectRows.Count;
            if (DeleteCount < 0)
                return;
            String[] myID = new string[DeleteCount];
            String[] CardID = new string[DeleteCount];
            if (MessageBox.Show(Owner, clsmain.SysInfo[187], clsmain.SysInfo[4], MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                return;
            for (int i = 0; i < DeleteCount; i++)
            {
                // Cell 0 must hold a Value and cell 7 a non-null NullValue, or the ToString call
                // throws.
                myID[i] = selectRows[i].Cells[0].Value.ToString();
                CardID[i] = selectRows[i].Cells[7].Style.NullValue.ToString();
            }
            DataTable temDT = new DataTable();
            ClsUser temUser = new ClsUser();
            clsmain.AbortLoop = false;
            if (DeleteCount > 0)
            {
                FrmMsg temMsg = new FrmMsg(clsmain.SysInfo[186], true, DeleteCount, true, false, 100);
                temMsg.Show(Owner);
                for (int i = 0; i < DeleteCount; i++)
                {
                    DataRow[] temRows = AimTable.Select("ID = '" + myID[i] + "'");
                    temUser = GetObjByID(Owner, myID[i]);
                    // With zero or one card, the whole user is deleted through DeleteMe instead of
                    // only the card.
                    if (temUser.Card == null || temUser.Card.Length < 2)
                    {
                        temUser.DeleteMe(Owner, ref AimTable);
                    }
                    else
                    {
                        for (int j = 0; j < temUser.Card.Length; j++)
                        {
                            // Only the first card with a matching number is handled; the break
                            // below ends the search.
                            if (temUser.Card[j].CardID == CardID[i])
                            {
                                if (Index == 0)
                                {
                                    switch (temUser.Card[j].Blacklist)
                                    {
                                        case 0:
                                            temUser.Card[j].DeleteMe(Owner, ref temDT);
                                            break;

                                        case 4:
                                        case 5:
                                        case 6:
                                            temUser.Card[j].Blacklist -= 3;
                                            temUser.Card[j].UpdateBlacklist(Owner, (byte)temUser.Card[j].Blacklist, temUser.Card[j].CardID, ref temDT);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    temUser.Card[j].DeleteMe(Owner, ref temDT);
                                }
                                break;
                            }
                        }
                    }
                    temMsg.iProgvalue = i + 1;
                    Application.DoEvents();
                    if (clsmain.AbortLoop)
                        break;
                }
                if (temMsg != null)
                    temMsg.Close();
            }
        }

        #endregion

        #region public static void RemoveCard(byte RegIndex, ClsCard TemCard)
        /// <summary>
        /// Removes the card.
        /// </summary>
        /// <param name="RegIndex">Index of the reg.</param>
        /// <param name="TemCard">The tem card.</param>
        public static void RemoveCard(byte RegIndex, ClsCard TemCard)
        {
            // Removes one card from the folded row of its owner in slot 3 (RegIndex 0) or slot 4
            // (any other RegIndex), without querying the database. Each comma-joined column loses
            // the card's value by first removing ",value" and then "value,". For example, CardID
            // "A,B,C" minus B gives "A,C"; minus A, the first Replace finds no ",A" and the second
            // turns "A,B,C" into "B,C".
            DataRow[] temrows;
            if (RegIndex == 0)
            {
                // The owner's row is found by its ID text, and only the first match is edited.
                temrows = ClsUserTB.UserInfoShowTB[3].Select("ID='" + TemCard.UserID + "'");
                if (temrows.Length < 1)
                    return;
                temrows[0]["CardID"] = temrows[0]["CardID"].ToString().Replace("," + TemCard.CardID, "");
                temrows[0]["CardID"] = temrows[0]["CardID"].ToString().Replace(TemCard.CardID + ",", "");
                temrows[0]["EndDate"] = temrows[0]["EndDate"].ToString().Replace("," + TemCard.EndDate1, "");
                temrows[0]["EndDate"] = temrows[0]["EndDate"].ToString().Replace(TemCard.EndDate1 + ",", "");
                temrows[0]["EndDate1"] = temrows[0]["EndDate1"].ToString().Replace("," + TemCard.EndDate1, "");
                temrows[0]["EndDate1"] = temrows[0]["EndDate1"].ToString().Replace(TemCard.EndDate1 + ",", "");
                temrows[0]["StartDate1"] = temrows[0]["StartDate1"].ToString().Replace("," + TemCard.StartDate1, "");
                temrows[0]["StartDate1"] = temrows[0]["StartDate1"].ToString().Replace(TemCard.StartDate1 + ",", "");
                temrows[0]["Times1"] = temrows[0]["Times1"].ToString().Replace("," + TemCard.Times1, "");
                temrows[0]["Times1"] = temrows[0]["Times1"].ToString().Replace(TemCard.Times1 + ",", "");
                temrows[0]["Devices1"] = temrows[0]["Devices1"].ToString().Replace("," + TemCard.Devices1, "");
                temrows[0]["Devices1"] = temrows[0]["Devices1"].ToString().Replace(TemCard.Devices1 + ",", "");
                temrows[0]["CardType1"] = temrows[0]["CardType1"].ToString().Replace("," + TemCard.CardType1, "");
                temrows[0]["CardType1"] = temrows[0]["CardType1"].ToString().Replace(TemCard.CardType1 + ",", "");
                temrows[0]["InOutSTime1"] = temrows[0]["InOutSTime1"].ToString().Replace("," + TemCard.InOutSTime1, "");
                temrows[0]["InOutSTime1"] = temrows[0]["InOutSTime1"].ToString().Replace(TemCard.InOutSTime1 + ",", "");
                temrows[0]["InOutETime1"] = temrows[0]["InOutETime1"].ToString().Replace("," + TemCard.InOutETime1, "");
                temrows[0]["InOutETime1"] = temrows[0]["InOutETime1"].ToString().Replace(TemCard.InOutETime1 + ",", "");
                temrows[0]["RegionCode1"] = temrows[0]["RegionCode1"].ToString().Replace("," + TemCard.RegionCode1, "");
                temrows[0]["RegionCode1"] = temrows[0]["RegionCode1"].ToString().Replace(TemCard.RegionCode1 + ",", "");
                temrows[0]["Blacklist"] = temrows[0]["Blacklist"].ToString().Replace("," + TemCard.Blacklist.ToString(), "");
                temrows[0]["Blacklist"] = temrows[0]["Blacklist"].ToString().Replace(TemCard.Blacklist.ToString() + ",", "");
                // If neither pattern matched, CardID still equals the card number, so it was the
                // user's only card for this list. The row is kept, with that register's card
                // columns blanked.
                if (temrows[0]["CardID"].ToString() == TemCard.CardID)
                {
                    temrows[0]["CardID"] = "";
                    temrows[0]["EndDate"] = "";
                    temrows[0]["EndDate1"] = "";
                    temrows[0]["StartDate1"] = "";
                    temrows[0]["Times1"] = "";
                    temrows[0]["Devices1"] = "";
                    temrows[0]["CardType1"] = "";
                    temrows[0]["InOutSTime1"] = "";
                    temrows[0]["InOutETime1"] = "";
                    temrows[0]["RegionCode1"] = "";
                    temrows[0]["Blacklist"] = "";
                }
                // AcceptChanges marks the edited row as unchanged, matching the state GetUserTable
                // leaves its rows in.
                ClsUserTB.UserInfoShowTB[3].AcceptChanges();
            }
            else
            {
                temrows = ClsUserTB.UserInfoShowTB[4].Select("ID='" + TemCard.UserID + "'");
                if (temrows.Length < 1)
                    return;
                temrows[0]["CardID"] = temrows[0]["CardID"].ToString().Replace("," + TemCard.CardID, "");
                temrows[0]["CardID"] = temrows[0]["CardID"].ToString().Replace(TemCard.CardID + ",", "");
                temrows[0]["EndDate"] = temrows[0]["EndDate"].ToString().Replace("," + TemCard.EndDate2, "");
                temrows[0]["EndDate"] = temrows[0]["EndDate"].ToString().Replace(TemCard.EndDate2 + ",", "");
                temrows[0]["EndDate2"] = temrows[0]["EndDate2"].ToString().Replace("," + TemCard.EndDate2, "");
                temrows[0]["EndDate2"] = temrows[0]["EndDate2"].ToString().Replace(TemCard.EndDate2 + ",", "");
                temrows[0]["StartDate2"] = temrows[0]["StartDate2"].ToString().Replace("," + TemCard.StartDate2, "");
                temrows[0]["StartDate2"] = temrows[0]["StartDate2"].ToString().Replace(TemCard.StartDate2 + ",", "");
                temrows[0]["Times2"] = temrows[0]["Times2"].ToString().Replace("," + TemCard.Times2, "");
                temrows[0]["Times2"] = temrows[0]["Times2"].ToString().Replace(TemCard.Times2 + ",", "");
                temrows[0]["Devices2"] = temrows[0]["Devices2"].ToString().Replace("," + TemCard.Devices2, "");
                temrows[0]["Devices2"] = temrows[0]["Devices2"].ToString().Replace(TemCard.Devices2 + ",", "");
                temrows[0]["CardType2"] = temrows[0]["CardType2"].ToString().Replace("," + TemCard.CardType2, "");
                temrows[0]["CardType2"] = temrows[0]["CardType2"].ToString().Replace(TemCard.CardType2 + ",", "");
                temrows[0]["InOutSTime2"] = temrows[0]["InOutSTime2"].ToString().Replace("," + TemCard.InOutSTime2, "");
                temrows[0]["InOutSTime2"] = temrows[0]["InOutSTime2"].ToString().Replace(TemCard.InOutSTime2 + ",", "");
                temrows[0]["InOutETime2"] = temrows[0]["InOutETime2"].ToString().Replace("," + TemCard.InOutETime2, "");
                temrows[0]["InOutETime2"] = temrows[0]["InOutETime2"].ToString().Replace(TemCard.InOutETime2 + ",", "");
                temrows[0]["RegionCode2"] = temrows[0]["RegionCode2"].ToString().Replace("," + TemCard.RegionCode2, "");
                temrows[0]["RegionCode2"] = temrows[0]["RegionCode2"].ToString().Replace(TemCard.RegionCode2 + ",", "");
                // Register 2 also removes the card's Floors entry; register 1 leaves the Floors
                // list as it is.
                temrows[0]["Floors"] = temrows[0]["Floors"].ToString().Replace("," + TemCard.Floors, "");
                temrows[0]["Floors"] = temrows[0]["Floors"].ToString().Replace(TemCard.Floors + ",", "");
                temrows[0]["Blacklist"] = temrows[0]["Blacklist"].ToString().Replace("," + TemCard.Blacklist.ToString(), "");
                temrows[0]["Blacklist"] = temrows[0]["Blacklist"].ToString().Replace(TemCard.Blacklist.ToString() + ",", "");

                if (temrows[0]["CardID"].ToString() == TemCard.CardID)
                {
                    temrows[0]["CardID"] = "";
                    temrows[0]["EndDate"] = "";
                    temrows[0]["EndDate2"] = "";
                    temrows[0]["StartDate2"] = "";
                    temrows[0]["Times2"] = "";
                    temrows[0]["Devices2"] = "";
                    temrows[0]["CardType2"] = "";
                    temrows[0]["InOutSTime2"] = "";
                    temrows[0]["InOutETime2"] = "";
                    temrows[0]["RegionCode2"] = "";
                    temrows[0]["Floors"] = "";
                    temrows[0]["Blacklist"] = "";
                }
                ClsUserTB.UserInfoShowTB[4].AcceptChanges();
            }
        }
        #endregion
    }
}
