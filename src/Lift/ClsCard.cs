/*
 * Models one row of the Cards table: the holder's user and card IDs, two parallel access sets
 * (suffix 1 and 2), a '|'-separated floor list and a blacklist value. Each access set has a date
 * range, a daily time window, Times, card type, region code and a '|'-separated device list.
 * AddNew, UpdateMe and DeleteMe write through ClsDataBase and mirror the change into a caller's
 * DataTable, while UpdateAccess0, UpdateAccess and UpdateBlacklist change only some columns.
 * SetMeInfo loads the properties from a DataRow, then splits the lists and resolves each device ID
 * through ClsDeviceTB.ChekTCPIP into TCPPkList1 and TCPPkList2. Failures come back as a returned
 * message rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Lift
{
    public  class ClsCard
    {
        public string TableName;
        public string UserID { set; get; }
        public string CardID { set; get; }
        public int Times1 { set; get; }
        public int CardType1 { set; get; }
        public string Devices1 { set; get; }
        public DateTime StartDate1 { set; get; }
        public DateTime EndDate1 { set; get; }
        public TimeSpan InOutSTime1 { set; get; }
        public TimeSpan InOutETime1 { set; get; }
        public DateTime StartDate2 { set; get; }
        public DateTime EndDate2 { set; get; }
        public TimeSpan InOutSTime2 { set; get; }
        public TimeSpan InOutETime2 { set; get; }
        public string Devices2 { set; get; }
        public int Times2 { set; get; }
        public int CardType2 { set; get; }
        public int Blacklist { set; get; }
        public string Floors { set; get; }
        public int RegionCode1 { set; get; }
        public int RegionCode2 { set; get; }
        public DateTime EndDate { set; get; }
        /// <summary>
        /// Filled by GetTCPIPDevice; it maps each numeric device ID from Devices1 (Devices2 for
        /// TCPPkList2) to the non-negative value ChekTCPIP returned for it.
        /// </summary>
        public Dictionary<int, int> TCPPkList1 = new Dictionary<int, int>();
        public Dictionary<int, int> TCPPkList2 = new Dictionary<int, int>();
        /// <summary>
        /// Split copies of Devices1, Devices2 and Floors made by SetMeInfo.
        /// </summary>
        public List<string> LstDevice1 = new List<string>();
        public List<string> LstDevice2 = new List<string>();
        public List<string> LstFloors = new List<string>();
        public ClsCard()
        {
            // The defaults leave both access sets open over a wide date range and the whole day,
            // 00:00:00 to 23:59:59, with empty device and floor lists; CardID, EndDate and
            // Blacklist keep their type defaults.
            TableName = "Cards";
            StartDate1 =clsmain. CDate("2012-5-1 12:12:12");
            EndDate1 = clsmain.CDate("2099-5-1 12:12:12");
            InOutSTime1 = TimeSpan.Parse("00:00:00");
            InOutETime1 = TimeSpan.Parse("23:59:59");
            StartDate2 = clsmain.CDate("2012-5-1 12:12:12");
            EndDate2 = clsmain.CDate("2099-5-1 12:12:12");
            InOutSTime2 = TimeSpan.Parse("00:00:00");
            InOutETime2 = TimeSpan.Parse("23:59:59");
            Devices1 = "";
            Devices2 = "";
            UserID = "";
            Floors = "";
            Times1 = 0;
            Times2 = 0;
            CardType1 = 0;
            CardType2 = 0;
            RegionCode1 = 0;
            RegionCode2 = 0;
        }
        /// <summary>
        /// Doubles single quotes so a value fits inside a quoted SQL literal; null becomes an empty
        /// string.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }
        private bool CheckRepeatID(IWin32Window owner, string sID, ref string iErrCode)
        {
            string sCmd = "select CardID  from " + TableName + " where CardID ='" + SqlText(sID) + "'";
            // Also returns true when the lookup fails and leaves the error in iErrCode, so AddNew
            // can report that error instead of the duplicate message.
            if (ClsDataBase.CheckExsit(owner, sCmd, ref iErrCode) || iErrCode != "")
                return true;
            else
                return false;
        }
        public string AddNew(IWin32Window owner,ref DataTable TB)
        {
            string sCmd = "insert into " + TableName;
            string Err = "";
            // When neither device list is set, nothing is written, and the empty string returned
            // is the same as a success.
            if (this.Devices1 == "" && this.Devices2 == "")
                return "";
            if (CheckRepeatID(owner, this.CardID, ref Err))
            {
                if (Err == "")      //查询出错时返回其错误
                    Err = clsmain.SysInfo[85] + this.CardID;
                return Err;
            }
            try
            {
                sCmd += "([UserID],[CardID],[StartDate1],[EndDate1],[Times1],";
                sCmd += " [Devices1],[CardType1],[InOutSTime1],[InOutETime1],";
                sCmd += " [StartDate2],[EndDate2],[Times2],[Devices2],[CardType2],";
                sCmd += " [InOutSTime2],[InOutETime2],[Floors],[RegionCode1],[RegionCode2],[Blacklist])";
                sCmd = sCmd + " values('" + SqlText(this.UserID) + "'";
                sCmd = sCmd + ",'" + SqlText(this.CardID) + "'";
                // Dates and times are written between # delimiters using their default ToString,
                // so the date text follows the current culture's format.
                sCmd = sCmd + ",#" + this.StartDate1 + "#";
                sCmd = sCmd + ",#" + this.EndDate1 + "#";
                sCmd += "," + this.Times1;
                sCmd = sCmd + ",'" + SqlText(this.Devices1) + "'";
                sCmd += "," + this.CardType1;
                sCmd = sCmd + ",#" + this.InOutSTime1.ToString() + "#";
                sCmd = sCmd + ",#" + this.InOutETime1.ToString() + "#";
                sCmd = sCmd + ",#" + this.StartDate2 + "#";
                sCmd = sCmd + ",#" + this.EndDate2 + "#";
                sCmd += "," + this.Times2;
                sCmd = sCmd + ",'" + SqlText(this.Devices2) + "'";
                sCmd += "," + this.CardType2;
                sCmd = sCmd + ",#" + this.InOutSTime2.ToString() + "#";
                sCmd = sCmd + ",#" + this.InOutETime2.ToString() + "#";
                sCmd = sCmd + ",'" + SqlText(this.Floors) + "'";
                sCmd += "," + this.RegionCode1;
                sCmd += "," + this.RegionCode2;
                sCmd = sCmd + "," + this.Blacklist + ")";
                Err = ClsDataBase.ModifyData(owner, sCmd, 0, CommandType.Text, null);
                // The cache row is added only after a successful insert and only when TB has
                // columns. It goes to the top, and AcceptChanges keeps it from counting as a
                // pending change.
                if (Err == "" && TB.Columns.Count > 0)
                {
                    DataRow DR;
                    DR = TB.NewRow();
                    DR["UserID"] = this.UserID;
                    DR["CardID"] = this.CardID;
                    DR["StartDate1"] = this.StartDate1;
                    DR["EndDate1"] = this.EndDate1;
                    DR["Times1"] = this.Times1;
                    DR["Devices1"] = this.Devices1;
                    DR["CardType1"] = this.CardType1;
                    DR["InOutSTime1"] = this.InOutSTime1;
                    DR["InOutETime1"] = this.InOutETime1;
                    DR["RegionCode1"] = this.RegionCode1;

                    DR["StartDate2"] = this.StartDate2;
                    DR["EndDate2"] = this.EndDate2;
                    DR["Times2"] = this.Times2;
                    DR["Devices2"] = this.Devices2;
                    DR["CardType2"] = this.CardType2;
                    DR["InOutSTime2"] = this.InOutSTime2;
                    DR["InOutETime2"] = this.InOutETime2;
                    DR["RegionCode2"] = this.RegionCode2;
                    DR["Floors"] = this.Floors;
                    DR["Blacklist"] = this.Blacklist;

                    TB.Rows.InsertAt(DR, 0);
                    TB.AcceptChanges();
                }
            }
            catch (System.Exception ex)
            {
                Err = ex.Message;
            }
            return Err;
        }



        /// <summary>
        /// Rewrites every column except CardID, which identifies the row and is not changed here;
        /// the cached row with the same CardID gets the same values.
        /// </summary>
        public string UpdateMe(IWin32Window owner,ref DataTable TB)
        {
            string sCmd = "update " + TableName + " set ";
            string Err = "";
            try
            {
                sCmd = sCmd + "UserID ='" + SqlText(this.UserID) + "'";
                sCmd = sCmd + ",StartDate1 =#" + this.StartDate1 + "#";
                sCmd = sCmd + ",EndDate1 =#" + this.EndDate1 + "#";
                sCmd += ",Times1 =" + this.Times1;
                sCmd = sCmd + ",Devices1 ='" + SqlText(this.Devices1) + "'";
                sCmd += ",CardType1 =" + this.CardType1;
                sCmd = sCmd + ",InOutSTime1 =#" + this.InOutSTime1.ToString() + "#";
                sCmd = sCmd + ",InOutETime1 =#" + this.InOutETime1.ToString() + "#";
                sCmd += ",RegionCode1 =" + this.RegionCode1;
                sCmd = sCmd + ",StartDate2 =#" + this.StartDate2 + "#";
                sCmd = sCmd + ",EndDate2 =#" + this.EndDate2 + "#";
                sCmd += ",Times2 =" + this.Times2;
                sCmd = sCmd + ",Devices2 ='" + SqlText(this.Devices2) + "'";
                sCmd += ",CardType2 =" + this.CardType2;
                sCmd = sCmd + ",InOutSTime2 =#" + this.InOutSTime2.ToString() + "#";
                sCmd = sCmd + ",InOutETime2 =#" + this.InOutETime2.ToString() + "#";
                sCmd += ",RegionCode2 =" + this.RegionCode2;
                sCmd +=",Blacklist =" +this.Blacklist;
                sCmd = sCmd + ",Floors ='" + SqlText(this.Floors) + "'";
                sCmd = sCmd + " where CardID ='" + SqlText(this.CardID) + "'";
                Err = ClsDataBase.ModifyData(owner, sCmd, 0, CommandType.Text, null);
                if (Err == "" && TB.Rows.Count > 0)
                {
                    DataRow[] tempDR = TB.Select("CardID  ='" + (this.CardID ?? "") + "'");
                    if (tempDR.Length != 0)
                    {
                        tempDR[0]["UserID"] = this.UserID;
                        tempDR[0]["StartDate1"] = this.StartDate1;
                        tempDR[0]["EndDate1"] = this.EndDate1;
                        tempDR[0]["Times1"] = this.Times1;
                        tempDR[0]["Devices1"] = this.Devices1;
                        tempDR[0]["CardType1"] = this.CardType1;
                        tempDR[0]["InOutSTime1"] = this.InOutSTime1;
                        tempDR[0]["InOutETime1"] = this.InOutETime1;
                        tempDR[0]["RegionCode1"] = this.RegionCode1;

                        tempDR[0]["StartDate2"] = this.StartDate2;
                        tempDR[0]["EndDate2"] = this.EndDate2;
                        tempDR[0]["Times2"] = this.Times2;
                        tempDR[0]["Devices2"] = this.Devices2;
                        tempDR[0]["CardType2"] = this.CardType2;
                        tempDR[0]["InOutSTime2"] = this.InOutSTime2;
                        tempDR[0]["InOutETime2"] = this.InOutETime2;
                        tempDR[0]["RegionCode2"] = this.RegionCode2;
                        tempDR[0]["Floors"] = this.Floors;
                        tempDR[0]["Blacklist"] = this.Blacklist;
                    }
                    TB.AcceptChanges();
                }
            }
            catch (System.Exception ex)
            {
                Err = ex.Message;
            }
            return Err;
        }

        /// <summary>
        /// Writes part of access set 1 by CardID: the end date, Times1, the time window, the region
        /// code and the devices. CardType1 and StartDate1 stay as stored, and no DataTable is
        /// updated, so callers refresh any cache themselves.
        /// </summary>
        public string UpdateAccess0(IWin32Window owner)
        {
            string sCmd = "update " + TableName + " set ";
            string Err = "";
            try
            {
                sCmd = sCmd + "EndDate1 =#" + this.EndDate1 + "#";
                sCmd += ",Times1 =" + this.Times1;
                sCmd = sCmd + ",InOutSTime1 =#" + this.InOutSTime1.ToString() + "#";
                sCmd = sCmd + ",InOutETime1 =#" + this.InOutETime1.ToString() + "#";
                sCmd += ",RegionCode1 =" + this.RegionCode1;
                sCmd = sCmd + ",Devices1 ='" + SqlText(this.Devices1) + "'";
                sCmd = sCmd + " where CardID ='" + SqlText(this.CardID) + "'";
                Err = ClsDataBase.ModifyData(owner, sCmd, 0, CommandType.Text, null);
            }
            catch (System.Exception ex)
            {
                Err = ex.Message;
            }
            return Err;
        }

        /// <summary>
        /// Writes the same columns as UpdateAccess0 plus CardType1; StartDate1 and all of set 2 are
        /// left untouched, and no cache is updated.
        /// </summary>
        public string UpdateAccess(IWin32Window owner)
        {
            string sCmd = "update " + TableName + " set ";
            string Err = "";
            try
            {
                sCmd = sCmd + "EndDate1 =#" + this.EndDate1 + "#";
                sCmd += ",Times1 =" + this.Times1;
                sCmd = sCmd + ",Devices1 ='" + SqlText(this.Devices1) + "'";
                sCmd += ",CardType1 =" + this.CardType1;
                sCmd = sCmd + ",InOutSTime1 =#" + this.InOutSTime1.ToString() + "#";
                sCmd = sCmd + ",InOutETime1 =#" + this.InOutETime1.ToString() + "#";
                sCmd += ",RegionCode1 =" + this.RegionCode1;
                sCmd = sCmd + " where CardID ='" + SqlText(this.CardID) + "'";
                Err = ClsDataBase.ModifyData(owner, sCmd, 0, CommandType.Text, null);
            }
            catch (System.Exception ex)
            {
                Err = ex.Message;
            }
            return Err;
        }

        public string DeleteMe(IWin32Window owner, ref DataTable TB)
        {
            // Deletes by CardID; in the cache, Delete followed by AcceptChanges removes the row.
            string sCmd = "delete from " + TableName + " where  CardID ='" + SqlText(this.CardID) + "'";
            string Err = "";
            try
            {
                Err = ClsDataBase.ModifyData(owner, sCmd, 0,CommandType.Text ,null);
                if (Err == "" && TB.Rows.Count > 0)
                {
                    DataRow[] tempDR = TB.Select("CardID  ='" + this.CardID + "'");
                    if (tempDR.Length != 0)
                        tempDR[0].Delete();
                    TB.AcceptChanges();
                }
            }
            catch (System.Exception ex)
            {
                Err = ex.Message;
            }
            return Err;
        }
        public string SetMeInfo(System.Data.DataRow DR)
        {
            // The IDs, Times, Devices, CardType, Floors and Blacklist values are read without a
            // guard. A bad value ends the load through the outer catch, returns the message and
            // leaves the later properties unset.
            string Err = "";
            try
            {
                this.UserID = DR["UserID"].ToString();
                this.CardID = DR["CardID"].ToString();
                
                // Optional fields sit in their own try blocks, so a missing column or an
                // unparsable value keeps the property's previous value, such as the constructor
                // default.
                try
                {
                    this.EndDate = clsmain.CDate(DR["EndDate"].ToString());
                }
                catch { }

                try
                {
                    this.StartDate1 = clsmain.CDate(DR["StartDate1"].ToString());
                }
                catch { }
                try
                {
                    this.EndDate1 = clsmain.CDate(DR["EndDate1"].ToString());
                }
                catch { }
                this.Times1 = int.Parse(DR["Times1"].ToString());
                this.Devices1 = DR["Devices1"].ToString();
                this.CardType1 = int.Parse(DR["CardType1"].ToString());

                try
                {
                    // The column is parsed as a date and time and only its time part is kept; the
                    // text 08:30:00 parses as today at 08:30, which gives 08:30:00.
                    this.InOutSTime1 = DateTime.Parse(DR["InOutSTime1"].ToString()).TimeOfDay;
                }
                catch { }
                try
                {
                    this.InOutETime1 = DateTime.Parse(DR["InOutETime1"].ToString()).TimeOfDay;
                }
                catch { }
                try
                {
                    this.RegionCode1 = int.Parse(DR["RegionCode1"].ToString());
                }
                catch { }
                try
                {
                    this.StartDate2 = clsmain.CDate(DR["StartDate2"].ToString());
                }
                catch { }
                try
                {
                    this.EndDate2 = clsmain.CDate(DR["EndDate2"].ToString());
                }
                catch { }
                this.Times2 = int.Parse(DR["Times2"].ToString());
                this.Devices2 = DR["Devices2"].ToString();
                this.CardType2 = int.Parse(DR["CardType2"].ToString());

                try
                {
                    this.InOutSTime2 = DateTime.Parse(DR["InOutSTime2"].ToString()).TimeOfDay;
                }
                catch { }
                try
                {
                    this.InOutETime2 = DateTime.Parse(DR["InOutETime2"].ToString()).TimeOfDay;
                }
                catch { }
                try
                {
                    this.RegionCode2 = int.Parse(DR["RegionCode2"].ToString());
                }
                catch { }
                this.Floors = DR["Floors"].ToString();
                this.Blacklist = int.Parse(DR["Blacklist"].ToString());
                // Splitting on '|' turns 3|7 into 3 and 7. An empty list gives a single empty
                // string, which GetTCPIPDevice skips because it does not parse.
                string[] temArrID = this.Devices1.Split(new char[] { '|' });
                this.FillLst(ref this.LstDevice1, temArrID);
                
                  // DevType 0 fills TCPPkList1 from set 1 and DevType 1 fills TCPPkList2 from set
                  // 2, each with its own region code.
                  this.GetTCPIPDevice(this.RegionCode1, 0, temArrID);

                temArrID = this.Devices2.Split(new char[] { '|' });
                this.FillLst(ref this.LstDevice2, temArrID );
                 this.GetTCPIPDevice(this.RegionCode2, 1, temArrID);
                temArrID = this.Floors.Split(new char[] { '|' });
                this.FillLst(ref this.LstFloors, temArrID );
            }
            catch (System.Exception ex)
            {
                Err = ex.Message;
            }
            return Err;
        }

        /// <summary>
        /// Replaces Lst's contents with Arr's items in order; TrimExcess after Clear releases the
        /// old capacity.
        /// </summary>
        public void FillLst(ref List<string> Lst,string []Arr)
        {
            Lst.Clear();
            Lst.TrimExcess();
            for (int j = 0; j < Arr.Length; j++)
            {
                Lst.Add(Arr[j]);
            }
            
        }



        /// <summary>
        /// Writes Value into Blacklist for the given CardID, not this object's CardID. The cached
        /// row changes without AcceptChanges, so it stays marked as modified. Returns true only
        /// when the update succeeded and TB has rows.
        /// </summary>
        public bool UpdateBlacklist(IWin32Window Owner, Byte Value, string CardID, ref DataTable TB)
        {
            string Err = "";
            string iCmd = "update " + TableName  + " set  Blacklist = " + Value + " where CardID= '" + SqlText(CardID) + "'";
            Err = ClsDataBase.ModifyData(Owner, iCmd, 0, CommandType.Text, null);
            if (Err == "" && TB.Rows.Count > 0)
            {
                DataRow[] iDR = TB.Select("CardID  ='" + CardID + "'");
                if(iDR.Length!=0)
                    iDR[0]["Blacklist"] = Value;
                return true;
            }
            else
                return false;
        }
       /// <summary>
       /// 在人员数据的数据中，找到每个设备的端口和IP地址
       /// </summary>
       /// <param name="RegionCode"></param>
       /// <param name="DevType"></param>
       /// <param name="temArrID"></param>
        public void GetTCPIPDevice(int RegionCode, byte DevType, string[] temArrID)
        {
            // The target map is cleared first, so each call replaces the previous result.
            if (DevType == 0)
                TCPPkList1.Clear();
            else
                TCPPkList2.Clear();
            int i = -1;
            int iTCPPk = 0;
            for (int j = 0; j < temArrID.Length; j++)
            {
                // A non-numeric ID, or an exception from ChekTCPIP, skips that entry.
                try
                {
                    iTCPPk = int.Parse(temArrID[j]);
                    i = ClsDeviceTB.ChekTCPIP(RegionCode, DevType, iTCPPk);
                
                }
                catch
                {
                    continue;
                               
                }
                // Only non-negative results are kept. A repeated ID makes Dictionary.Add throw
                // because Add sits outside the try, so the exception leaves this method.
                if (i >= 0)
                {
                    if (DevType == 0)
                        TCPPkList1.Add(iTCPPk, i);
                    else
                        TCPPkList2.Add(iTCPPk, i);

                }

            }

        }
    }
}
