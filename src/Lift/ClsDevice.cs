/*
 * Holds one device's settings and keeps them in step with a database table and with a caller's
 * in-memory DataTable. AddNew, UpdateMe, UpdateStatus and DeleteMe each build SQL text from the
 * current field values, run it through ClsDataBase.ModifyData, and change the DataTable only when
 * that call returns an empty error string. AddNew and UpdateMe first apply an ID limit and a
 * duplicate check through CheckRepeatID. SetMeInfo fills the fields from a DataRow, and the update
 * and delete methods then find their row by PKid. Every database method returns an error string,
 * which is empty on success.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Lift
{
    public class ClsDevice
    {
        #region ClsDevice properties                         //属性                

        /// <summary>
        /// Row key used in the WHERE clause of every update and delete here; it stays -1 until
        /// AddNew assigns it or SetMeInfo loads it.
        /// </summary>
        public int PKid { get; set; }                                //PK,自动ID

        public int ID { get; set; }                                  //设备ID

        public string Address { get; set; }                        //设备地址

        public byte Status { get; set; }                           //设备状态

        public byte Enabled { get; set; }                          //设备启用  

        public byte OnOff { get; set; }                            //设备OnOff 在线        

        public byte DeviceType { get; set; }                       //设备类型

        public int RegionCode { get; set; }                       //设备所属区域

        public byte CommType { get; set; }                         //通讯方式        

        public string IPAddress { get; set; }                      //网络IP地址

        public string MACAdress { get; set; }                      //MAC地址

        public string IPmask { get; set; }                         //网络掩码

        public string NetGate { get; set; }                        //网关

        public uint PortNo { get; set; }                        //端口号

        public string OtherInfo { get; set; }                      //安排                

        public bool XFAlarm { get; set; }                          //消防报警

        public bool RQFAlarm { get; set; }                         //人侵探测报警

        public string CardNo { get; set; }                         //卡号

        /// <summary>
        /// Four start times that pair by index with EanbleTimeSpanET; the constructor fills
        /// 08:00–12:00, 13:00–17:00, 18:00–21:00 and 22:00–23:59:59.
        /// </summary>
        public DateTime[] EanbleTimeSpanST { get; set; }          //开放开始时间段 [4]

        public DateTime[] EanbleTimeSpanET { get; set; }          //开放结束时间段 [4]       

        public byte WeekEnd { get; set; }                          //周末需验证字节组合       

        public int OpenDelay { get; set; }                          //继电器门磁延时常数            

        public DateTime DevDate { get; set; }                      //当前设备的时钟 
        #endregion

        #region TCP properties

        public int RESULT = 0;                                      //TCP正确与否
        public int Timeout = 6000;                                  //超时常数    
        public DateTime SENDST = DateTime.Now;                      //TCP发送起始时间    

        public InOutRecord IORecord;
        public TCP_Client TCPClient;

        #endregion

        #region 通道属性         

        public int Section { get; set; }                             

        #endregion

        #region 扩展通用服务独立属性

        /// <summary>
        /// Name of the table that every SQL statement in this class targets; the constructor sets
        /// it to "Devices".
        /// </summary>
        public string TableName;

        #endregion

        #region Public methods        //类过程

        /// <summary>
        /// ID and PKid start at -1 to mark a device not yet saved, and Enabled starts at 1.
        /// </summary>
        public ClsDevice()               //类的构造函数       
        {
            TableName = "Devices";     
            Address = "";
            Status = 0;
            Enabled = 1;
            OnOff = 0;
            CommType = 0;
            RegionCode = 0;
            DeviceType = 0;          
            IPAddress = "";
            DevDate = DateTime.Now;
            EanbleTimeSpanST = new [] { clsmain.CDate("08:00:00"), clsmain.CDate("13:00:00"), clsmain.CDate("18:00:00"), clsmain.CDate("22:00:00") };
            EanbleTimeSpanET = new [] { clsmain.CDate("12:00:00"), clsmain.CDate("17:00:00"), clsmain.CDate("21:00:00"), clsmain.CDate("23:59:59") };
            ID = -1;
            PKid = -1;
        }      

        /// <summary>
        /// Doubles single quotes so the value stays inside a quoted SQL literal, so O'Neil becomes
        /// O''Neil; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
             
        /// <summary>
        /// Returns true if another row has the same ID, RegionCode and DeviceType, leaving out this
        /// device's own PKid so a saved row never matches itself. It also returns true when the
        /// lookup reports an error, so a failed query blocks the save. A new device with PKid -1
        /// excludes no row.
        /// </summary>
        public bool CheckRepeatID(IWin32Window owner, int newID,int NewRegion)
        {
            string DBErr= "";
            string strcmdtext = "select ID  from " + TableName + " where ID ="  + newID +  " and RegionCode =" + NewRegion + " and DeviceType= " + DeviceType  + " and Pkid <> " + PKid; 
            if (ClsDataBase.CheckExsit(owner, strcmdtext,ref DBErr) || DBErr!="")
                return true;
            else
                return false;
        }
        /// <summary>
        /// The ID limit and duplicate check come first, then a new PKid is taken and the row is
        /// inserted. The DataTable is passed by ref but is only added to, never replaced.
        /// </summary>
        public string AddNew(IWin32Window owner,ref DataTable TB)
        {
            string strcmdtext = "insert into " + TableName;
            string DBErr = "";
            // When CommType is 0, IDs above 280 are turned away with the message at index 80 of
            // clsmain.SysInfo before any database call.
            if (CommType == 0)
            {
                if (ID>280)
                {
                    return clsmain.SysInfo[80];
                }
            }
            if (CheckRepeatID(owner,ID,RegionCode))
            {
                DBErr = clsmain.SysInfo[95] + ID;
                return DBErr;
            }
            try
            {
                // PKid is set on the object before the insert runs, so it keeps the new value even
                // if ModifyData then fails.
                PKid = ClsDataBase.GetNextID(owner,"PKid", TableName, ref DBErr);
                if (DBErr != "") return DBErr;
                // Only these eleven columns are written; the time spans, alarms, card and network
                // mask fields are not stored here.
                strcmdtext = strcmdtext + "([PKid],[ID],[Address],[Status],[Enabled],[OnOff],[DeviceType],[RegionCode],[CommType],[IPAddress],[PortNo])";
                strcmdtext = strcmdtext + " values(" + PKid;
                strcmdtext = strcmdtext + " ," + ID;
                strcmdtext = strcmdtext + ",'" + SqlText(Address) + "'";
                strcmdtext = strcmdtext + "," + Status;
                strcmdtext = strcmdtext + "," + Enabled;
                strcmdtext = strcmdtext + "," + OnOff;
                strcmdtext = strcmdtext + "," + DeviceType;
                strcmdtext = strcmdtext + "," + RegionCode;
                strcmdtext = strcmdtext + "," + CommType;
                strcmdtext = strcmdtext + ",'" + SqlText(IPAddress) + "'";
                strcmdtext = strcmdtext + "," + PortNo + ")";
                DBErr = ClsDataBase.ModifyData(owner, strcmdtext, 0, CommandType.Text,null);
                // The row is mirrored locally only after the database succeeds and only if TB has
                // a schema. InsertAt(0) puts it first, and AcceptChanges marks it unchanged so it
                // does not look like a pending edit.
                if (DBErr == "") 
                    if (TB.Columns.Count>0)
                    {
                        DataRow dr = TB.NewRow();
                        dr["PKid"] = PKid;
                        dr["ID"] = ID;
                        dr["Address"] = Address;
                        dr["Status"] = Status;
                        dr["Enabled"] = Enabled;
                        dr["OnOff"] = OnOff;
                        dr["DeviceType"] = DeviceType;
                        dr["RegionCode"] = RegionCode;
                        dr["CommType"] = CommType;
                        dr["IPAddress"] = IPAddress;
                        dr["PortNo"] = PortNo;   
                        TB.Rows.InsertAt(dr, 0);
                        TB.AcceptChanges();
                     }
             }
             catch (Exception ex)
              {
               DBErr= ex.Message;
              }
            return DBErr;
        }
        /// <summary>
        /// The new ID and region come in as parameters because the duplicate check compares them
        /// with the stored ID and RegionCode. The other columns take the current property values.
        /// </summary>
        public string UpdateMe(IWin32Window owner,ref DataTable TB,int NewID,int NewRegionCode)
        {
            string strcmdtext = "update " + TableName + " set ";
            string DBErr = "";
            // The same limit as AddNew applies, checked against NewID: with CommType 0, NewID 281
            // is rejected.
            if (CommType == 0)
            {
                if (NewID > 280)
                {
                    return clsmain.SysInfo[80];
                }
            }
            // The duplicate query runs only when ID or region really changes. For example, editing
            // only Address on ID 5 in region 2 skips it.
            if (ID!=NewID || RegionCode!=NewRegionCode) if (CheckRepeatID(owner,NewID,NewRegionCode))
            {
                 DBErr = clsmain.SysInfo[95] + NewID;
                  return DBErr;
             }

            try
            {     
                strcmdtext = strcmdtext + "ID =" + NewID;
                strcmdtext = strcmdtext + ",Address ='" + SqlText(Address) + "'";
                strcmdtext = strcmdtext + ",Status =" + Status;
                strcmdtext = strcmdtext + ",Enabled =" + Enabled;
                strcmdtext = strcmdtext + ",OnOff =" + OnOff;
                strcmdtext = strcmdtext + ",DeviceType =" + DeviceType;
                strcmdtext = strcmdtext + ",RegionCode =" + NewRegionCode;
                strcmdtext = strcmdtext + ",CommType =" + CommType;
                strcmdtext = strcmdtext + ",IPAddress ='" + SqlText(IPAddress) + "'";
                strcmdtext = strcmdtext + ",PortNo =" + PortNo;
                // The row is matched by PKid, not ID, which lets the ID itself be changed by this
                // statement.
                strcmdtext = strcmdtext + " where PKid =" + PKid;
                DBErr = ClsDataBase.ModifyData(owner, strcmdtext, 0, CommandType.Text,null);
                if (DBErr == "")
                    if (TB.Rows.Count>0)
                    {
                        // ID and RegionCode take the new values only inside this branch, after
                        // database success and with TB holding rows.
                        RegionCode = NewRegionCode;
                        ID = NewID;
                        // Looks up the cached row by PKid and writes into the first match.
                        DataRow[] wdr = TB.Select("PKid  =" + PKid);
                        wdr[0]["ID"] = NewID;
                        wdr[0]["Address"] = Address;
                        wdr[0]["Status"] = Status;
                        wdr[0]["Enabled"] = Enabled;
                        wdr[0]["OnOff"] = OnOff;
                        wdr[0]["DeviceType"] = DeviceType;
                        wdr[0]["RegionCode"] = NewRegionCode;
                        wdr[0]["CommType"] = CommType;
                        wdr[0]["IPAddress"] = IPAddress;
                        wdr[0]["PortNo"] = PortNo;                      
                        TB.AcceptChanges();
                     }
             }
             catch (Exception ex)
              {
               DBErr= ex.Message;
              }
            return DBErr;
        }
        /// <summary>
        /// Writes only Status, Enabled and OnOff, with no ID check, for state changes that leave
        /// identity and address alone.
        /// </summary>
        public  string UpdateStatus(IWin32Window owner,ref DataTable TB)
        {
            string strcmdtext = "update " + TableName + " set ";
            string DBErr = "";
            try
            {              
                strcmdtext = strcmdtext + "Status =" + Status;
                strcmdtext = strcmdtext + ",Enabled =" + Enabled;
                strcmdtext = strcmdtext + ",OnOff =" + OnOff;
                strcmdtext = strcmdtext + " where PKid =" + PKid;              
                DBErr = ClsDataBase.ModifyData(owner, strcmdtext, 0, CommandType.Text,null);              
                if (DBErr == "") 
                if (TB.Rows.Count>0)
                { 
                        // Updates only the three state columns of the cached row, then
                        // AcceptChanges so the row is no longer marked modified.
                        DataRow[] wdr = TB.Select("PKid  =" + PKid);   // 找出PKID 是指定行.
                        wdr[0]["Status"] = Status;
                        wdr[0]["Enabled"] = Enabled;
                        wdr[0]["OnOff"] = OnOff;
                        TB.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                DBErr = ex.Message;
            }
            return DBErr;
        }

        /// <summary>
        /// Deletes by PKid. The local row is removed only if Select finds it, and AcceptChanges
        /// then takes it out of the table instead of leaving it marked Deleted.
        /// </summary>
        public string DeleteMe(IWin32Window Owner, ref DataTable TB)
        {
            string strcmdtext = "delete from " +  TableName + " where PKid  ="  + PKid + "" ;
            string DBErr = "";
            try
            {
                DBErr = ClsDataBase.ModifyData(Owner, strcmdtext, 0, CommandType.Text,null);
                if (DBErr == "")
                    if (TB.Rows.Count>0)
                     {
                      DataRow[] wdr = TB.Select("PKid  =" + PKid);
                      if (wdr.Length!=0) wdr[0].Delete();
                      TB.AcceptChanges();                            
                     }
            }
            catch (Exception ex)
            {
                DBErr = ex.Message;
            }
             return DBErr;
         }


        /// <summary>
        /// Parses each column through ToString, so a DBNull or non-numeric value throws and its
        /// message becomes the return value. Fields assigned before the failing column keep their
        /// new values. Address and IPAddress from DBNull become empty strings.
        /// </summary>
        public string SetMeInfo(DataRow DR)
        {          
            string SetInfoErr= "";
            try
            {                   
                PKid = int.Parse(DR["PKid"].ToString());
                ID = int.Parse(DR["ID"].ToString());
                Address = DR["Address"].ToString();
                Status = byte.Parse(DR["Status"].ToString());
                Enabled = byte.Parse(DR["Enabled"].ToString());
                OnOff = byte.Parse(DR["OnOff"].ToString());
                DeviceType = byte.Parse(DR["DeviceType"].ToString());
                CommType = byte.Parse(DR["CommType"].ToString());
                RegionCode = int.Parse(DR["RegionCode"].ToString());
                IPAddress = DR["IPAddress"].ToString();
                PortNo = uint.Parse(DR["PortNo"].ToString());               
            }
            catch (Exception ex)
            {
                SetInfoErr = ex.Message;
            }
            return SetInfoErr;
        }

        #endregion
    }

}
